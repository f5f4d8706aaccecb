// Stand-in for Microsoft Excel's interop library: the application, holding the open workbooks.
namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public Application()
        {
            Workbooks = new Workbooks();
        }

        public bool Visible { get; set; }
        public bool DisplayAlerts { get; set; }
        public Workbooks Workbooks { get; private set; }

        public object ActiveSheet
        {
            get { return Workbooks.Active == null ? null : Workbooks.Active.Sheets[0]; }
        }

        public void Quit()
        {
            Workbooks.Close();
        }
    }
}
