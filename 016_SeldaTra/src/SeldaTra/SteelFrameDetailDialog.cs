using System;
using System.Windows.Forms;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;

namespace SeldaTra
{
    /// <summary>
    /// The dialog of the detail CS_Steel_frame_detail_Net_m092 (written for this build: the part names it but does not
    /// hold it). One field per SteelFrameDetailData attribute; the four features and the truss tool are Yes/No lists whose
    /// index is the stored value (0 = yes, 1 = no), as the plugin reads them.
    /// </summary>
    public class SteelFrameDetailDialog : PluginFormBase
    {
        private OkApplyModifyGetOnOffCancel m_OkApplyModifyGetOnOffCancelCmpnt;
        private SaveLoad m_SaveLoad;
        private TableLayoutPanel m_TableLayoutPanel;

        public SteelFrameDetailDialog()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.m_SaveLoad = new SaveLoad();
            this.m_TableLayoutPanel = new TableLayoutPanel();
            this.m_OkApplyModifyGetOnOffCancelCmpnt = new OkApplyModifyGetOnOffCancel();
            this.SuspendLayout();
            this.m_SaveLoad.Dock = DockStyle.Top;
            this.m_SaveLoad.Name = "m_SaveLoad";
            this.m_TableLayoutPanel.ColumnCount = 2;
            this.m_TableLayoutPanel.Dock = DockStyle.Fill;
            this.m_TableLayoutPanel.Name = "m_TableLayoutPanel";
            this.AddField("NotchSize", "Notch size", "Double", null);
            this.AddField("LipcutSize", "Lip cut size", "Double", null);
            this.AddField("SwageSize", "Swage size", "Double", null);
            this.AddField("DimpleSize", "Dimple size", "Double", null);
            this.AddField("Dimples", "Dimples", "Integer", new object[] { "Yes", "No" });
            this.AddField("Lipcut", "Lip cut", "Integer", new object[] { "Yes", "No" });
            this.AddField("Notch", "Notch", "Integer", new object[] { "Yes", "No" });
            this.AddField("Swage", "Swage", "Integer", new object[] { "Yes", "No" });
            this.AddField("UseTrussTool", "Truss tool", "Integer", new object[] { "Yes", "No" });
            this.AddField("DimpleBackmark", "Dimple backmark", "Double", null);
            this.AddField("TrussCutSize", "Truss cut size", "Double", null);
            this.AddField("DimpleOuterOversize", "Dimple outer oversize", "Double", null);
            this.m_OkApplyModifyGetOnOffCancelCmpnt.Dock = DockStyle.Bottom;
            this.m_OkApplyModifyGetOnOffCancelCmpnt.Name = "m_OkApplyModifyGetOnOffCancelCmpnt";
            this.m_OkApplyModifyGetOnOffCancelCmpnt.OkClicked += delegate { this.Apply(); this.Close(); };
            this.m_OkApplyModifyGetOnOffCancelCmpnt.ApplyClicked += delegate { this.Apply(); };
            this.m_OkApplyModifyGetOnOffCancelCmpnt.ModifyClicked += delegate { this.Modify(); };
            this.m_OkApplyModifyGetOnOffCancelCmpnt.GetClicked += delegate { this.Get(); };
            this.m_OkApplyModifyGetOnOffCancelCmpnt.OnOffClicked += delegate { this.ToggleSelection(); };
            this.m_OkApplyModifyGetOnOffCancelCmpnt.CancelClicked += delegate { this.Close(); };
            this.ClientSize = new System.Drawing.Size(360, 640);
            this.Controls.Add(this.m_TableLayoutPanel);
            this.Controls.Add(this.m_SaveLoad);
            this.Controls.Add(this.m_OkApplyModifyGetOnOffCancelCmpnt);
            this.Name = "SteelFrameDetailDialog";
            this.Text = "Steel Frame Detail (Net)";
            this.ResumeLayout(false);
        }

        /// <summary>A caption and the control bound to the attribute: a text box, or a Yes/No list when items are given.</summary>
        private void AddField(string attribute, string caption, string type, object[] items)
        {
            Control field;
            if (items == null)
            {
                field = new TextBox();
            }
            else
            {
                ComboBox list = new ComboBox();
                list.DropDownStyle = ComboBoxStyle.DropDownList;
                list.Items.AddRange(items);
                list.SelectedIndex = 0;
                field = list;
            }

            field.Name = "m_" + attribute;
            structuresExtender.SetAttributeName(field, attribute);
            structuresExtender.SetAttributeTypeName(field, type);
            this.m_TableLayoutPanel.Controls.Add(new Label { Text = caption, AutoSize = true });
            this.m_TableLayoutPanel.Controls.Add(field);
        }
    }
}
