/// <summary>
/// Attribute that attaches a fixed text label to a member, read through Label.
/// </summary>
internal class LabelAttribute : System.Attribute {

    private string label;

    public LabelAttribute (string value) {
      this.label = value;
    }

    public string Label {
      get { return label; }
    }
}
