namespace CS_Parts_marking_Net_m049
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using Tekla.Structures.Dialog;
    using Tekla.Structures.Dialog.UIControls;

    /// <summary>
    /// The plugin's dialog: one bound control per attribute of <see cref="StructuresData"/> (named after it), the line
    /// type and colour lists of <see cref="Constants"/>, and the OK/Apply/Modify/Get/On-Off/Cancel row.
    /// A list's value is the index of its item; each starts on its first item (0, the plugin's default).
    /// </summary>
    public class CSPartsmarkingNetm049Form : PluginFormBase
    {
        private TableLayoutPanel table;
        private OkApplyModifyGetOnOffCancel okApplyModifyGetOnOffCancel1;

        public CSPartsmarkingNetm049Form()
        {
            this.table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
            this.okApplyModifyGetOnOffCancel1 = new OkApplyModifyGetOnOffCancel { Dock = DockStyle.Bottom, Height = 40 };
            this.okApplyModifyGetOnOffCancel1.OkClicked += (s, e) => { Apply(); this.Close(); };
            this.okApplyModifyGetOnOffCancel1.ApplyClicked += (s, e) => Apply();
            this.okApplyModifyGetOnOffCancel1.ModifyClicked += (s, e) => Modify();
            this.okApplyModifyGetOnOffCancel1.GetClicked += (s, e) => Get();
            this.okApplyModifyGetOnOffCancel1.OnOffClicked += (s, e) => ToggleSelection();
            this.okApplyModifyGetOnOffCancel1.CancelClicked += (s, e) => this.Close();

            Add("textMark1", "String", new TextBox());
            Add("textMark1Attr", "String", new TextBox());
            Add("createMark1", "Integer", List("0", "1"));
            Add("partPosMark1", "Integer", List("0", "1", "2"));
            Add("mark1Items", "String", new TextBox());
            Add("textMark2", "String", new TextBox());
            Add("textMark2Attr", "String", new TextBox());
            Add("createMark2", "Integer", List("0", "1"));
            Add("partPosMark2", "Integer", List("0", "1", "2"));
            Add("mark2Items", "String", new TextBox());
            Add("imgListCB1", "Integer", List("0", "1", "2", "3"));
            Add("A1Prop", "Double", new TextBox());
            Add("A2Prop", "Double", new TextBox());
            Add("lineType", "Integer", List(Constants.m_lineTypes.Cast<object>().ToArray()));
            Add("lineColor", "Integer", List(Constants.m_SymbolColorComboboxColorNames));
            Add("lineArrow", "Integer", List("0", "1", "2", "3"));

            this.Controls.Add(this.table);
            this.Controls.Add(this.okApplyModifyGetOnOffCancel1);
            this.ClientSize = new System.Drawing.Size(360, 520);
            this.Name = "CSPartsmarkingNetm049Form";
            this.Text = "CS_Parts_marking_Net_m049";
        }

        private static ComboBox List(params object[] items)
        {
            var box = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            box.Items.AddRange(items);
            box.SelectedIndex = 0;
            return box;
        }

        /// <summary>A label and the control, bound to the attribute (a list by its selected index).</summary>
        private void Add(string attribute, string type, Control control)
        {
            control.Name = attribute;
            control.Width = 200;
            this.structuresExtender.SetAttributeName(control, attribute);
            this.structuresExtender.SetAttributeTypeName(control, type);
            this.structuresExtender.SetBindPropertyName(control, control is ComboBox ? "SelectedIndex" : "Text");
            this.table.Controls.Add(new Label { Text = attribute, AutoSize = true, Anchor = AnchorStyles.Left });
            this.table.Controls.Add(control);
        }
    }
}
