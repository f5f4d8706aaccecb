using System.Runtime.CompilerServices;

// MoldSymbolDefiner and its settings stay internal: the tests reach them.
[assembly: InternalsVisibleTo("011_part.Tests")]
