// Stand-in for the host CAD program's API: the button row at the bottom of a plugin dialog.
namespace Tekla.Structures.Dialog.UIControls
{
    using System;
    using System.Windows.Forms;

    /// <summary>Six buttons (okButton, applyButton, modifyButton, getButton, onOffButton, cancelButton) raising their events.</summary>
    public class OkApplyModifyGetOnOffCancel : UserControl
    {
        public event EventHandler OkClicked;
        public event EventHandler ApplyClicked;
        public event EventHandler ModifyClicked;
        public event EventHandler GetClicked;
        public event EventHandler OnOffClicked;
        public event EventHandler CancelClicked;

        public OkApplyModifyGetOnOffCancel()
        {
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill };
            panel.Controls.Add(Make("okButton", "OK", () => OkClicked));
            panel.Controls.Add(Make("applyButton", "Apply", () => ApplyClicked));
            panel.Controls.Add(Make("modifyButton", "Modify", () => ModifyClicked));
            panel.Controls.Add(Make("getButton", "Get", () => GetClicked));
            panel.Controls.Add(Make("onOffButton", "On/Off", () => OnOffClicked));
            panel.Controls.Add(Make("cancelButton", "Cancel", () => CancelClicked));
            Controls.Add(panel);
        }

        private Button Make(string name, string text, Func<EventHandler> handler)
        {
            var b = new Button { Name = name, Text = text };
            b.Click += (s, e) => { var h = handler(); if (h != null) h(this, e); };
            return b;
        }
    }
}
