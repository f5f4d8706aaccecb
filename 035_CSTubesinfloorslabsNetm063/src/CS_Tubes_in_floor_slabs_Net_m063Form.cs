namespace CS_Tubes_in_floor_slabs_Net_m063
{
    using System;
    using System.Reflection;
    using System.Windows.Forms;
    using Tekla.Structures.Dialog;
    using Tekla.Structures.Dialog.UIControls;
    using Tekla.Structures.Plugins;

    /// <summary>
    /// The plugin's dialog (named by [PluginUserInterface]; its designer is not in the repo): one bound text box per
    /// attribute of <see cref="StructuresData"/>, named after it, and the OK/Apply/Modify/Get/Cancel row.
    /// </summary>
    public class CS_Tubes_in_floor_slabs_Net_m063Form : PluginFormBase
    {
        public CS_Tubes_in_floor_slabs_Net_m063Form()
        {
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
            foreach (FieldInfo f in typeof(StructuresData).GetFields())
            {
                var attribute = (StructuresFieldAttribute)Attribute.GetCustomAttribute(f, typeof(StructuresFieldAttribute));
                var box = new TextBox { Name = attribute.AttributeName, Width = 200 };
                structuresExtender.SetAttributeName(box, attribute.AttributeName);
                structuresExtender.SetAttributeTypeName(box, f.FieldType == typeof(string) ? "String" : f.FieldType == typeof(int) ? "Integer" : "Distance");
                table.Controls.Add(new Label { Text = attribute.AttributeName, AutoSize = true });
                table.Controls.Add(box);
            }
            var buttons = new OkApplyModifyGetOnOffCancel { Dock = DockStyle.Bottom, Height = 40 };
            buttons.OkClicked += (s, e) => { Apply(); Close(); };
            buttons.ApplyClicked += (s, e) => Apply();
            buttons.ModifyClicked += (s, e) => Modify();
            buttons.GetClicked += (s, e) => Get();
            buttons.OnOffClicked += (s, e) => ToggleSelection();
            buttons.CancelClicked += (s, e) => Close();
            Controls.Add(table);
            Controls.Add(buttons);
            ClientSize = new System.Drawing.Size(420, 640);
            Name = "CS_Tubes_in_floor_slabs_Net_m063Form";
            Text = "CS_Tubes_in_floor_slabs_Net_m063";
        }
    }
}
