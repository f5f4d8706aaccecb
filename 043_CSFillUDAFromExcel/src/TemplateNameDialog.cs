/*
 * A modal dialog takes an attribute name and shows its data type, and it enables OK only when a
 * type is known. Each edit of the name box looks the type up in the model's attribute files
 * through UserFileReader. When those files don't define the name, it asks the ParserInp instance.
 * The result is kept for GetDataType, and the typed name is copied for GetTemplateName only when
 * OK is clicked. When objectType is 2, the type label is hidden and OK stays enabled whatever is
 * typed.
 */
namespace CS_Fill_UDA_From_Excel
{
    using System;

    using System.Windows.Forms;

    using pelnovel;
    using Tekla.Structures.Model;
    using Tekla.Structures.Datatype;

    public partial class TemplateNameDialog : Form
    {
        #region Methods
        /// <summary>
        /// privoRix is used at once, so it must not be null. parserInp is consulted only for names
        /// that the attribute files don't define.
        /// </summary>
        public TemplateNameDialog(PrivoRix privoRix, string name, int objectType, ParserInp parserInp)
        {
            this.InitializeComponent();
            this.privoRix = privoRix;
            this.privoRix.Localize(this);
            this.objectType = objectType;
            // Set before the preset name: setting the box's text raises TextChanged, which updates
            // the label and OK button and falls back on the parser for a name not in the files.
            this.parserInp = parserInp;
            this.templateNameTextbox.Text = name;
            // This reads the attribute files again for the preset name and replaces the type that
            // the TextChanged run above set with the files' result alone.
            this.dataType = UserFileReader.ContentAttributesReader.GetTargetType(this.templateNameTextbox.Text);
        }

        /// <summary>
        /// Returns null unless OK was clicked, because only the OK handler sets the field.
        /// </summary>
        public string GetTemplateName()
        {
            return this.templateName;
        }

        public UserFileReader.TargetTypes GetDataType()
        {
            return this.dataType;
        }

        /// <summary>
        /// Setting DialogResult on a modal form closes it, and the name is copied first so it is
        /// ready when ShowDialog returns.
        /// </summary>
        void DialogTreategnameOkButtonClick(object sender, EventArgs e)
        {
            this.templateName = this.templateNameTextbox.Text;
            this.DialogResult = DialogResult.OK;
        }

        void DialogTreategnameCancelButtonClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// This runs on every edit and rereads the attribute files from disk each time. A DATE
        /// result from the files keeps its enum value but is labelled Integer.
        /// </summary>
        void DialogTreategnameTextBoxTextChanged(object sender, EventArgs e)
        {
            this.dataType = UserFileReader.ContentAttributesReader.GetTargetType(this.templateNameTextbox.Text);
            switch (this.dataType)
            {
                case UserFileReader.TargetTypes.STRING:
                    this.dataTypeLable.Text = "String";
                    this.okButton.Enabled = true;
                    return;
                case UserFileReader.TargetTypes.INTEGER:
                case UserFileReader.TargetTypes.DATE:
                    this.dataTypeLable.Text = "Integer";
                    this.okButton.Enabled = true;
                    return;
                case UserFileReader.TargetTypes.DOUBLE:
                    this.dataTypeLable.Text = "Float";
                    this.okButton.Enabled = true;
                    return;
                // A name missing from the files falls back to the parser. Its DATE, OPTION and
                // INTEGER all become INTEGER, and FLOAT becomes DOUBLE.
                case UserFileReader.TargetTypes.NOT_EXIST:
                    ParserInp.TargetTypes targetType;
                    if (this.parserInp.GetUdaType(this.templateNameTextbox.Text, out targetType))
                    {
                        switch (targetType)
                        {
                            case ParserInp.TargetTypes.STRING:
                                this.dataType = UserFileReader.TargetTypes.STRING;
                                this.dataTypeLable.Text = "String";
                                this.okButton.Enabled = true;
                                return;
                            case ParserInp.TargetTypes.DATE:
                            case ParserInp.TargetTypes.OPTION:
                            case ParserInp.TargetTypes.INTEGER:
                                this.dataType = UserFileReader.TargetTypes.INTEGER;
                                this.dataTypeLable.Text = "Integer";
                                this.okButton.Enabled = true;
                                return;
                            case ParserInp.TargetTypes.FLOAT:
                                this.dataType = UserFileReader.TargetTypes.DOUBLE;
                                this.dataTypeLable.Text = "Float";
                                this.okButton.Enabled = true;
                                return;
                            default:
                                this.dataTypeLable.Text = this.privoRix.GetText("enteredText");
                                // For objectType 2, OK is left as it was rather than disabled, in
                                // line with the Load handler, which keeps it enabled.
                                if (this.objectType != 2)
                                {
                                    this.okButton.Enabled = false;
                                }
                                return;
                        }
                    }
                    else
                    {
                        this.dataTypeLable.Text = this.privoRix.GetText("enteredText");
                        if (this.objectType != 2)
                        {
                            this.okButton.Enabled = false;
                        }
                    }
                    return;
                default:
                    return;
            }
        }

        /// <summary>
        /// Load runs after the constructor, so this overrides the label and OK state that the
        /// constructor's TextChanged run left.
        /// </summary>
        void DialogTreategnameLoad(object sender, EventArgs e)
        {
            if (this.objectType == 2)
            {
                this.dataTypeLable.Visible = false;
                this.okButton.Enabled = true;
            }
        }
        #endregion

        #region Variables
        /// <summary>
        /// Null until OK is clicked.
        /// </summary>
        string templateName;

        PrivoRix privoRix;

        UserFileReader.TargetTypes dataType;

        /// <summary>
        /// Code 2 turns off type checking: the label is hidden and OK is never disabled.
        /// </summary>
        int objectType;

        ParserInp parserInp;
        #endregion
    }
}
