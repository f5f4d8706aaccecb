using System.Drawing;

namespace ZendaTix
{
    /// <summary>
    /// Defines a custom listbox item.
    /// </summary>
    public class clsListBoxItem
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="message">The message of the item.</param>
        /// <param name="color">The ForeColor of the item.</param>
        public clsListBoxItem(string message, Color color)
        {
            // The colour and text are kept as given, with no check; a null message is stored as
            // null.
            ItemColor = color;
            Message = message;
        }

        /// <summary>
        /// Color of the item.
        /// </summary>
        public Color ItemColor { get; set; }
  
        /// <summary>
        /// The message of the item.
        /// </summary>
        public string Message { get; set; }
    }
}
