// Stand-in for the host CAD program's API: a drop-down list of pictures, one item per image of its ImageList.
namespace Tekla.Structures.Dialog.UIControls
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Wraps a drop-down ComboBox (its child) whose items are the ImageList's images, drawn as pictures.
    /// ImageListComboBoxSelectedIndexChanged is raised with that inner ComboBox as sender.
    /// </summary>
    public class ImageListComboBox : UserControl
    {
        private readonly ComboBox combo = new ComboBox { Name = "comboBox", DropDownStyle = ComboBoxStyle.DropDownList, DrawMode = DrawMode.OwnerDrawFixed, Dock = DockStyle.Fill };
        private readonly ToolTip toolTip = new ToolTip();
        private ImageList imageList;
        private string toolTipText = "";

        public event EventHandler ImageListComboBoxSelectedIndexChanged;

        public ImageListComboBox()
        {
            Controls.Add(combo);
            combo.SelectedIndexChanged += (s, e) => { if (ImageListComboBoxSelectedIndexChanged != null) ImageListComboBoxSelectedIndexChanged(combo, e); };
            combo.DrawItem += DrawPicture;
            combo.DropDown += (s, e) => Fill();
        }

        public ImageList ImageList
        {
            get { return imageList; }
            set
            {
                imageList = value;
                combo.Items.Clear();
                if (value == null) return;
                combo.ItemHeight = Math.Max(1, value.ImageSize.Height);
                for (int i = 0; i < value.Images.Count; i++) combo.Items.Add(value.Images[i]);
            }
        }

        /// <summary>Adds the pictures the list got after it was given (a designer loads the list's stream afterwards).</summary>
        private void Fill()
        {
            if (imageList != null) for (int i = combo.Items.Count; i < imageList.Images.Count; i++) combo.Items.Add(imageList.Images[i]);
        }

        /// <summary>The number of pictures to choose from.</summary>
        public int Count { get { Fill(); return combo.Items.Count; } }

        public int SelectedIndex
        {
            get { return combo.SelectedIndex; }
            set { Fill(); if (value >= -1 && value < combo.Items.Count) combo.SelectedIndex = value; }
        }

        /// <summary>The selected picture; setting one that is not an item leaves the selection.</summary>
        public object SelectedItem
        {
            get { return combo.SelectedItem; }
            set { Fill(); if (value != null && combo.Items.Contains(value)) combo.SelectedItem = value; }
        }

        public string DefaultValue { get; set; }
        public Color HoverColor { get; set; }

        public string ToolTipText
        {
            get { return toolTipText; }
            set { toolTipText = value ?? ""; toolTip.SetToolTip(combo, toolTipText); }
        }

        private void DrawPicture(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && imageList != null && e.Index < imageList.Images.Count)
                e.Graphics.DrawImage(imageList.Images[e.Index], e.Bounds.Location);
        }
    }
}
