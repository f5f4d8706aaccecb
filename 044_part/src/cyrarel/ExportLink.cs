using System;

namespace cyrarel
{
    /// <summary>
    /// A relation from a parent node to a child of one kind. LinkId is the relation's record in the export (empty
    /// while it has none).
    /// </summary>
    class ExportLink
    {
        private ExportNode child;

        private ExportNode parent;

        private String kind;

        private String linkId;

        public ExportLink(ExportNode child_p, ExportNode parent_p, String kind_p) : this(child_p, parent_p, kind_p, String.Empty)
        {
        }

        public ExportLink(ExportNode child_p, ExportNode parent_p, String kind_p, String link_id_p)
        {
            this.child = child_p;

            this.parent = parent_p;

            this.kind = kind_p;

            this.linkId = link_id_p ?? String.Empty;
        }

        public String LinkId
        {
            get { return this.linkId; }
        }

        /// <summary>
        /// Removes the relation's record; a link without one has nothing to remove. The link id is cleared, so a
        /// second call removes nothing.
        /// </summary>
        public bool Remove(ExportContext context_p)
        {
            if (this.linkId == String.Empty) return true;

            bool result = context_p.RemoveObject(this.linkId);

            this.linkId = String.Empty;

            return result;
        }
    }
}
