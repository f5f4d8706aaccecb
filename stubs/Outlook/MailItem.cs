// Stand-in for Outlook's interop library: a mail item.
namespace Microsoft.Office.Interop.Outlook
{
    public interface _MailItem
    {
        string Subject { get; set; }
        string To { get; set; }
        string Body { get; set; }
        OlImportance Importance { get; set; }
        void Display(object Modal);
    }

    public interface MailItem : _MailItem
    {
    }
}
