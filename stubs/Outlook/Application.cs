// Stand-in for Outlook's interop library: the application object (created through COM by its class id).
namespace Microsoft.Office.Interop.Outlook
{
    public interface Application
    {
        object CreateItem(OlItemType ItemType);
    }
}
