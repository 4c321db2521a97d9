// Stand-in for the CAD host program's API: only the members that the plug-in calls.
using System;
using System.Runtime.Serialization;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.Geometry
{
    [Serializable]
    public struct Point2d
    {
        public double X, Y;
    }

    [Serializable]
    public struct Point3d
    {
        /// <summary>
        /// The stub's X, Y and Z are writable fields, unlike AutoCAD's Point3d, whose coordinates
        /// are read-only properties set through its constructor.
        /// </summary>
        public double X, Y, Z;
    }
}

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class ViewTableRecord
    {
        public double Height;
        public Point2d CenterPoint;
    }
}

namespace Autodesk.AutoCAD.EditorInput
{
    public class Editor
    {
        private ViewTableRecord m_view = new ViewTableRecord();
        /// <summary>
        /// This stub returns the same instance on every call, so changes to it show in later calls,
        /// unlike AutoCAD, which returns a new record describing the current view.
        /// </summary>
        public ViewTableRecord GetCurrentView() { return m_view; }
    }
}

namespace Autodesk.AutoCAD.ApplicationServices
{
    public class Document
    {
        public Editor Editor = new Editor();
    }

    public class DocumentCollection
    {
        public Document MdiActiveDocument;
    }
}

namespace Autodesk.AutoCAD.ApplicationServices.Core
{
    public static class Application
    {
        public static DocumentCollection DocumentManager = new DocumentCollection();
    }
}

namespace Autodesk.AutoCAD.Runtime
{
    public interface IExtensionApplication
    {
        void Initialize();
        void Terminate();
    }
}

namespace Autodesk.AutoCAD.Internal.PreviousInput
{
    public class GetInputEventArgs : EventArgs
    {
        public Point3d Point;
    }

    public class CommandLineMonitor
    {
        public static CommandLineMonitor Current = new CommandLineMonitor();
        public event EventHandler<GetInputEventArgs> SelectObjectsPoint;

        public void PickSelectObjectsPoint(Point3d pt)
        {
            SelectObjectsPoint?.Invoke(this, new GetInputEventArgs { Point = pt });
        }
    }

    // Its data lives in a bag: its SerializationInfo.
    [Serializable]
    public class BagNode : ISerializable
    {
        private SerializationInfo m_bag;

        public BagNode() { }

        protected BagNode(SerializationInfo info, StreamingContext context)
        {
            m_bag = info;
            BagExchangeData(false);
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            m_bag = info;
            BagExchangeData(true);
        }

        protected virtual void BagExchangeData(bool bSave) { }

        protected void BagExchangeDataHelper<T>(string key, ref T value, bool bSave)
        {
            if (bSave)
                m_bag.AddValue(key, value);
            else
                value = (T)m_bag.GetValue(key, typeof(T));
        }

        public virtual bool Visible { get { return true; } }
    }

    [Serializable]
    public class GetPointNode : BagNode
    {
        public Point3d Point;

        public GetPointNode(CommandLineMonitor monitor, GetInputEventArgs ea) : this(ea.Point, true) { }

        public GetPointNode(Point3d pt, bool picked)
        {
            Point = pt;
            if (DiscardZ())
                Point.Z = 0;
        }

        public GetPointNode() { }

        protected GetPointNode(SerializationInfo info, StreamingContext context) : base(info, context) { }

        protected override void BagExchangeData(bool bSave)
        {
            base.BagExchangeData(bSave);
            BagExchangeDataHelper("m_point", ref Point, bSave);
        }

        protected virtual bool DiscardZ() { return true; }
    }
}
