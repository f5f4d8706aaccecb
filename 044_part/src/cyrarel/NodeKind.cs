using System;

namespace cyrarel
{
    /// <summary>
    /// The kinds of child a node links to: the keys of ExportNode.Links. PartNode and UserProperty also write their
    /// export rows to the ExportLog table of their kind.
    /// </summary>
    static class NodeKind
    {
        public const String Part = "Part";

        public const String Assembly = "Assembly";

        public const String UserData = "UserData";
    }
}
