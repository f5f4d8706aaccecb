/*
 * A user control that edits two rows of eight text fields and mirrors them in one hidden
 * semicolon-separated record exposed as Data, slots 0–7 for the first row and 8–15 for the second.
 * Writing Data fires TxtDataTextChanged, which splits the record and fills all sixteen boxes.
 * Editing any box fires its own handler, which writes that box's value into its slot and rebuilds
 * the record. The shared Changed flag is cleared around each of these updates so the two
 * directions do not trigger each other. The material buttons open a catalog picker, and the chosen
 * value reaches the record through the material box's handler.
 */
using Tekla.Structures.Dialog.UIControls;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Tekla.Structures;
using Tekla.Structures.Dialog;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using TS = Tekla.Structures.Model;
using Tekla.Structures.Catalogs;
using Tekla.Structures.Filtering;
using Tekla.Structures.Filtering.Categories;

namespace LanroTia
{
    public partial class  TypeSetting : UserControl
    {
        /// <summary>
        /// Gate shared by every TextChanged handler: true means events should be processed. Each
        /// handler sets it false while writing other controls, so their TextChanged events return
        /// at once, then sets it back. It starts false, so events raised during InitializeComponent
        /// and the constructor's Data reset do nothing.
        /// </summary>
        bool Changed;
        #region Standard component methods

        public TypeSetting()
        {
            InitializeComponent();
            Data = String.Empty;
            // Enabled only after the controls exist and Data is empty, so from here on box edits
            // and Data writes are kept in step.
            Changed = true;
        }

        /// <summary>
        /// Every row property reads and writes its text box directly, so setting one from code
        /// raises that box's handler and updates the matching slot in Data, just as a user edit
        /// does.
        /// </summary>
        [Category("UI Data"), Description("Material 1")]
        public string Material1 { get { return MaterialBox1.Text; } set { MaterialBox1.Text = value; } }
        [Category("UI Data"), Description("Assambly Prefix 1")]
        public string AssamblyPrefix1 { get { return AssambPrefix1.Text; } set { AssambPrefix1.Text = value; } }
        [Category("UI Data"), Description("Part Prefix 1")]
        public string PartPrefix1 { get { return PartPrefixBox1.Text; } set { PartPrefixBox1.Text = value; } }
        [Category("UI Data"), Description("Part Start Number 1")]
        public string PartStartNumber1 { get { return PartStartNr1.Text; } set { PartStartNr1.Text = value; } }
        [Category("UI Data"), Description("Name 1")]
        public string Name1 { get { return NameBox1.Text; } set { NameBox1.Text = value; } }
        [Category("UI Data"), Description("Class 1")]
        public string Class1 { get { return ClassBox1.Text; } set { ClassBox1.Text = value; } }
        [Category("UI Data"), Description("Comment 1")]
        public string Comment1 { get { return CommentBox1.Text; } set { CommentBox1.Text = value; } }
        [Category("UI Data"), Description("Assambly Start Number 1")]
        public string AssamblyStartNumber1 { get { return AssaStartNr1.Text; } set { AssaStartNr1.Text = value; } }
        [Category("UI Data"), Description("Material 2")]
        public string Material2 { get { return MaterialBox2.Text; } set { MaterialBox2.Text = value; } }
        [Category("UI Data"), Description("Part Prefix 2")]
        public string PartPrefix2 { get { return PartPrefixBox2.Text; } set { PartPrefixBox2.Text = value; } }
        [Category("UI Data"), Description("Part Start Number 2")]
        public string PartStartNumber2 { get { return PartStartNr2.Text; } set { PartStartNr2.Text = value; } }
        [Category("UI Data"), Description("Assambly Prefix 2")]
        public string AssamblyPrefix2 { get { return AssambPrefix2.Text; } set { AssambPrefix2.Text = value; } }
        [Category("UI Data"), Description("Name 2")]
        public string Name2 { get { return NameBox2.Text; } set { NameBox2.Text = value; } }
        [Category("UI Data"), Description("Class 2")]
        public string Class2 { get { return ClassBox2.Text; } set { ClassBox2.Text = value; } }
        [Category("UI Data"), Description("Comment 2")]
        public string Comment2 { get { return CommentBox2.Text; } set { CommentBox2.Text = value; } }
        [Category("UI Data"), Description("Assambly Start Number 2")]
        public string AssamblyStartNumber2 { get { return AssaStartNr2.Text; } set { AssaStartNr2.Text = value; } }
        /// <summary>
        /// Backed by the hidden TxtData box. Assigning a 16-field string fills all sixteen boxes
        /// through TxtDataTextChanged, and reading it returns the record as the box handlers last
        /// rebuilt it.
        /// </summary>
        [Category("Misc"), Description("Data from Tekla")]
        public string Data { get { return TxtData.Text; } set { TxtData.Text = value; } }
        /// <summary>
        /// Picture and TextLabel only change the picture box image and the group box caption and
        /// take no part in the record.
        /// </summary>
        [Category("Data"), Description("Image in PictureBox")]
        public Image Picture { get { return pictureBoxSetting.Image; } set { pictureBoxSetting.Image = value; } }
        [Category("Data"), Description("Text displayed in the GroupBox")]
        public string TextLabel { get { return SettingBox.Text; } set { SettingBox.Text = value; } }

        /// <summary>
        /// Joins the fields back into one record with ';' between them, e.g. {"S235", "P", ""}
        /// becomes "S235;P;". It is only called while Changed is false, so writing TxtData here
        /// does not refill the boxes.
        /// </summary>
        void FillDataToTeklaFetch(String[] StringArrayInput)
        {
            string saveText = String.Empty;
            // The first field is written without a leading separator, so sixteen fields give
            // exactly fifteen ';'.
            bool first = true;
            foreach(String strline in StringArrayInput)
            {
                if (first)
                {
                    saveText = strline;
                    first = false;
                }
                else
                    saveText = saveText + ";" + strline;
            }
            TxtData.Text = saveText;
        }

        /// <summary>
        /// A 16-field record that holds only the given field, e.g. (1, "P") gives ";P" followed by
        /// 14 separators.
        /// </summary>
        static string OneFieldRecord(int index, string value)
        {
            // The two counts always add up to 15 separators. An index outside 0 to 15 makes one
            // count negative, and the string constructor then throws.
            return new string(';', index) + value + new string(';', 15 - index);
        }

        /// <summary>
        /// Maps a split record onto the boxes: slots 0–7 are row 1 (material, part prefix, part
        /// start number, name, class, comment, assembly prefix, assembly start number), and slots
        /// 8–15 are row 2 in the same order.
        /// </summary>
        void FillDataFromTeklaFetch(String[] array1)
        {
            int arrayLength = 16;
            // Any other field count clears every box rather than filling a partial set. This
            // includes the single empty field that splitting an empty string gives.
            if (array1.Length != arrayLength)
            {
                // These assignments raise the boxes' TextChanged events, but the only caller holds
                // Changed false, so nothing is written back into TxtData.
                MaterialBox1.Text = String.Empty;
                PartPrefixBox1.Text = String.Empty;
                PartStartNr1.Text = String.Empty;
                NameBox1.Text = String.Empty;
                ClassBox1.Text = String.Empty;
                CommentBox1.Text = String.Empty;
                AssambPrefix1.Text = String.Empty;
                AssaStartNr1.Text = String.Empty;

                MaterialBox2.Text = String.Empty;
                PartPrefixBox2.Text = String.Empty;
                PartStartNr2.Text = String.Empty;
                NameBox2.Text = String.Empty;
                ClassBox2.Text = String.Empty;
                CommentBox2.Text = String.Empty;
                AssambPrefix2.Text = String.Empty;
                AssaStartNr2.Text = String.Empty;
                return;
            }

            // Values are copied as they are, with no trimming or number checks, so a start number
            // slot may hold any text.
            MaterialBox1.Text = array1[0];
            PartPrefixBox1.Text = array1[1];
            PartStartNr1.Text = array1[2];
            NameBox1.Text = array1[3];
            ClassBox1.Text = array1[4];
            CommentBox1.Text = array1[5];
            AssambPrefix1.Text = array1[6];
            AssaStartNr1.Text = array1[7];
            MaterialBox2.Text = array1[8];
            PartPrefixBox2.Text = array1[9];
            PartStartNr2.Text = array1[10];
            NameBox2.Text = array1[11];
            ClassBox2.Text = array1[12];
            CommentBox2.Text = array1[13];
            AssambPrefix2.Text = array1[14];
            AssaStartNr2.Text = array1[15];
        }

        /// <summary>
        /// Each click makes a new picker, but its material list is cached statically, so the
        /// catalog is read only the first time any picker needs it.
        /// </summary>
        void MaterialBtn1_Click(object sender, EventArgs e)
        {
            LanroTia.TypeSetting.MaterialPicker MatHandler = new LanroTia.TypeSetting.MaterialPicker();
            // The current box text is passed as the default and comes back unchanged on cancel. A
            // chosen material lands in the box, and MaterialTextBoxTextChanged writes it to slot
            // 0.
            MaterialBox1.Text = MatHandler.SelectMaterial(MaterialBox1.Text);
        }

        void MaterialBtn2_Click(object sender, EventArgs e)
        {
            LanroTia.TypeSetting.MaterialPicker MatHandler = new LanroTia.TypeSetting.MaterialPicker();
            // Same as row 1, but the result reaches slot 8 through MaterialTextBoxTextChanged_2.
            MaterialBox2.Text = MatHandler.SelectMaterial(MaterialBox2.Text);
        }

        /// <summary>
        /// Every box handler below follows the same pattern: split TxtData, replace this box's
        /// field, rebuild the string. Without a 16-field record the boxes were cleared, so a new
        /// record holds only this box's field. The guard stops the rebuild from refilling the
        /// boxes through TxtDataTextChanged.
        /// </summary>
        void PartPrefix1TextChanged(object sender, EventArgs e)
        {
            // The guard is false while TxtDataTextChanged or another handler is writing this box,
            // so programmatic refills are not echoed back into the record.
            if (Changed)
            {
                Changed = false;
                // Splitting an empty Data gives one element, so the first edit after construction
                // takes the else path and starts a new record.
                string[] array1 = TxtData.Text.Split(new char[] { ';' });

                // With a full record only this slot is overwritten, and the other fifteen values
                // are carried over unchanged.
                if (array1.Length == 16)
                {
                    array1[1] = PartPrefixBox1.Text;
                    FillDataToTeklaFetch(array1);
                }
                else
                    TxtData.Text = OneFieldRecord(1, PartPrefixBox1.Text);
                // Reset after either branch, so later edits and Data assignments are handled
                // again.
                Changed = true;
            }
        }

        /// <summary>
        /// Row 2 counterpart of PartPrefix1TextChanged, writing PartPrefixBox2 into slot 9.
        /// </summary>
        void PartPrefix2TextChanged(object sender, EventArgs e)
        {
            if (Changed)
            {
                Changed = false;
                string[] array1 = TxtData.Text.Split(new char[] { ';' });

                if (array1.Length == 16)
                {
                    array1[9] = PartPrefixBox2.Text;
                    FillDataToTeklaFetch(array1);
                }
                else
                    TxtData.Text = OneFieldRecord(9, PartPrefixBox2.Text);
                Changed = true;
            }
        }

        /// <summary>
        /// Writes PartStartNr1 into slot 2; the text is stored as typed, not parsed as a number.
        /// </summary>
        void PartStartNr1TextChanged(object sender, EventArgs e)
        {
            if (Changed)
            {
                Changed = false;
                string[] array1 = TxtData.Text.Split(new char[] { ';' });

                if (array1.Length == 16)
                {
                    array1[2] = PartStartNr1.Text;
                    FillDataToTeklaFetch(array1);
                }
                else
                    TxtData.Text = OneFieldRecord(2, PartStartNr1.Text);
                Changed = true;
            }
        }

        /// <summary>
        /// Writes PartStartNr2 into slot 10, the row 2 part start number.
        /// </summary>
        void PartStartNr2TextChanged(object sender, EventArgs e)
        {
            if (Changed)
            {
                Changed = false;
                string[] array1 = TxtData.Text.Split(new char[] { ';' });

                if (array1.Length == 16)
                {
                    array1[10] = PartStartNr2.Text;
                    FillDataToTeklaFetch(array1);
                }
                else
                    TxtData.Text = OneFieldRecord(10, PartStartNr2.Text);
                Changed = true;
            }
        }

        /// <summary>
        /// Writes ClassBox1 into slot 4.
        /// </summary>
        void ClassNameTextChanged(object sender, EventArgs e)
        {
            if (Changed)
            {
                Changed = false;
                string[] array1 = TxtData.Text.Split(new char[] { ';' });

                if (array1.Length == 16)
                {
                    array1[4] = ClassBox1.Text;
                    FillDataToTeklaFetch(array1);
                }
                else
                    TxtData.Text = OneFieldRecord(4, ClassBox1.Text);
                Changed = true;
            }
        }

        /// <summary>
        /// Writes ClassBox2 into slot 12, four slots after its row 1 counterpart's offset plus
        /// eight.
        /// </summary>
        void ClassName2TextChanged(object sender, EventArgs e)
        {
            if (Changed)
            {
                Changed = false;
                string[] array1 = TxtData.Text.Split(new char[] { ';' });

                if (array1.Length == 16)
                {
                    array1[12] = ClassBox2.Text;
                    FillDataToTeklaFetch(array1);
                }
                else
                    TxtData.Text = OneFieldRecord(12, ClassBox2.Text);
                Changed = true;
            }
        }

        /// <summary>
        /// Writes CommentBox1 into slot 5.
        /// </summary>
        void CommentTextChanged(object sender, EventArgs e)
        {
            if (Changed)
            {
                Changed = false;
                string[] array1 = TxtData.Text.Split(new char[] { ';' });

                if (array1.Length == 16)
                {
                    array1[5] = CommentBox1.Text;
                    FillDataToTeklaFetch(array1);
                }
                else
                    TxtData.Text = OneFieldRecord(5, CommentBox1.Text);
                Changed = true;
            }
        }

        /// <summary>
        /// Writes CommentBox2 into slot 13.
        /// </summary>
        void CommentTextChanged_2(object sender, EventArgs e)
        {
            if (Changed)
            {
                Changed = false;
                string[] array1 = TxtData.Text.Split(new char[] { ';' });

                if (array1.Length == 16)
                {
                    array1[13] = CommentBox2.Text;
                    FillDataToTeklaFetch(array1);
                }
                else
                    TxtData.Text = OneFieldRecord(13, CommentBox2.Text);
                Changed = true;
            }
        }

        /// <summary>
        /// Writes AssambPrefix1 into slot 6, the row 1 assembly prefix.
        /// </summary>
        void TextPrefTextChanged(object sender, EventArgs e)
        {
            if (Changed)
            {
                Changed = false;
                string[] array1 = TxtData.Text.Split(new char[] { ';' });

                if (array1.Length == 16)
                {
                    array1[6] = AssambPrefix1.Text;
                    FillDataToTeklaFetch(array1);
                }
                else
                    TxtData.Text = OneFieldRecord(6, AssambPrefix1.Text);
                Changed = true;
            }
        }

        /// <summary>
        /// Writes AssaStartNr1 into slot 7, the last slot of row 1.
        /// </summary>
        void PrefixNumberTextChanged(object sender, EventArgs e)
        {
            if (Changed)
            {
                Changed = false;
                string[] array1 = TxtData.Text.Split(new char[] { ';' });

                if (array1.Length == 16)
                {
                    array1[7] = AssaStartNr1.Text;
                    FillDataToTeklaFetch(array1);
                }
                else
                    TxtData.Text = OneFieldRecord(7, AssaStartNr1.Text);
                Changed = true;
            }
        }

        /// <summary>
        /// Writes AssambPrefix2 into slot 14.
        /// </summary>
        void TextPrefTextChanged_2(object sender, EventArgs e)
        {
            if (Changed)
            {
                Changed = false;
                string[] array1 = TxtData.Text.Split(new char[] { ';' });

                if (array1.Length == 16)
                {
                    array1[14] = AssambPrefix2.Text;
                    FillDataToTeklaFetch(array1);
                }
                else
                    TxtData.Text = OneFieldRecord(14, AssambPrefix2.Text);
                Changed = true;
            }
        }

        /// <summary>
        /// Writes AssaStartNr2 into slot 15, the last slot, so a new record built here is fifteen
        /// ';' followed by the value.
        /// </summary>
        void PrefixNumberTextChanged_2(object sender, EventArgs e)
        {
            if (Changed)
            {
                Changed = false;
                string[] array1 = TxtData.Text.Split(new char[] { ';' });

                if (array1.Length == 16)
                {
                    array1[15] = AssaStartNr2.Text;
                    FillDataToTeklaFetch(array1);
                }
                else
                    TxtData.Text = OneFieldRecord(15, AssaStartNr2.Text);
                Changed = true;
            }
        }

        /// <summary>
        /// Writes NameBox2 into slot 11.
        /// </summary>
        void NameTextBox2TextChanged(object sender, EventArgs e)
        {

            if (Changed)
            {
                Changed = false;
                string[] array1 = TxtData.Text.Split(new char[] { ';' });

                if (array1.Length == 16)
                {
                    array1[11] = NameBox2.Text;
                    FillDataToTeklaFetch(array1);
                }
                else
                    TxtData.Text = OneFieldRecord(11, NameBox2.Text);
                Changed = true;
            }
        }

        /// <summary>
        /// Writes NameBox1 into slot 3.
        /// </summary>
        void NameTextBoxTextChanged(object sender, EventArgs e)
        {
            if (Changed)
            {
                Changed = false;
                string[] array1 = TxtData.Text.Split(new char[] { ';' });

                if (array1.Length == 16)
                {
                    array1[3] = NameBox1.Text;
                    FillDataToTeklaFetch(array1);
                }
                else
                    TxtData.Text = OneFieldRecord(3, NameBox1.Text);
                Changed = true;
            }
        }

        /// <summary>
        /// Writes MaterialBox1 into slot 0; a new record here is the value followed by fifteen ';',
        /// e.g. "S235;;;;;;;;;;;;;;;".
        /// </summary>
        void MaterialTextBoxTextChanged(object sender, EventArgs e)
        {
            if (Changed)
            {
                Changed = false;
                string[] array1 = TxtData.Text.Split(new char[] { ';' });

                if (array1.Length == 16)
                {
                    array1[0] = MaterialBox1.Text;
                    FillDataToTeklaFetch(array1);
                }
                else
                    TxtData.Text = OneFieldRecord(0, MaterialBox1.Text);
                Changed = true;
            }
        }

        /// <summary>
        /// Writes MaterialBox2 into slot 8, the first slot of row 2.
        /// </summary>
        void MaterialTextBoxTextChanged_2(object sender, EventArgs e)
        {
            if (Changed)
            {
                Changed = false;
                string[] array1 = TxtData.Text.Split(new char[] { ';' });

                if (array1.Length == 16)
                {
                    array1[8] = MaterialBox2.Text;
                    FillDataToTeklaFetch(array1);
                }
                else
                    TxtData.Text = OneFieldRecord(8, MaterialBox2.Text);
                Changed = true;
            }
        }

        /// <summary>
        /// Acts on writes to Data from outside the control; rebuilds made by the box handlers are
        /// skipped because they hold Changed false.
        /// </summary>
        void TxtDataTextChanged(object sender, EventArgs e)
        {
            if (Changed)
            {
                // Cleared before filling, because each box assignment below raises a box handler
                // that would otherwise rebuild TxtData while it is still being read.
                Changed = false;
                string[] array = TxtData.Text.Split(new char[] { ';' });
                FillDataFromTeklaFetch(array);
                Changed = true;
            }
        }
        #endregion
    }
}
