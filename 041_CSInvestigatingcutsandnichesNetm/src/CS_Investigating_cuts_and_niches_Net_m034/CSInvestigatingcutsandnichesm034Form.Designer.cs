namespace CS_Investigating_cuts_and_niches_Net_m034
{
  using System.Windows.Forms;
  using Tekla.Structures.Dialog;
  using Tekla.Structures.Dialog.UIControls;

  partial class CSInvestigatingcutsandnichesm034Form
  {
    private System.ComponentModel.IContainer components = null;
    private TabControl tabControl1;
    private OkApplyModifyGetOnOffCancel okApplyModifyGetOnOffCancel1;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null)) components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.structuresExtender = new StructuresExtender(this.components);
      this.tabControl1 = new TabControl { Dock = DockStyle.Fill };
      this.okApplyModifyGetOnOffCancel1 = new OkApplyModifyGetOnOffCancel { Dock = DockStyle.Bottom, Height = 40 };
      this.okApplyModifyGetOnOffCancel1.OkClicked += this.okApplyModifyGetOnOffCancel1_OkClicked;
      this.okApplyModifyGetOnOffCancel1.ApplyClicked += this.okApplyModifyGetOnOffCancel1_ApplyClicked;
      this.okApplyModifyGetOnOffCancel1.ModifyClicked += this.okApplyModifyGetOnOffCancel1_ModifyClicked;
      this.okApplyModifyGetOnOffCancel1.GetClicked += this.okApplyModifyGetOnOffCancel1_GetClicked;
      this.okApplyModifyGetOnOffCancel1.OnOffClicked += this.okApplyModifyGetOnOffCancel1_OnOffClicked;
      this.okApplyModifyGetOnOffCancel1.CancelClicked += this.okApplyModifyGetOnOffCancel1_CancelClicked;
      this.AddPage("Cuts", "cName:String", "cClass:String", "cProfile:String", "cMaterial:String", "ChamferLength:Distance",
        "cPrefix:String", "cStartNumber:Integer", "cAPrefix:String", "cAStartNumber:Integer", "cComment:String", "CFilter:Filter");
      this.AddPage("Niches", "nName:String", "nClass:String", "nProfile:String", "nMaterial:String", "NotchLength:Distance",
        "nPrefix:String", "nStartNumber:Integer", "nAPrefix:String", "nAStartNumber:Integer", "nComment:String", "NFilter:Filter");
      this.AddPage("Gaps", "NarName:String", "NarClass:String", "NarProfile:String", "NarMaterial:String", "NarLength:Distance",
        "NarPrefix:String", "NarStartNum:Integer", "NarAPrefix:String", "NarAStartNum:Integer", "NarComment:String", "NarFilter:Filter");
      this.AddPage("Attributes", "PartAdd:Integer", "IdUDA:String", "HeightUDA:String", "WidthUDA:String", "LengthUDA:String",
        "ChamfDimens:Integer", "UDA1Name:String", "UDA1Type:Integer", "UDA1Value:String", "UDA1Part:Integer", "UDA2Name:String", "UDA2Type:Integer", "UDA2Value:String", "UDA2Part:Integer", "UDA3Name:String", "UDA3Type:Integer", "UDA3Value:String", "UDA3Part:Integer", "UDA4Name:String", "UDA4Type:Integer", "UDA4Value:String", "UDA4Part:Integer", "UDA5Name:String", "UDA5Type:Integer", "UDA5Value:String", "UDA5Part:Integer", "UDA6Name:String", "UDA6Type:Integer", "UDA6Value:String", "UDA6Part:Integer", "UDA7Name:String", "UDA7Type:Integer", "UDA7Value:String", "UDA7Part:Integer", "UDA8Name:String", "UDA8Type:Integer", "UDA8Value:String", "UDA8Part:Integer", "UDA9Name:String", "UDA9Type:Integer", "UDA9Value:String", "UDA9Part:Integer", "UDA10Name:String", "UDA10Type:Integer", "UDA10Value:String", "UDA10Part:Integer", "UDA11Name:String", "UDA11Type:Integer", "UDA11Value:String", "UDA11Part:Integer", "UDA12Name:String", "UDA12Type:Integer", "UDA12Value:String", "UDA12Part:Integer", "UDA13Name:String", "UDA13Type:Integer", "UDA13Value:String", "UDA13Part:Integer", "UDA14Name:String", "UDA14Type:Integer", "UDA14Value:String", "UDA14Part:Integer", "UDA15Name:String", "UDA15Type:Integer", "UDA15Value:String", "UDA15Part:Integer");
      this.Controls.Add(this.tabControl1);
      this.Controls.Add(this.okApplyModifyGetOnOffCancel1);
      this.ClientSize = new System.Drawing.Size(520, 640);
      this.Name = "CSInvestigatingcutsandnichesm034Form";
      this.Text = "CS_Investigating_cuts_and_niches_Net_m034";
    }

    /// <summary>
    /// A tab with one label and one bound box per "attribute:type"; a "Filter" attribute is a text box with the known
    /// selection filters to choose from.
    /// </summary>
    private void AddPage(string title, params string[] fields)
    {
      var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = fields.Length + 1, AutoScroll = true };
      foreach (var field in fields)
      {
        table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
        string[] f = field.Split(':');
        Control box;
        if (f[1] == "Filter")
        {
          var combo = new ComboBox { Name = f[0], Width = 200, DropDownStyle = ComboBoxStyle.DropDown };
          combo.Items.AddRange(filters.ToArray());
          box = combo;
          f[1] = "String";
        }
        else
          box = new TextBox { Name = f[0], Width = 200 };
        this.structuresExtender.SetAttributeName(box, f[0]);
        this.structuresExtender.SetAttributeTypeName(box, f[1]);
        this.structuresExtender.SetBindPropertyName(box, "Text");
        table.Controls.Add(new Label { Text = f[0], AutoSize = true, Anchor = AnchorStyles.Left });
        table.Controls.Add(box);
      }
      table.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
      var page = new TabPage(title);
      page.Controls.Add(table);
      this.tabControl1.TabPages.Add(page);
    }
  }
}
