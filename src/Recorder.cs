/*
 * Records each selection point picked at the command line: Initialize subscribes to the shared
 * monitor's SelectObjectsPoint event, each event appends one node to Nodes, and Terminate
 * unsubscribes so later picks add nothing.
 */
using System.Collections.Generic;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.Runtime;

using Autodesk.AutoCAD.Internal.PreviousInput;

namespace Autodesk.AutoCAD.MacroRecorder
{
    class Util
    {
        internal static Document curDoc()
        {
            return Application.DocumentManager.MdiActiveDocument;
        }
    }

    public class Recorder : IExtensionApplication
    {
        internal List<BagNode> Nodes = new List<BagNode>();

        public void Initialize()
        {
            CommandLineMonitor.Current.SelectObjectsPoint += OnSelectObjectsPoint;
        }

        public void Terminate()
        {
            CommandLineMonitor.Current.SelectObjectsPoint -= OnSelectObjectsPoint;
        }

        private void OnSelectObjectsPoint(object sender, GetInputEventArgs ea)
        {
            // The cast assumes the sender is a CommandLineMonitor, and any other sender type
            // throws InvalidCastException here.
            Nodes.Add(new SelectObjectsPointNode((CommandLineMonitor)sender, ea));
        }
    }
}
