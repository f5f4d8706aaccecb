using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using pelnovel;
using Tekla.Structures.Model;
using TeklaHost;
using Xunit;
using static Ui;
using Types = CS_Fill_UDA_From_Excel.UserFileReader.TargetTypes;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CS_Fill_UDA_From_Excel.Tests
{
    /// <summary>
    /// uda.model sets XS_MODEL_PATH to the current folder (the test folder). There: Attributes15274 (the first file, its
    /// name a hidden string), Attributes/global_, standard_, template_attributes.att, your_ and default_attributes.att under
    /// Attributes/User_Configuration_Files/template_attribute_files, and Template.int (ParserInp's, in the model folder).
    /// Lines read as the code reads them: IF&lt;name&gt;THEN&lt;type&gt;; 15593 ends a list, a line with 15608 loses its quoted part.
    /// </summary>
    public class UdaTests
    {
        static string Dir => Path.GetDirectoryName(typeof(UdaTests).Assembly.Location);

        static void Open(string model = "uda.model")
        {
            Environment.CurrentDirectory = Dir;
            Runner.Open(Path.Combine(Dir, model));
        }

        static TemplateNameDialog NameDialog(int objectType)
        {
            Open();
            var dialog = new TemplateNameDialog(new PrivoRix(), "", objectType, new ParserInp(new Model()));
            dialog.Show();
            return dialog;
        }

        /// <summary>Types the name into the box one key at a time.</summary>
        static void Type(TemplateNameDialog dialog, string name)
        {
            var box = Field<TextBox>(dialog, "templateNameTextbox");
            for (int i = 1; i <= name.Length; i++) box.Text = name.Substring(0, i);
            Application.DoEvents();
        }

        static string Label(Form dialog) => Field<Label>(dialog, "dataTypeLable").Text;
        static Button Ok(Form dialog) => Field<Button>(dialog, "okButton");

        [Fact]
        public void CreateNewUdaShowsTheTypeFoundAndOkReturnsNameAndType()
        {
            var dialog = NameDialog(1);
            try
            {
                Type(dialog, "PAINT.AREA");
                Assert.Equal("Float", Label(dialog));
                Assert.True(Ok(dialog).Enabled);
                Ok(dialog).PerformClick();
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                Assert.Equal("PAINT.AREA", dialog.GetTemplateName());
                Assert.Equal(Types.DOUBLE, dialog.GetDataType());
            }
            finally { dialog.Dispose(); }
        }

        [Theory]
        // From the attribute files.
        [InlineData("WEIGHT_NOTE", "String", Types.STRING)]
        [InlineData("FIRE_RATING", "Integer", Types.INTEGER)]
        // Not in the attribute files: ParserInp's Template.int (integer, date.1, option and string).
        [InlineData("PAINT_CODE", "Integer", Types.INTEGER)]
        [InlineData("DELIVERY", "Integer", Types.INTEGER)]
        [InlineData("SIZE", "Integer", Types.INTEGER)]
        [InlineData("REMARK", "String", Types.STRING)]
        public void NameDialogResolvesFromAttributeFilesThenFromParser(string name, string label, Types type)
        {
            var dialog = NameDialog(1);
            try
            {
                Type(dialog, name);
                Assert.Equal(label, Label(dialog));
                Assert.True(Ok(dialog).Enabled);
                Assert.Equal(type, dialog.GetDataType());
            }
            finally { dialog.Dispose(); }
        }

        [Fact]
        public void NameFoundNowhereKeepsOkDisabledExceptForObjectType2()
        {
            var dialog = NameDialog(1);
            try
            {
                // Before the last key the prefix FIRE_RATIN is found nowhere; then a known name, then one key more.
                Type(dialog, "FIRE_RATIN");
                Assert.Equal("enteredText", Label(dialog));
                Assert.False(Ok(dialog).Enabled);
                Type(dialog, "FIRE_RATING");
                Assert.True(Ok(dialog).Enabled);
                Type(dialog, "FIRE_RATINGS");
                Assert.Equal("enteredText", Label(dialog));
                Assert.False(Ok(dialog).Enabled);
                Assert.Equal(Types.NOT_EXIST, dialog.GetDataType());
            }
            finally { dialog.Dispose(); }

            dialog = NameDialog(2);
            try
            {
                Assert.False(Field<Label>(dialog, "dataTypeLable").Visible);
                Type(dialog, "NEW_NAME");
                Assert.True(Ok(dialog).Enabled);
                Ok(dialog).PerformClick();
                Assert.Equal("NEW_NAME", dialog.GetTemplateName());
                Assert.Equal(Types.NOT_EXIST, dialog.GetDataType());
            }
            finally { dialog.Dispose(); }
        }

        [Fact]
        public void PresetNameIsResolvedWhenTheDialogOpens()
        {
            Open();
            using (var found = new TemplateNameDialog(new PrivoRix(), "FIRE_RATING", 1, new ParserInp(new Model())))
            {
                Assert.Equal("Integer", Label(found));
                Assert.True(Ok(found).Enabled);
                Assert.Equal(Types.INTEGER, found.GetDataType());
            }
            // A preset name found nowhere reaches the parser during construction (it threw before the parser was set first).
            using (var unknown = new TemplateNameDialog(new PrivoRix(), "NOWHERE", 1, new ParserInp(new Model())))
            {
                Assert.Equal("enteredText", Label(unknown));
                Assert.False(Ok(unknown).Enabled);
            }
        }

        [Fact]
        public void RemoveUdaTakesTheSelectedNameOutAndHandsItBackEvenAfterCancel()
        {
            Open();
            var names = new List<string> { "COMMENT", "FIRE_RATING", "PAINT.AREA" };
            List<string> removed;
            var dialog = new TemplateRemoveDialog(new PrivoRix(), names, out removed);
            try
            {
                dialog.FillComboboxWithItems();
                dialog.Show();
                var combo = Field<ComboBox>(dialog, "templateNameCombobox");
                Assert.Equal(names, combo.Items.Cast<string>());
                combo.SelectedIndex = 1;
                Field<Button>(dialog, "removeButton").PerformClick();
                Assert.Equal(new[] { "COMMENT", "PAINT.AREA" }, combo.Items.Cast<string>());
                Assert.Equal(0, combo.SelectedIndex);
                Field<Button>(dialog, "cancelButton").PerformClick();
                Assert.Equal(DialogResult.Cancel, dialog.DialogResult);
                Assert.Equal(new[] { "FIRE_RATING" }, removed);
                Assert.Equal(3, names.Count);
            }
            finally { dialog.Dispose(); }
        }

        [Fact]
        public void RemoveDropdownFitsTheLongestNameNeverNarrowerThanTheBoxAndEmptyComboRemovesNothing()
        {
            Open();
            var longName = "ASSEMBLY_FABRICATION_DRAWING_REVISION_COMMENT_OF_THE_PROJECT";
            List<string> removed;
            var dialog = new TemplateRemoveDialog(new PrivoRix(), new List<string> { longName, "A" }, out removed);
            try
            {
                dialog.FillComboboxWithItems();
                dialog.Show();
                var combo = Field<ComboBox>(dialog, "templateNameCombobox");
                var width = TextRenderer.MeasureText(longName, combo.Font).Width;
                Assert.True(width > 189);
                Assert.Equal(width, combo.DropDownWidth);
                var remove = Field<Button>(dialog, "removeButton");
                remove.PerformClick();
                Assert.Equal(189, combo.DropDownWidth);
                remove.PerformClick();
                remove.PerformClick();
                Assert.Empty(combo.Items);
                Assert.Equal(new[] { longName, "A" }, removed);
                Field<Button>(dialog, "okButton").PerformClick();
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            }
            finally { dialog.Dispose(); }
        }

        [Fact]
        public void GetTargetTypeGivesEachNamesTypeFromTheAttributeFiles()
        {
            Open();
            Assert.Equal(Types.STRING, UserFileReader.ContentAttributesReader.GetTargetType("WEIGHT_NOTE"));
            Assert.Equal(Types.INTEGER, UserFileReader.ContentAttributesReader.GetTargetType("FIRE_RATING"));
            Assert.Equal(Types.DOUBLE, UserFileReader.ContentAttributesReader.GetTargetType("PAINT.AREA"));
            Assert.Equal(Types.STRING, UserFileReader.ContentAttributesReader.GetTargetType("PART:GRADE"));
            Assert.Equal(Types.DOUBLE, UserFileReader.ContentAttributesReader.GetTargetType("PART:SPAN"));
            Assert.Equal(Types.STRING, UserFileReader.ContentAttributesReader.GetTargetType("PART:OWNER"));
            Assert.Equal(Types.INTEGER, UserFileReader.ContentAttributesReader.GetTargetType("ASSEMBLY:COUNT"));
            Assert.Equal(Types.NOT_EXIST, UserFileReader.ContentAttributesReader.GetTargetType("NOWHERE"));
        }

        [Theory]
        // The first file before global, standard before template.
        [InlineData("BOTH_FILES", Types.INTEGER)]
        [InlineData("PART:BOTH", Types.INTEGER)]
        // A dotted name skips the first file (which says TEXT); a name with ':' skips the first and global files.
        [InlineData("PAINT.AREA", Types.DOUBLE)]
        [InlineData("PART:GLOBAL_ONLY", Types.NOT_EXIST)]
        // Global: the quoted part of a line with 15608 is dropped; a definition in <% %> or after 15593 is not found.
        [InlineData("COAT_LABEL", Types.STRING)]
        [InlineData("OLD_COAT", Types.NOT_EXIST)]
        [InlineData("AFTER_MARK", Types.NOT_EXIST)]
        // A type word the code does not know gives STRING.
        [InlineData("PART:KIND", Types.STRING)]
        public void LookupOrderAndLineRules(string name, Types type)
        {
            Open();
            Assert.Equal(type, UserFileReader.ContentAttributesReader.GetTargetType(name));
        }

        [Fact]
        public void WithoutModelPathNoFileIsFound()
        {
            Open("nopath.model");
            Assert.Equal(Types.NOT_EXIST, UserFileReader.ContentAttributesReader.GetTargetType("FIRE_RATING"));
        }
    }
}
