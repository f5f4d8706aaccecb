// Stand-in for the host CAD program's API: the save/load strip at the top of a dialog.
namespace Tekla.Structures.Dialog.UIControls
{
    using System;
    using System.Windows.Forms;
    using Tekla.Structures.Host;

    /// <summary>
    /// A settings-name box with Load, Save and Save as buttons. Save writes the form's bound values as the
    /// set NAME (FormBase.SaveValues); Load reads them back and raises AttributesLoaded.
    /// </summary>
    public class SaveLoad : UserControl
    {
        public enum HelpFileTypeEnum { General }

        private readonly ComboBox nameBox = new ComboBox { Name = "nameBox", Text = "standard", Width = 150 };
        private readonly Button loadButton = new Button { Name = "loadButton", Text = "Load" };
        private readonly Button saveButton = new Button { Name = "saveButton", Text = "Save" };
        private readonly Button saveAsButton = new Button { Name = "saveAsButton", Text = "Save as" };
        private readonly TextBox saveAsBox = new TextBox { Name = "saveAsBox", Width = 150 };

        public event EventHandler AttributesLoaded;

        public SaveLoad()
        {
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoSize = true };
            panel.Controls.AddRange(new Control[] { nameBox, loadButton, saveButton, saveAsButton, saveAsBox });
            Controls.Add(panel);
            loadButton.Click += (s, e) => LoadAttributes(nameBox.Text);
            saveButton.Click += (s, e) => SaveAttributes(nameBox.Text);
            saveAsButton.Click += (s, e) => { if (saveAsBox.Text.Trim().Length > 0) { SaveAttributes(saveAsBox.Text.Trim()); nameBox.Text = saveAsBox.Text.Trim(); } };
        }

        public HelpFileTypeEnum HelpFileType { get; set; }
        public string HelpKeyword { get; set; }
        public string HelpUrl { get; set; }
        public string UserDefinedHelpFilePath { get; set; }

        public string SaveAsText { get { return saveAsBox.Text; } set { saveAsBox.Text = value ?? ""; } }

        private FormBase Owner { get { return FindForm() as FormBase; } }

        private void SaveAttributes(string name)
        {
            if (Owner == null || name.Length == 0) return;
            Owner.SaveValues(name);
            if (!nameBox.Items.Contains(name)) nameBox.Items.Add(name);
        }

        private void LoadAttributes(string name)
        {
            if (Owner == null) return;
            if (!Owner.LoadValues(name)) { HostLog.Write("message", "no saved settings " + name); return; }
            if (AttributesLoaded != null) AttributesLoaded(this, EventArgs.Empty);
        }
    }
}
