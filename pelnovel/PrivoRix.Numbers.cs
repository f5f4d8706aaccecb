namespace pelnovel
{
    public partial class PrivoRix
    {
        /// <summary>Texts keyed by number are looked up under the number's text.</summary>
        public string GetText(int text)
        {
            return GetText(text.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }
    }
}
