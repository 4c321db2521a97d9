/*
 * Records a point picked during object selection together with the current view's center and
 * height, captured when the node is created, and saves and restores both through the same bag
 * exchange as the base point data. The node keeps its Z value and reports itself as not visible.
 * The file also defines a marker type for system-variable state and disablers that match a state
 * type together with a string identifier.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.Runtime;

using Autodesk.AutoCAD.Internal.PreviousInput;

using BagNode = Autodesk.AutoCAD.Internal.PreviousInput.BagNode;

namespace Autodesk.AutoCAD.MacroRecorder
{
    [Serializable()]
    class SelectObjectsPointNode : GetPointNode
    {     
        private Point2d m_viewCenter;
        private double m_viewHeight;

        public SelectObjectsPointNode(CommandLineMonitor  monitor, GetInputEventArgs ea )
            : base(monitor, ea)
        {
            CommonCreation(); 
        }
        public SelectObjectsPointNode(CommandLineMonitor monitor, Point3d pt)
            : base(pt, true)
        {
            CommonCreation();
        }

        public SelectObjectsPointNode()
        { 
            CommonCreation(); 
        }

        /// <summary>
        /// Every constructor except the deserialization one captures the view from the current
        /// document's editor.
        /// </summary>
        private void CommonCreation()
        {
            ViewTableRecord view = Util.curDoc().Editor.GetCurrentView();
            m_viewHeight = view.Height;
            m_viewCenter = view.CenterPoint;            
        }

        /// <summary>
        /// Does not call CommonCreation, so the view is not read again from the current document.
        /// </summary>
        protected SelectObjectsPointNode(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
        
        /// <summary>
        /// One method serves both save and load, so the keys and their order must stay the same in
        /// both directions.
        /// </summary>
        protected override void BagExchangeData(bool bSave)
        {
            base.BagExchangeData(bSave);
            BagExchangeDataHelper<double>("m_viewHeight", ref m_viewHeight, bSave); 
            BagExchangeDataHelper<Point2d>("m_viewCenter", ref m_viewCenter, bSave); 
        }

        /// <summary>
        /// Returning false keeps the Z coordinate of the picked point.
        /// </summary>
        protected override bool DiscardZ()
        {
            return false;
        }

        public double ViewHeight { get { return m_viewHeight; } }
        public Point2d ViewCenter { get { return m_viewCenter; } }
        public override bool Visible { get { return false; } }
    }

    public class SysvarState
    {
    }

    public abstract class ExplicitStateDisabler
    {
        private Type m_stateType;
        protected string m_identifier;

        protected ExplicitStateDisabler(Type stateType)
        {
            m_stateType = stateType;
        }

        /// <summary>
        /// Matches only when both the type and the identifier are equal; a subclass that never sets
        /// the identifier leaves it null.
        /// </summary>
        public bool Disables(Type stateType, string identifier)
        {
            return stateType == m_stateType && identifier == m_identifier;
        }
    }

    public class SysvarStateDisabler : ExplicitStateDisabler
    {
        private string m_sysvar;

        public SysvarStateDisabler(string sysvar) : base(typeof(SysvarState))
        {
            m_sysvar = sysvar;
            // The identifier is the variable name, so Disables(typeof(SysvarState), "X") is true
            // for new SysvarStateDisabler("X").
            m_identifier = sysvar;
        }

        public string Sysvar { get { return m_sysvar; } }
    }
}
