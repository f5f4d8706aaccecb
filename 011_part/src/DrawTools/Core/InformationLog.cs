using System.Collections.Generic;

namespace DrawTools.Core
{
    /// <summary>What a log item tells besides its text.</summary>
    public enum LogItemInformationType
    {
        NOTHING
    }

    /// <summary>One line of a definer's information log.</summary>
    public class LogItem
    {
        public LogItem(string kind, string text, LogItemInformationType informationType)
        {
            Kind = kind;
            Text = text;
            InformationType = informationType;
        }

        /// <summary>"Error", "Warning" or "Exception".</summary>
        public string Kind { get; private set; }
        public string Text { get; private set; }
        public LogItemInformationType InformationType { get; private set; }
    }

    /// <summary>The errors, warnings and exceptions a definer met, in order.</summary>
    public class InformationLog
    {
        private readonly List<LogItem> items = new List<LogItem>();

        public IList<LogItem> Items
        {
            get { return items; }
        }

        public void AddError(string text, LogItemInformationType informationType)
        {
            items.Add(new LogItem("Error", text, informationType));
        }

        public void AddWarning(string text, LogItemInformationType informationType)
        {
            items.Add(new LogItem("Warning", text, informationType));
        }

        public void AddException(string text, LogItemInformationType informationType)
        {
            items.Add(new LogItem("Exception", text, informationType));
        }
    }
}
