using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TeklaHost;
using Xunit;
using static Ui;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CS_Advanced_Model_Labels.Tests
{
    /// <summary>
    /// The mask dialog opened over a model file as its Main opens it (`new FileNameForm(null)`); pieces are dragged by
    /// calling the form's drop handler with the dragged panel and the drop point, as a drag and drop would.
    /// </summary>
    public class FileNameFormTests : IDisposable
    {
        static string Dir => Path.GetDirectoryName(typeof(FileNameFormTests).Assembly.Location);
        readonly CultureInfo culture = Thread.CurrentThread.CurrentCulture;

        public FileNameFormTests()
        {
            // The mask's captions are title-cased in the current culture.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            Environment.CurrentDirectory = Dir;
            Runner.Open(Path.Combine(Dir, "labels.model"));
        }

        public void Dispose() { Thread.CurrentThread.CurrentCulture = culture; }

        static FileNameForm Open()
        {
            var form = new FileNameForm(null);
            form.Show();
            return form;
        }

        static FlowLayoutPanel Panel(Form form, string name) => Field<FlowLayoutPanel>(form, name);
        static Panel Palette(Form form, string button) => (Panel)Field<Button>(form, button).Parent;
        static Panel Piece(Form form, int index) => (Panel)Panel(form, "flpDestination").Controls[index];

        /// <summary>Drops the dragged panel on target at a point in target's client coordinates.</summary>
        static void Drop(Form form, Control target, Panel dragged, Point at)
        {
            var screen = target.PointToScreen(at);
            var e = new DragEventArgs(new DataObject(dragged), 1, screen.X, screen.Y, DragDropEffects.Move, DragDropEffects.Move);
            typeof(FileNameForm).GetMethod("flowLayoutPanel_DragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { target, e });
            Application.DoEvents();
        }

        /// <summary>Drops a palette button's panel behind the last piece of the mask (on its right half).</summary>
        static void Append(Form form, string button)
        {
            var destination = Panel(form, "flpDestination");
            var last = destination.Controls.Cast<Control>().LastOrDefault();
            Drop(form, destination, Palette(form, button), last == null ? new Point(5, 5) : new Point(last.Right - 2, 5));
        }

        static void Type(Panel piece, string text) => piece.Controls.OfType<TextBox>().Single().Text = text;

        [Fact]
        public void ComposedMaskShowsPiecesInOrderAndItsPartsStringRestoresThem()
        {
            var form = Open();
            try
            {
                foreach (var b in new[] { "btnPartPosition", "btnAssPosition", "btnPhase", "btnText", "btnTemplate", "btnDash", "btnComma", "btnUnderline" })
                    Append(form, b);
                Type(Piece(form, 3), "LBL");
                Type(Piece(form, 4), "PROFILE");
                // Underline dragged onto the left half of the first piece, Comma dragged back to the separators.
                Drop(form, Panel(form, "flpDestination"), Piece(form, 7), new Point(Piece(form, 0).Left + 2, 5));
                Drop(form, Panel(form, "flpSeparator"), Piece(form, 7), new Point(5, 5));

                const string parts = "btnUnderline,null,null;btnPartPosition,null,null;btnAssPosition,null,null;btnPhase,null,null;"
                    + "btnText,LBL,null;btnTemplate,PROFILE,null;btnDash,null,null";
                const string mask = "Albl_UnderlineAlbl_Part_PositionAlbl_Assembly_PositionAlbl_PhaseAlbl_Text(LBL)Albl_Template(PROFILE)Albl_Dash";
                Assert.Equal(7, Panel(form, "flpDestination").Controls.Count);
                Assert.Equal(parts, form.FileNameMaskPartsString);
                Assert.Equal(mask, form.ExportFileNameMask);
                // The palettes keep their own buttons.
                Assert.Equal(5, Panel(form, "flpSource").Controls.Count);
                Assert.Equal(3, Panel(form, "flpSeparator").Controls.Count);

                var again = Open();
                try
                {
                    again.FileNameMaskPartsString = parts;
                    Assert.Equal(parts, again.FileNameMaskPartsString);
                    Assert.Equal(mask, again.ExportFileNameMask);
                }
                finally { again.Close(); }
            }
            finally { form.Close(); }
        }

        [Fact]
        public void TextWithACommaAndASemicolonSurvivesThePartsStringAndTheFileName()
        {
            const string parts = "btnText,a,1;b,null;btnDash,null,null";
            var form = Open();
            var again = Open();
            try
            {
                Append(form, "btnText");
                Append(form, "btnDash");
                Type(Piece(form, 0), "a,1;b");
                Assert.Equal(parts, form.FileNameMaskPartsString);
                again.FileNameMaskPartsString = parts;
                Assert.Equal(parts, again.FileNameMaskPartsString);
                var part = (Tekla.Structures.Model.Part)new Tekla.Structures.Model.Model().SelectModelObject(new Tekla.Structures.Identifier(1));
                Assert.Equal("a,1;b-", new FileNameGenerator(part, parts, 1).GetExportFileName());
            }
            finally { form.Close(); again.Close(); }
        }

        [Fact]
        public void OkGivesOkAndCancelGivesNo()
        {
            foreach (var pair in new[] { Tuple.Create("btnOK", DialogResult.OK), Tuple.Create("btnCancel", DialogResult.No) })
            {
                var form = new FileNameForm(null);
                form.Shown += (s, e) => form.BeginInvoke(new MethodInvoker(() => Field<Button>(form, pair.Item1).PerformClick()));
                Assert.Equal(pair.Item2, form.ShowDialog());
                form.Dispose();
            }
        }

        [Fact]
        public void MovesWithinTheMaskAndDropsOutsideIt()
        {
            var form = Open();
            try
            {
                foreach (var b in new[] { "btnPhase", "btnDash", "btnText" })
                    Append(form, b);
                // The first piece dropped on the right half of the last one goes behind it.
                Drop(form, Panel(form, "flpDestination"), Piece(form, 0), new Point(Piece(form, 2).Right - 2, 5));
                Assert.Equal("btnDash,null,null;btnText,,null;btnPhase,null,null", form.FileNameMaskPartsString);
                // A palette button dropped on a palette changes nothing; a piece dropped on the form is removed.
                Drop(form, Panel(form, "flpSource"), Palette(form, "btnPhase"), new Point(5, 5));
                Drop(form, form, Piece(form, 1), new Point(5, 5));
                Assert.Equal("btnDash,null,null;btnPhase,null,null", form.FileNameMaskPartsString);
                Assert.Equal(5, Panel(form, "flpSource").Controls.Count);
                // A saved part whose button the dialog lacks adds no piece.
                form.FileNameMaskPartsString = "btnProjectName,null,null;btnComma,null,null";
                Assert.Equal("btnDash,null,null;btnPhase,null,null;btnComma,null,null", form.FileNameMaskPartsString);
            }
            finally { form.Close(); }
        }
    }
}
