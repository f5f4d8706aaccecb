// Stand-in for the host CAD program's API: the common part of the catalog pick buttons.
namespace Tekla.Structures.Dialog.UIControls
{
    using System;
    using System.Windows.Forms;
    using Tekla.Structures.Host;

    /// <summary>
    /// A "Select..." button (selectButton). The host's catalog window is not shown: a click takes the value already
    /// set on the control (typed by the user or set by the code) as the pick, records it and raises SelectionDone.
    /// </summary>
    public abstract class CatalogButton : UserControl
    {
        private readonly Button button = new Button { Name = "selectButton", Text = "Select...", Dock = DockStyle.Fill };

        public event EventHandler SelectClicked;
        public event EventHandler SelectionDone;

        protected CatalogButton()
        {
            Controls.Add(button);
            button.Click += (s, e) =>
            {
                if (SelectClicked != null) SelectClicked(this, e);
                HostLog.Write("catalog", GetType().Name + ": " + Picked);
                if (SelectionDone != null) SelectionDone(this, e);
            };
        }

        /// <summary>The value the pick stands for, as recorded.</summary>
        protected abstract string Picked { get; }
    }
}
