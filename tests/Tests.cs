/*
 * Two xUnit tests: one records a picked point, round-trips the node through BinaryFormatter and
 * checks that the view height and Z survive and that Terminate stops recording; the other checks
 * that a sysvar disabler matches only its own name.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Internal.PreviousInput;
using Xunit;

namespace Autodesk.AutoCAD.MacroRecorder
{
    public class Tests
    {
        [Fact]
        public void RecordsAndRestoresPickedPoint()
        {
            var doc = new Document();
            Application.DocumentManager.MdiActiveDocument = doc;
            var view = doc.Editor.GetCurrentView();
            view.Height = 7.5;
            var recorder = new Recorder();
            recorder.Initialize();
            CommandLineMonitor.Current.PickSelectObjectsPoint(new Point3d { X = 1, Y = 2, Z = 3 });
            var stream = new MemoryStream();
            new BinaryFormatter().Serialize(stream, recorder.Nodes[0]);
            // Changing the height after serializing shows that the 7.5 checked below comes from
            // the stream and not from reading the view again.
            view.Height = 20;
            stream.Position = 0;
            var node = (SelectObjectsPointNode)new BinaryFormatter().Deserialize(stream);
            Assert.Equal(7.5, node.ViewHeight);
            Assert.Equal(3, node.Point.Z);
            recorder.Terminate();
            // The static monitor is shared, so this pick after Terminate must leave the list with
            // its one earlier node.
            CommandLineMonitor.Current.PickSelectObjectsPoint(node.Point);
            Assert.Single(recorder.Nodes);
        }

        [Fact]
        public void SysvarStateDisablerDisablesOnlyItsSysvar()
        {
            var disabler = new SysvarStateDisabler("OSMODE");
            Assert.True(disabler.Disables(typeof(SysvarState), "OSMODE"));
            Assert.False(disabler.Disables(typeof(SysvarState), "ORTHOMODE"));
        }
    }
}
