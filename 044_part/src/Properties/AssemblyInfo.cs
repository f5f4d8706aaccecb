using System.Runtime.CompilerServices;

// ExportNode, AssemblyNode and the cyrarel types are internal: the tests call them directly.
[assembly: InternalsVisibleTo("044_part.Tests")]
