// Stand-in for the host CAD program's API: the host's help; a topic asked for is printed and recorded.
namespace Tekla.Structures.Dialog
{
    using Tekla.Structures.Host;

    public static class HelpViewer
    {
        public static void DisplayHelpTopic(string topic) { HostLog.Write("help", topic); }
    }
}
