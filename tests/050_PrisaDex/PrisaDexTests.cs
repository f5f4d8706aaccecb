using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Tekla.Structures.Model;
using TeklaHost;
using Xunit;
using Assembly = Tekla.Structures.Model.Assembly;
using static Ui;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PrisaDex.Tests
{
    /// <summary>
    /// export.model: project "Harbour Hall", number 42, user properties CLIENT=ACME and LOT=7; assembly 10 (A1/ 1, report
    /// CAST_UNIT_POS=C/15 and WEIGHT_NET=1234.6) with main part 1 (P/ 3, PHASE 2, NOTE=north) and secondary 2 (P/ 4,
    /// PHASE 5, 1000 long).
    /// </summary>
    public class PrisaDexTests
    {
        static string Dir => Path.GetDirectoryName(typeof(PrisaDexTests).Assembly.Location);

        static void Open()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            Runner.Open(Path.Combine(Dir, "export.model"));
        }

        static T Select<T>(int id) where T : ModelObject => (T)new Model().SelectModelObject(new Tekla.Structures.Identifier(id));

        static string AssemblyName(string mask, int counter = 7) => new FileNameGenerator(Select<Assembly>(10), mask, counter).GetExportFileName();

        static string PartName(int id, string mask, int counter = 7) => new FileNameGeneratorPart(Select<Part>(id), mask, counter).GetExportFileName();

        static FileNameForm Dialog()
        {
            Open();
            var form = new FileNameForm(null);
            form.Show();
            Application.DoEvents();
            return form;
        }

        static FlowLayoutPanel Destination(FileNameForm form) => Field<FlowLayoutPanel>(form, "flpDestination");

        /// <summary>The panel holding the form's source or separator button of that name.</summary>
        static Panel Source(FileNameForm form, string button) => (Panel)Field<Button>(form, button).Parent;

        /// <summary>Drops the dragged panel on target at the client point, through the form's DragEnter and DragDrop handlers.</summary>
        static void Drop(FileNameForm form, Control target, Panel dragged, Point client)
        {
            var screen = target.PointToScreen(client);
            var e = new DragEventArgs(new DataObject(dragged), 0, screen.X, screen.Y, DragDropEffects.Move, DragDropEffects.None);
            foreach (var handler in new[] { "flowLayoutPanel_DragEnter", "flowLayoutPanel_DragDrop" })
                typeof(FileNameForm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { target, e });
            Assert.Equal(DragDropEffects.Move, e.Effect);
            Application.DoEvents();
        }

        /// <summary>Drags the source button's panel into the mask, behind the last item.</summary>
        static Panel Add(FileNameForm form, string button)
        {
            var destination = Destination(form);
            var last = destination.Controls.Cast<Control>().LastOrDefault();
            Drop(form, destination, Source(form, button), last == null ? new Point(2, 2) : new Point(last.Right - 2, last.Top + 5));
            return (Panel)destination.Controls[destination.Controls.Count - 1];
        }

        static T Child<T>(Panel item) where T : Control => item.Controls.OfType<T>().FirstOrDefault();

        /// <summary>A mask token as the dialog writes it in the invariant culture the tests set (Mono: "Albl_Project_Number").</summary>
        static string Title(string text) => CultureInfo.InvariantCulture.TextInfo.ToTitleCase(text).Replace(" ", "");

        static string Tags(FileNameForm form) => string.Join(" ", Destination(form).Controls.Cast<Panel>().Select(p => Child<Button>(p).Tag));

        [Fact]
        public void DraggedSourcesAndSeparatorsComposeTheMask()
        {
            var form = Dialog();
            try
            {
                Add(form, "btnProjectNumber");
                var dash = Add(form, "btnDash");
                var position = Add(form, "btnAssPosition");
                Add(form, "btnCounter");
                var text = Add(form, "btnText");

                // A separator gets neither box; a position a length combo only; free text a text box and a combo.
                Assert.Null(Child<ComboBox>(dash));
                Assert.Null(Child<TextBox>(position));
                Assert.Equal(FileNameForm.cLength, Child<ComboBox>(position).Items.Cast<string>());
                Child<ComboBox>(position).SelectedIndex = 2;
                Child<TextBox>(text).Text = "X";

                Assert.Equal("btnProjectNumber,null,0;btnDash,null,null;btnAssPosition,null,2;btnCounter,null,0;btnText,X,0",
                    form.FileNameMaskPartsString);
                // The display mask: each button's text (its localisation key here) title-cased without blanks, free
                // text in brackets.
                Assert.Equal(Title("albl_Project_number") + Title("albl_Dash") + Title("albl_Assembly_position") + Title("albl_Counter") +
                             Title("albl_Text") + "(X)", form.ExportFileNameMask);

                // The composed mask names the assembly: 42, "-", A1/1 cut to 2 after the "/" is removed, counter 7, X.
                Assert.Equal("42-A17X", AssemblyName(form.FileNameMaskPartsString));
            }
            finally { form.Dispose(); }
        }

        [Fact]
        public void SettingThePartsStringRebuildsTheItems()
        {
            const string mask = "btnProjectUDA,CLIENT,0;btnUnderline,null,null;btnText,ABCDEFG,3;btnPhase,null,13";
            var form = Dialog();
            try
            {
                form.FileNameMaskPartsString = mask;
                Assert.Equal("btnProjectUDA btnUnderline btnText btnPhase", Tags(form));
                var items = Destination(form).Controls.Cast<Panel>().ToList();
                // The stored third field is the combo index: 3 gives "(3)", so the text box takes 3 characters; 13 is "(24)".
                Assert.Equal(3, Child<TextBox>(items[2]).MaxLength);
                Assert.Equal("(24)", Child<ComboBox>(items[3]).SelectedItem);
                Assert.Equal(mask, form.FileNameMaskPartsString);
                Assert.Equal(Title("albl_Project_UDA") + "(CLIENT)" + Title("albl_Underline") + Title("albl_Text") + "(ABC)" + Title("albl_Phase"),
                    form.ExportFileNameMask);

                // A comma or semicolon typed into a text box would split the stored fields: it is left out.
                Child<TextBox>(items[2]).Text = "A,B;C";
                Assert.Equal(mask.Replace("ABCDEFG", "ABC"), form.FileNameMaskPartsString);
            }
            finally { form.Dispose(); }
        }

        [Fact]
        public void ItemsAreReorderedInTheMaskAndRemovedByDraggingThemOut()
        {
            var form = Dialog();
            try
            {
                var number = Add(form, "btnProjectNumber");
                Add(form, "btnComma");
                var name = Add(form, "btnProjectName");
                var destination = Destination(form);

                // The first item dropped on the left half of the third lands just before it.
                Drop(form, destination, number, new Point(name.Left + 2, name.Top + 5));
                Assert.Equal("btnComma btnProjectNumber btnProjectName", Tags(form));

                // Back onto the sources, or onto the form outside the panels: the item leaves the mask.
                Drop(form, Field<FlowLayoutPanel>(form, "flpSource"), number, new Point(2, 2));
                Drop(form, form, name, new Point(2, 2));
                Assert.Equal("btnComma", Tags(form));
                Assert.Equal("btnComma,null,null", form.FileNameMaskPartsString);
            }
            finally { form.Dispose(); }
        }

        [Fact]
        public void OkReturnsOkAndCancelReturnsNo()
        {
            foreach (var button in new[] { "btnOK", "btnCancel" })
            {
                Open();
                using (var form = new FileNameForm(null))
                {
                    form.Shown += (s, e) => form.BeginInvoke(new MethodInvoker(() => Field<Button>(form, button).PerformClick()));
                    Assert.Equal(button == "btnOK" ? DialogResult.OK : DialogResult.No, form.ShowDialog());
                }
            }
        }

        [Fact]
        public void AssemblyFileNameJoinsTheModelValues()
        {
            Open();
            Assert.Equal("42-A17", AssemblyName("btnProjectNumber,null,null;btnDash,null,null;btnAssPosition,null,2;btnCounter,null,null"));
        }

        [Fact]
        public void AssemblySegmentsReadTheProjectTheAssemblyAndItsMainPart()
        {
            Open();
            // Project name and UDAs (string, integer), cast unit C/15, main part P/3, the main part's phase 2, the
            // template WEIGHT_NET 1234.6 rounded, separators; "/" is removed before a cut.
            Assert.Equal("Harbour Hall_ACME,7_C15-P3-2-1235-Har",
                AssemblyName("btnProjectName,null,null;btnUnderline,null,null;btnProjectUDA,CLIENT,null;btnComma,null,null;" +
                             "btnProjectUDA,LOT,null;btnUnderline,null,null;btnCUPosition,null,0;btnDash,null,null;btnPartPosition,null,null;" +
                             "btnDash,null,null;btnPhase,null,null;btnDash,null,null;btnTemplate,WEIGHT_NET,null;btnDash,null,null;btnProjectName,null,3"));
        }

        [Fact]
        public void MissingProjectUdaGivesAnEmptySegmentAndTheRestIsBuilt()
        {
            Open();
            Assert.Equal("42__7", AssemblyName("btnProjectNumber,null,null;btnUnderline,null,null;btnProjectUDA,NO_SUCH_UDA,null;btnUnderline,null,null;btnCounter,null,null"));
            Assert.Equal("42__7", PartName(1, "btnProjectNumber,null,null;btnUnderline,null,null;btnProjectUDA,NO_SUCH_UDA,null;btnUnderline,null,null;btnCounter,null,null"));
        }

        [Fact]
        public void PartFileNameReadsThePartItsAssemblyAndCastUnit()
        {
            Open();
            const string mask = "btnProjectNumber,null,null;btnDash,null,null;btnAssPosition,null,null;btnDash,null,null;btnCUPosition,null,null;" +
                                "btnDash,null,null;btnPartPosition,null,null;btnDash,null,null;btnPhase,null,null;btnDash,null,null;btnTemplate,LENGTH,null;" +
                                "btnDash,null,null;btnCounter,null,null";
            // Secondary part 2: its own position P/4, phase 5 and length 1000; the assembly's A1/1 and cast unit C/15.
            Assert.Equal("42-A11-C15-P4-5-1000-3", PartName(2, mask, 3));
            // Main part 1: P/3, phase 2 and its text NOTE.
            Assert.Equal("P3-2-north", PartName(1, "btnPartPosition,null,null;btnDash,null,null;btnPhase,null,null;btnDash,null,null;btnTemplate,NOTE,null"));
        }

        [Fact]
        public void MaskSegmentsWithoutThreeFieldsThrowAndAnEmptyMaskGivesNoName()
        {
            Open();
            Assert.Equal("", AssemblyName(""));
            Assert.Throws<ArgumentOutOfRangeException>(() => AssemblyName("btnProjectNumber,null"));
        }
    }
}
