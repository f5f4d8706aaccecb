// Stand-in for the host CAD program's API: the content of a mark or a dimension value (text elements in a container).
namespace Tekla.Structures.Drawing
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;

    public abstract class ElementBase
    {
        internal abstract string Content { get; }
    }

    public class TextElement : ElementBase
    {
        public string Value { get; set; }
        public FontAttributes Font { get; set; }

        public TextElement(string value) : this(value, new FontAttributes()) { }
        public TextElement(string value, FontAttributes font) { Value = value ?? ""; Font = font ?? new FontAttributes(); }

        internal override string Content { get { return Value; } }
    }

    /// <summary>Elements in order; kept in a record as their texts joined by `|`.</summary>
    public class ContainerElement : ElementBase, IEnumerable, IDrawingText
    {
        readonly List<ElementBase> elements = new List<ElementBase>();

        public ContainerElement() { }

        public int Count { get { return elements.Count; } }

        public void Add(ElementBase element) { elements.Add(element); }

        public void Clear() { elements.Clear(); }

        public IEnumerator GetEnumerator() { return elements.GetEnumerator(); }

        internal override string Content { get { return string.Concat(elements.Select(e => e.Content)); } }

        /// <summary>Each element's text as `["text"]`, in order.</summary>
        public string GetUnformattedString() { return string.Concat(elements.Select(e => "[\"" + e.Content + "\"]")); }

        public string ToText() { return string.Join("|", elements.Select(e => e.Content)); }

        internal static ContainerElement FromText(string s)
        {
            var c = new ContainerElement();
            foreach (var t in s.Split('|')) c.Add(new TextElement(t));
            return c;
        }
    }
}
