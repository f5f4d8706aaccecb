/*
 * Builds a drop-down menu of 15 numbered color swatches that writes the chosen color number into a
 * text box. It also decorates registered text boxes with a ▼ label that opens the menu and a
 * swatch showing the color of the box's current number. Up to 20 boxes are registered through the
 * UsedTextBox properties and a form through Dialog; when that form's Load event fires, Dialog_Load
 * adds the two labels to each registered box and hooks TextChanged. Clicking ▼ records that box as
 * the active one, sizes the menu to the box and shows it below the box. Picking an item writes its
 * number into the active box, which recolors the swatch through TextChanged and, for a Tekla
 * FormBase dialog, also stores the number as the attribute value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Tekla.Structures.Dialog;

namespace pelnovel
{
    /// <summary>
    /// TeklaPalette extends ContextMenuStrip.
    /// Teklaで使用しているパレットを再現しました。
    ///
    /// This coponent expands ContextMenuStrip.
    /// Imitate Tekla palette.
    /// </summary>

    public class TeklaPalette: ContextMenuStrip
    {
        /// <summary>
        /// The 15 palette colors; an entry's index is the number a menu item writes into a text
        /// box, and NumberToColor maps numbers 1 to 14 back to the same entries.
        /// </summary>
        private readonly Color[] colors;
        private Form dialog;
        /// <summary>
        /// Text box whose ▼ label was clicked last; menu item clicks write into this box, so
        /// Button_MouseClick must set it before an item is chosen.
        /// </summary>
        private TextBox activeTextBox;
        /// <summary>
        /// When false, SetCurrentColor hides the swatch instead of coloring it; the constructor
        /// sets it to true.
        /// </summary>
        private bool showColor;
        /// <summary>
        /// Twenty slots filled by UsedTextBox01 to UsedTextBox20, where property number n uses
        /// index n - 1; null slots are skipped when the dialog loads.
        /// </summary>
        private TextBox[] usedTextBoxes;

        [System.ComponentModel.Description("Set used text box.")]
        [System.ComponentModel.Category("pelnovel")]
        [System.ComponentModel.DefaultValue("")]

        public Form Dialog
        {
            // Subscribes Dialog_Load to the form's Load event, so the registered text boxes must
            // be assigned before that form loads; assigning null only clears the field and leaves
            // any earlier subscription in place.
            set
            {
                this.dialog = value;

                if(value != null)
                {
                    dialog.        Load += Dialog_Load;
                }

            }

            get
            {
                return this.dialog;
            }
        }

        /// <summary>
        /// Read by SetCurrentColor on each text change, so changing it does not refresh a swatch
        /// until that box's text changes again.
        /// </summary>
        [System.ComponentModel.Description("Show current color.")]
        [System.ComponentModel.Category("pelnovel")]
        [System.ComponentModel.DefaultValue(true)]

        public bool ShowColor
        {
            set
            {
                this.showColor = value;
            }

            get
            {
                return this.showColor;
            }
        }

        /// <summary>
        /// Registering a box only stores it; the ▼ and swatch labels are added when the dialog's
        /// Load event runs, so a box assigned after that gets neither.
        /// </summary>
        [System.ComponentModel.Description("Set used text box.")]
        [System.ComponentModel.Category("pelnovel")]
        [System.ComponentModel.DefaultValue("")]

        public TextBox UsedTextBox01   { set { this.usedTextBoxes[0]  = value; }  get { return this.usedTextBoxes[0]; } }

        [System.ComponentModel.Description("Set used text box.")]
        [System.ComponentModel.Category("pelnovel")]
        [System.ComponentModel.DefaultValue("")]

        public TextBox UsedTextBox02   { set { this.usedTextBoxes[1]  = value; }  get { return this.usedTextBoxes[1]; } }

        [System.ComponentModel.Description("Set used text box.")]
        [System.ComponentModel.Category("pelnovel")]
        [System.ComponentModel.DefaultValue("")]

        public TextBox UsedTextBox03   { set { this.usedTextBoxes[2]  = value; }  get { return this.usedTextBoxes[2]; } }

        [System.ComponentModel.Description("Set used text box.")]
        [System.ComponentModel.Category("pelnovel")]
        [System.ComponentModel.DefaultValue("")]

        public TextBox UsedTextBox04   { set { this.usedTextBoxes[3]  = value; }  get { return this.usedTextBoxes[3]; } }

        [System.ComponentModel.Description("Set used text box.")]
        [System.ComponentModel.Category("pelnovel")]
        [System.ComponentModel.DefaultValue("")]

        public TextBox UsedTextBox05   { set { this.usedTextBoxes[4]  = value; }  get { return this.usedTextBoxes[4]; } }

        [System.ComponentModel.Description("Set used text box.")]
        [System.ComponentModel.Category("pelnovel")]
        [System.ComponentModel.DefaultValue("")]

        public TextBox UsedTextBox06   { set { this.usedTextBoxes[5]  = value; }  get { return this.usedTextBoxes[5]; } }

        [System.ComponentModel.Description("Set used text box.")]
        [System.ComponentModel.Category("pelnovel")]
        [System.ComponentModel.DefaultValue("")]

        public TextBox UsedTextBox07   { set { this.usedTextBoxes[6]  = value; }  get { return this.usedTextBoxes[6]; } }

        [System.ComponentModel.Description("Set used text box.")]
        [System.ComponentModel.Category("pelnovel")]
        [System.ComponentModel.DefaultValue("")]

        public TextBox UsedTextBox08   { set { this.usedTextBoxes[7]  = value; }  get { return this.usedTextBoxes[7]; } }

        [System.ComponentModel.Description("Set used text box.")]
        [System.ComponentModel.Category("pelnovel")]
        [System.ComponentModel.DefaultValue("")]

        public TextBox UsedTextBox09   { set { this.usedTextBoxes[8]  = value; }  get { return this.usedTextBoxes[8]; } }

        [System.ComponentModel.Description("Set used text box.")]
        [System.ComponentModel.Category("pelnovel")]
        [System.ComponentModel.DefaultValue("")]

        public TextBox UsedTextBox10   { set { this.usedTextBoxes[9]  = value; }  get { return this.usedTextBoxes[9]; } }

        [System.ComponentModel.Description("Set used text box.")]
        [System.ComponentModel.Category("pelnovel")]
        [System.ComponentModel.DefaultValue("")]

        public TextBox UsedTextBox11   { set { this.usedTextBoxes[10] = value; }  get { return this.usedTextBoxes[10]; } }

        [System.ComponentModel.Description("Set used text box.")]
        [System.ComponentModel.Category("pelnovel")]
        [System.ComponentModel.DefaultValue("")]

        public TextBox UsedTextBox12   { set { this.usedTextBoxes[11] = value; }  get { return this.usedTextBoxes[11]; } }

        [System.ComponentModel.Description("Set used text box.")]
        [System.ComponentModel.Category("pelnovel")]
        [System.ComponentModel.DefaultValue("")]

        public TextBox UsedTextBox13   { set { this.usedTextBoxes[12] = value; }  get { return this.usedTextBoxes[12]; } }

        [System.ComponentModel.Description("Set used text box.")]
        [System.ComponentModel.Category("pelnovel")]
        [System.ComponentModel.DefaultValue("")]

        public TextBox UsedTextBox14   { set { this.usedTextBoxes[13] = value; }  get { return this.usedTextBoxes[13]; } }

        [System.ComponentModel.Description("Set used text box.")]
        [System.ComponentModel.Category("pelnovel")]
        [System.ComponentModel.DefaultValue("")]

        public TextBox UsedTextBox15   { set { this.usedTextBoxes[14] = value; }  get { return this.usedTextBoxes[14]; } }

        [System.ComponentModel.Description("Set used text box.")]
        [System.ComponentModel.Category("pelnovel")]
        [System.ComponentModel.DefaultValue("")]

        public TextBox UsedTextBox16   { set { this.usedTextBoxes[15] = value; }  get { return this.usedTextBoxes[15]; } }

        [System.ComponentModel.Description("Set used text box.")]
        [System.ComponentModel.Category("pelnovel")]
        [System.ComponentModel.DefaultValue("")]

        public TextBox UsedTextBox17   { set { this.usedTextBoxes[16] = value; }  get { return this.usedTextBoxes[16]; } }

        [System.ComponentModel.Description("Set used text box.")]
        [System.ComponentModel.Category("pelnovel")]
        [System.ComponentModel.DefaultValue("")]

        public TextBox UsedTextBox18   { set { this.usedTextBoxes[17] = value; }  get { return this.usedTextBoxes[17]; } }

        [System.ComponentModel.Description("Set used text box.")]
        [System.ComponentModel.Category("pelnovel")]
        [System.ComponentModel.DefaultValue("")]

        public TextBox UsedTextBox19   { set { this.usedTextBoxes[18] = value; }  get { return this.usedTextBoxes[18]; } }

        [System.ComponentModel.Description("Set used text box.")]
        [System.ComponentModel.Category("pelnovel")]
        [System.ComponentModel.DefaultValue("")]

        public TextBox UsedTextBox20   { set { this.usedTextBoxes[19] = value; }  get { return this.usedTextBoxes[19]; } }

                /// <summary>
        /// TeklaPalette constructor
        /// </summary>

        public TeklaPalette()
        {
            // Teklaのパレット
            // The color palette of Tekla.

            this.colors = new Color[15]{
            	Color.FromArgb(0,0,0),          // Black
            	Color.FromArgb(157,157,169),    // Grey
            	Color.FromArgb(231,83,92),      // Red
            	Color.FromArgb(91,151,35),      // Green
            	Color.FromArgb(30,67,131),      // Dark Blue
            	Color.FromArgb(33,202,156),     // Light Green
            	Color.FromArgb(255,229,0),      // Yellow
            	Color.FromArgb(146,56,177),     // Magenta
                Color.FromArgb(181,103,51),     // Brown
                Color.FromArgb(192,41,141),     // Dark Red
            	Color.FromArgb(174,199,102),    // Olive
            	Color.FromArgb(12,138,207),     // Light Blue
                Color.FromArgb(175,129,192),    // Purple
                Color.FromArgb(244,177,0),      // Orange
                Color.FromArgb(61,0,163)        // Violet
            	};

            // Twenty slots, matching the UsedTextBox01 to UsedTextBox20 properties.
            this.usedTextBoxes = new TextBox[20];

            this.showColor = true;

            // One menu item per palette entry, numbered 0 to 14 in the order of colors, so item
            // order and color number agree.
            for(int i = 0; i < 15; i++)
            {
                this.Items.Add(this.CreateColorItem(i));
            }
        }

        /// <summary>
        /// Builds the menu item for palette entry number: a 25 by 25 bitmap filled with that color
        /// as its icon, text and name suffixed with the number, and the number itself as Tag, which
        /// ColorItem_Click reads back.
        /// </summary>
        private ToolStripMenuItem       CreateColorItem(int  number)
        {
            // Prepare icon

            Bitmap icon = new Bitmap(25, 25);
            Graphics graphics = Graphics.FromImage(icon);
            SolidBrush brush = new SolidBrush(this.colors[number]);

            graphics.FillRectangle(brush, 0, 0, 25, 25);

            // ToolStripMenuItem

            ToolStripMenuItem item = new ToolStripMenuItem("Color" + number, icon);

            // Turned off so the sizes assigned in AdjustWidth are kept.
            item.AutoSize = false;
            item.Name = "ccb" + number;     // Color change button
            item.Tag = number;

            item.Click += ColorItem_Click;

            return item;
        }

        /// <summary>
        /// Writes the chosen item's number into the active text box as its decimal text, for
        /// example "7" for the eighth item; that assignment raises TextChanged, so the swatch is
        /// recolored through TextBox_TextChanged without a direct call.
        /// </summary>
        private void                    ColorItem_Click(object  sender, System.EventArgs    e)
        {
            ToolStripMenuItem   item     = sender as ToolStripMenuItem;
                   TextBox      textBox  = this.activeTextBox;
                   string       newColor = item.Tag.ToString();

            textBox.Text = newColor;

            // Only a Tekla FormBase dialog also gets the number stored as its attribute value;
            // with any other form the box just keeps the text.
            if(this.dialog != null && this.dialog is FormBase)
            {
                ((FormBase)this.dialog).SetAttributeValue(this.activeTextBox, item.Tag.ToString());
            }
            // Window Activate時にDialogIntputSourceのLoadをしているため、AttributeValueを上書きする。
            // Set AttributeValue again because the DialogInputSource.Load is executed when the window activates.
        }

        /// <summary>
        /// Adds two child labels inside textBox, a ▼ label that opens the menu and an initially
        /// hidden swatch, placed on the side away from the text. Both are 20 wide and 4 pixels
        /// shorter than the box; because they are children of the box, SetCurrentColor can find the
        /// swatch by the name textBox.Name + "_Color".
        /// </summary>
        private void                    AddCurrentColor(TextBox textBox)
        {
            // Size

            int buttonWidth, verticalDirection, labelPlacement, currentColorWidth, buttonPlacement;

            buttonWidth         = 20;
            // Left alignment and any alignment other than Right, such as Center, keep -1; only
            // Right gives 1.
            verticalDirection   = -1;

            currentColorWidth   = textBox.Width - buttonWidth;

            switch (textBox.TextAlign)
            {
               case HorizontalAlignment.Left: verticalDirection    = -1; break;
               case HorizontalAlignment.Right:verticalDirection    =  1; break;
            }

            // Worked example for a box 100 wide: left aligned, the ▼ label sits at x 80 and the
            // swatch at 80 - 20 = 60; right aligned, the ▼ label sits at 0 and the swatch at 0 +
            // 20 = 20.
            labelPlacement = (verticalDirection > 0)? 0 : currentColorWidth;
            buttonPlacement = labelPlacement + (buttonWidth * verticalDirection);

            // Button

            Label button    = new System.Windows.Forms.Label()
            {
                Parent      = textBox,
                Name        = textBox.Name + "_Button",
                TextAlign   = System.Drawing.ContentAlignment.MiddleCenter,
                Font        = new System.Drawing.Font("Calibri", 8, System.Drawing.FontStyle.Bold),
                Text        = "▼",
                BackColor   = System.Drawing.SystemColors.ButtonFace,
                Size        = new System.Drawing.Size(20, textBox.Height - 4),
                Location    = new System.Drawing.Point(labelPlacement, 0),
                Cursor      = System.Windows.Forms.Cursors.Default,
            };

            // Clicking this ▼ label, not the text box itself, is what opens the menu.
            button.MouseClick += Button_MouseClick;

            // Color

            Label label     = new System.Windows.Forms.Label()
            {
                Parent      = textBox,
                Name        = textBox.Name + "_Color",
                Text        = string.Empty,
                BackColor   = System.Drawing.SystemColors.Window,
                BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle,
                Size        = new System.Drawing.Size(20, textBox.Height - 4),
                Visible     = false,
                Location    = new System.Drawing.Point(buttonPlacement, 0),
                Cursor      = System.Windows.Forms.Cursors.Default,
            };

            // Event

            textBox.TextChanged += TextBox_TextChanged;
        }

        /// <summary>
        /// Hooked by AddCurrentColor, so only decorated boxes refresh their swatch on each text
        /// change.
        /// </summary>
        private void                    TextBox_TextChanged(object   sender, System.EventArgs    e)
        {
            // 確認用

            TextBox textBox = sender as TextBox;

            if(textBox is TextBox)
            {
                this.SetCurrentColor(textBox);
            }
        }

        /// <summary>
        /// Finds the swatch label by name among textBox's children and either shows it in the color
        /// of the number typed in the box or hides it. Example: text "3" parses to 3, which
        /// NumberToColor maps to (91,151,35), the same color as menu item 3; text "-1", "abc" or an
        /// empty text hides the swatch, and so does ShowColor being false.
        /// </summary>
        private void                    SetCurrentColor(TextBox textBox)
        {
            // Searches child controls recursively; a box without the labels yields an empty array,
            // so currentColor stays null and nothing changes.
            Control[] c = textBox.Controls.Find(textBox.Name + "_Color", true);

            Label currentColor = null;

            for(int i = 0; i < c.Length; i++)
            {
                if(c[0]  is  Label)
                {
                    currentColor = (Label)c[0];
                }
            }

            // 表示

            if(currentColor != null)
            {
                if(this.showColor != true)
                {
                    currentColor.Visible = false;
                }
                else
                {
                    int parseColorNumber;

                    if(Int32.TryParse(textBox.Text, out parseColorNumber))
                    {
                        if(parseColorNumber >= 0)
                        {
                            currentColor.Visible = true;
                            currentColor.BackColor = NumberToColor(parseColorNumber);
                        }
                        else
                        {
                            currentColor.Visible = false;
                        }
                    }
                    else
                    {
                        currentColor.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Makes the menu as wide as textBox but at least 85 pixels, sets every item 1 pixel
        /// narrower than that, and makes the menu as tall as the sum of the item heights plus 4.
        /// Example: a 60-pixel box gives width 85 and items 84 wide; if each of the 15 items were
        /// 22 high, the height would be 4 + 15 * 22 = 334.
        /// </summary>
        private void                    AdjustWidth(TextBox textBox)
        {
            // Size

            this.AutoSize = false;

            int buttonHeight, toolStripWidth;

            buttonHeight = 4;

            toolStripWidth  = textBox.Width;

            if(toolStripWidth < 85) toolStripWidth  = 85;

            // ToolStripのボタン（アイテム）の大きさ調整

            foreach (ToolStripItem item in this.Items)
            {
                item.Size = new System.Drawing.Size(toolStripWidth - 1, item.Height);
                buttonHeight += item.Height;
            }

            // ToolStrip自体の大きさ調整

            this.Size = new System.Drawing.Size(toolStripWidth, buttonHeight);
        }

        /// <summary>
        /// Resolves the text box that owns the clicked ▼ label, makes it the active box that menu
        /// clicks write into, sizes the menu to it and opens the menu.
        /// </summary>
        private void                    Button_MouseClick(object sender, MouseEventArgs e)
        {
            // To use these events in such cases, attach the following TextBox event handler:
            // https://support.microsoft.com/en-us/help/2836939/fix-custom-controls-on-top-of-a-textbox-do-not-receive-mouse-events

            // TextBoxの特定の距離を離すなどの手を使って回避しないといけない

            TextBox textBox = sender as Label == null? null : ((Label)sender).Parent as TextBox;

            if(textBox is TextBox)
            {
                this.AdjustWidth(textBox);
                this.activeTextBox = textBox;
            }

            // The offset (-2, box height - 2) is in the box's coordinates, which places the menu
            // just below the box's lower left corner.
            this.Show(textBox, new Point(-2, textBox.Size.Height - 2));
        }

        /// <summary>
        /// Runs on each Load of the form: for each non-null slot it adds the labels and the
        /// TextChanged handler, then colors the swatch at once if the box already holds non-blank
        /// text, since that text was set before the handler was attached.
        /// </summary>
        private void                    Dialog_Load(object sender, System.EventArgs e)
        {
            for(int i = 0; i < this.usedTextBoxes.Length; i++)
            {
            	if(this.usedTextBoxes[i] != null)
                {
                    if(this.usedTextBoxes[i] != null)
                    {
                        this.AddCurrentColor(this.usedTextBoxes[i]);
                    }

                    if(!string.IsNullOrWhiteSpace(this.usedTextBoxes[i].Text))
                    {
                        this.SetCurrentColor(this.usedTextBoxes[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Maps a color number to its palette color: 0 or less gives black, and numbers from 1 up
        /// wrap in a cycle of 14 over palette entries 1 to 14. Example: 3 gives (3 - 1) % 14 = 2,
        /// so case 2 returns (91,151,35); 15 gives 14 % 14 = 0, so case 0 returns the grey of
        /// number 1.
        /// </summary>
        private Color NumberToColor(int number)
        {
            if(number <= 0)
            {
                return Color.Black;
            }
            else
            {
                number = (number - 1) % 14;
            }

            switch (number)
            {
                // Case k returns colors[k + 1], so numbers 1 to 14 match the menu item with the
                // same number.
                case 00:
                    return Color.FromArgb(157,157,169);
                case 01:
                    return Color.FromArgb(231,83,92);
                case 02:
                    return Color.FromArgb(91,151,35);
                case 03:
                    return Color.FromArgb(30,67,131);
                case 04:
                    return Color.FromArgb(33,202,156);
                case 05:
                    return Color.FromArgb(255,229,0);
                case 06:
                    return Color.FromArgb(146,56,177);
                case 07:
                    return Color.FromArgb(181,103,51);
                case 08:
                    return Color.FromArgb(192,41,141);
                case 09:
                    return Color.FromArgb(174,199,102);
                case 10:
                    return Color.FromArgb(12,138,207);
                case 11:
                    return Color.FromArgb(175,129,192);
                case 12:
                    return Color.FromArgb(244,177,0);
                case 13:
                    return Color.FromArgb(61,0,163);
                default:
                    return Color.Black;
            }
        }
    }
}
