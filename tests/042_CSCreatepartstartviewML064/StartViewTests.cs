using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Host;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using TeklaHost;
using View = Tekla.Structures.Model.UI.View;
using Xunit;
using static Ui;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CS_Create_part_start_view_ML064.Tests
{
    /// <summary>
    /// The tool window opened over a model file the way the runner's `form` step opens it. Its run button starts the
    /// picker; the pick reaches AddNew and the background worker. The worker's licence check refuses here, so the
    /// worker is given what DoWork does on permission (RunPermitted) in its place.
    /// </summary>
    public class StartViewTests
    {
        static string Dir => Path.GetDirectoryName(typeof(StartViewTests).Assembly.Location);
        static string Yards => Path.Combine(Dir, "yards");

        static MainDialog Open(string model)
        {
            Environment.CurrentDirectory = Dir;
            Directory.CreateDirectory(Yards);
            Runner.Open(Path.Combine(Dir, model));
            var form = (MainDialog)Runner.CreateForm(typeof(MainDialog).Assembly.Location, "CS_Create_part_start_view_ML064.MainDialog");
            form.Show();
            // The Shown event sets the prompt and the macro paths.
            Assert.True(Until(() => form.pickPartsString != null));
            Permit(form);
            return form;
        }

        /// <summary>The worker does the work DoWork does on permission, in place of DoWork (whose check refuses).</summary>
        static void Permit(MainDialog form)
        {
            var worker = Field<BackgroundWorker>(form, "bgWorker");
            var doWork = typeof(MainDialog).GetMethod("bgWorker_DoWork", BindingFlags.NonPublic | BindingFlags.Instance);
            worker.DoWork -= (DoWorkEventHandler)Delegate.CreateDelegate(typeof(DoWorkEventHandler), form, doWork);
            var run = typeof(MainDialog).GetMethod("RunPermitted", BindingFlags.NonPublic | BindingFlags.Instance);
            worker.DoWork += (s, e) => run.Invoke(form, null);
        }

        static void Choose(MainDialog form, int direction, int show, int hideAround = 1, int hideBehind = 1)
        {
            Field<ComboBox>(form, "cbDirection").SelectedIndex = direction;
            Field<ComboBox>(form, "cbShowObjects").SelectedIndex = show;
            Field<ComboBox>(form, "cbHideParts").SelectedIndex = hideAround;
            Field<ComboBox>(form, "cbHideParts2").SelectedIndex = hideBehind;
        }

        /// <summary>Presses the run button and pumps until the worker is done and the picker thread has ended. Returns the host's lines.</summary>
        static string[] Run(MainDialog form)
        {
            int from = HostLog.Lines.Count;
            var worker = Field<BackgroundWorker>(form, "bgWorker");
            Field<Button>(form, "bExit").PerformClick();
            var picker = form.partsPickerThread;
            Assert.True(Until(() => Field<ProgressBar>(form, "pbProg").Value == 1000 && !worker.IsBusy && !picker.IsAlive));
            Assert.True(Until(() => Field<Label>(form, "lProg").Text == "Ready..."));
            return HostLog.Lines.Skip(from).Where(l => !l.StartsWith("[prompt]")).ToArray();
        }

        static View[] Views()
        {
            var list = new List<View>();
            var views = ViewHandler.GetVisibleViews();
            while (views.MoveNext()) list.Add(views.Current);
            return list.ToArray();
        }

        static ViewCamera Camera(int viewId)
        {
            var camera = new ViewCamera { View = Views().Single(v => v.Identifier.ID == viewId) };
            Assert.True(camera.Select());
            return camera;
        }

        static void Same(double x, double y, double z, Point p)
        {
            Assert.Equal(x, p.X, 6);
            Assert.Equal(y, p.Y, 6);
            Assert.Equal(z, p.Z, 6);
        }

        static int AssemblyOf(int part) => ((Part)new Model().SelectModelObject(new Tekla.Structures.Identifier(part))).GetAssembly().Identifier.ID;

        static int[] Selected() => ModelStore.Current.Selected.OrderBy(i => i).ToArray();

        static int[] Sorted(params int[] ids) => ids.OrderBy(i => i).ToArray();

        [Fact]
        public void PickedPartGetsAStartViewLookingAlongItsReversedAxis()
        {
            var form = Open("beam.model");
            try
            {
                Assert.Equal("Pick New Parts", form.pickPartsString);
                // The first path of YARDS_LICENSE plus the (hidden) file names.
                Assert.Equal("yards/36684", Field<string>(form, "macroPath"));
                Choose(form, 1, 0);

                var lines = Run(form);

                // Mode 0: the part's assembly is selected for the one macro, which opens view 2.
                Assert.Equal(new[] { "[select] 1 objects", "[macro] 36347" }, lines);
                Assert.Equal(new[] { 10 }, Selected());
                Assert.Equal(new[] { 1, 2 }, Views().Select(v => v.Identifier.ID));
                // Last To First: from the beam's end (6000,0,0) back along -X; up is the beam's Y axis (global Z).
                var camera = Camera(2);
                Same(6000, 0, 0, camera.Location);
                Same(-1, 0, 0, new Point(camera.DirectionVector));
                Same(0, 0, 1, new Point(camera.UpVector));
                Same(0, 0, 20000, Camera(1).Location);
                Assert.Empty(Directory.GetFiles(Yards));
                Assert.Null(form.partsPickerThread);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void PartOnlyTakesTheFirstViewsAreaAndHidesEverythingAroundIt()
        {
            var form = Open("beam.model");
            try
            {
                // Mode 1 forces both hide options on, whatever the boxes say.
                Choose(form, 0, 1, 1, 1);

                var lines = Run(form);

                // The part alone, macro (opens view 2), nothing, macros (open view 3, then none), the parts around, macro.
                Assert.Equal(new[] { "[select] 1 objects", "[macro] 36347", "[select] 0 objects", "[macro] 36347", "[macro] 36347",
                    "[redraw] view 3", "[select] 7 objects", "[macro] 36347" }, lines);
                // View 2 was read and deleted; view 3 takes its work area and depths.
                var view = Views().Single(v => v.Identifier.ID != 1);
                Assert.Equal(3, view.Identifier.ID);
                Same(-12000, -4000, -3000, view.WorkArea.MinPoint);
                Same(12000, 4000, 3000, view.WorkArea.MaxPoint);
                Assert.Equal(500, view.ViewDepthUp);
                Assert.Equal(400, view.ViewDepthDown);
                // The camera stands at the box corner nearest the start (y -100, z 95), looking along +X.
                var camera = Camera(3);
                Same(0, -100, 95, camera.Location);
                Same(1, 0, 0, new Point(camera.DirectionVector));
                Same(0, 0, 1, new Point(camera.UpVector));
                // The plate of its own assembly, and the columns before, across and past it with their assemblies.
                Assert.Equal(Sorted(2, 3, AssemblyOf(3), 4, AssemblyOf(4), 5, AssemblyOf(5)), Selected());
                Assert.Empty(Directory.GetFiles(Yards));

                // Then Others, the boxes still at No: the next pick is only zoomed to, nothing is hidden.
                Field<ComboBox>(form, "cbShowObjects").SelectedIndex = 2;
                ModelFile.Current.Records.Add(HostRecord.Parse("Pick object=1"));
                Assert.Equal(new[] { "[macro] 36347", "[macro] 36347" }, Run(form));
            }
            finally { form.Close(); }
        }

        [Theory]
        [InlineData(0, 1, new[] { 2, 3, 4 })]
        [InlineData(1, 0, new[] { 2, 4, 5 })]
        [InlineData(0, 0, new[] { 2, 3, 4, 5 })]
        public void OthersZoomToThePartAndHideThePartsAroundOrBehindIt(int hideAround, int hideBehind, int[] parts)
        {
            var form = Open("beam.model");
            try
            {
                Choose(form, 0, 2, hideAround, hideBehind);

                var lines = Run(form);

                Assert.Equal(new[] { "[macro] 36347", "[macro] 36347", "[zoom] view 2 0,-100,-95 6000,100,95", "[redraw] view 2",
                    "[select] " + (2 * parts.Length - 1) + " objects", "[macro] 36347" }, lines);
                // The view keeps its own direction; only its camera's place moves to the part's start corner.
                var camera = Camera(2);
                Same(0, -100, 95, camera.Location);
                Same(0, -1, 0, new Point(camera.DirectionVector));
                // Each part found with its assembly (the picked part's own assembly is left out).
                Assert.Equal(Sorted(parts.SelectMany(p => p == 2 ? new[] { 2 } : new[] { p, AssemblyOf(p) }).ToArray()), Selected());
            }
            finally { form.Close(); }
        }

        [Fact]
        public void OthersWithoutHideOptionsOnlyZoomAndPlaceTheCamera()
        {
            var form = Open("beam.model");
            try
            {
                Choose(form, 0, 2, 1, 1);

                var lines = Run(form);

                Assert.Equal(new[] { "[macro] 36347", "[macro] 36347", "[zoom] view 2 0,-100,-95 6000,100,95" }, lines);
                Same(0, -100, 95, Camera(2).Location);
                Assert.Empty(Selected());
            }
            finally { form.Close(); }
        }

        [Fact]
        public void PickedObjectThatIsNotAPartMakesNoView()
        {
            var form = Open("weld.model");
            try
            {
                Choose(form, 0, 0);

                var lines = Run(form);

                Assert.Empty(lines);
                Assert.Equal(new[] { 1 }, Views().Select(v => v.Identifier.ID));
                Assert.Empty(Selected());
            }
            finally { form.Close(); }
        }

        [Fact]
        public void CloseBringsTheHostForwardAndStopsThePicker()
        {
            // No pick waits here: under Mono, aborting the picker while it waits on the window can end the runtime.
            var form = Open("close.model");
            int from = HostLog.Lines.Count;
            Field<Button>(form, "bExit").PerformClick();
            var picker = form.partsPickerThread;
            Field<Button>(form, "ApplyAndClose").PerformClick();

            Assert.True(form.IsDisposed);
            Assert.True(Until(() => !picker.IsAlive));
            Assert.Equal(new[] { "[window] activate main window" }, HostLog.Lines.Skip(from).Where(l => !l.StartsWith("[prompt]")));
        }

        [Fact]
        public void SettingsSaveAndLoadThroughTheLoader()
        {
            string saved = Path.Combine(Dir, "attributes", "mine042.MainDialog");
            var form = Open("beam.model");
            try
            {
                var loader = Field<Control>(form, "attributeLoader");
                Choose(form, 1, 2, 0, 1);
                Field<TextBox>(loader, "saveAsBox").Text = "mine042";
                Field<Button>(loader, "saveAsButton").PerformClick();
                Assert.True(File.Exists(saved));

                Choose(form, 0, 0, 1, 0);
                Field<ComboBox>(loader, "nameBox").Text = "mine042";
                Field<Button>(loader, "loadButton").PerformClick();

                Assert.Equal("Last To First", Field<ComboBox>(form, "cbDirection").Text);
                Assert.Equal(-1, form.direction);
                Assert.Equal(2, form.showObjects);
                Assert.True(form.hideParts);
                Assert.False(form.hidePartsBehind);
                Assert.True(Field<ComboBox>(form, "cbHideParts").Enabled);
            }
            finally
            {
                form.Close();
                File.Delete(saved);
            }
        }
    }
}
