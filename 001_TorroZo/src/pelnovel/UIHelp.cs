namespace pelnovel
{
  using System;
  using System.IO;
  using System.Windows.Forms;
  using Tekla.Structures;
  using Tekla.Structures.Dialog.UIControls;

  /// <summary>
  /// Help Class
  /// </summary>
  public partial class UIHelp
  {
    private Form form;

    private HelpProvider helpProvider;

    private SaveLoad DialogSaveLoad;

    private string keyword = "NA";

    private string filename = "index.htm";

    public UIHelp(Form form, HelpProvider helpProvider, string number)
      : this(form, helpProvider, null, number)
    {
    }

    /// <summary>
    /// Looks for the help file in three places in turn: the user folder option, then XSDATADIR,
    /// then the template folder under XSLIB. The first existing path wins.
    /// </summary>
    private void UIHelp_HelpRequested(object sender, EventArgs e)
    {
      string teklaResourcePath = "";
      // first try to set path to userdefined folder
      var tempString = ";UDA_FOLDER";
      Misc.GetTeklaAdvancedOption(tempString, ref teklaResourcePath);
      string path = Path.Combine(teklaResourcePath, filename);

      // if file is not in user defined folder locate it where TS is installed
      if (!File.Exists(path))
      {
        Misc.GetTeklaAdvancedOption("XSDATADIR", ref teklaResourcePath);
        path = Path.Combine(teklaResourcePath, filename);
      }

      // if file is nowhere to be found take it from lib
      if (!File.Exists(path))
      {
        Misc.GetTeklaAdvancedOption("XSLIB", ref teklaResourcePath);
        path = Path.Combine(teklaResourcePath, @"projects\Template");
        path = Path.Combine(path, filename);
      }

      // If no location has the file, the help provider and dialog stay unchanged.
      if (File.Exists(path))
      {
        this.helpProvider.HelpNamespace = path;
        this.helpProvider.SetHelpNavigator(this.form, HelpNavigator.Topic);
        this.helpProvider.SetHelpKeyword(this.form, keyword);

        // DialogSaveLoad may be null when the form has no save/load control, so it is only updated
        // when present.
        if (this.DialogSaveLoad != null)
        {
          this.DialogSaveLoad.HelpUrl = path;
          this.DialogSaveLoad.HelpKeyword = this.helpProvider.GetHelpKeyword(this.form);
        }
      }
    }
  }
}
