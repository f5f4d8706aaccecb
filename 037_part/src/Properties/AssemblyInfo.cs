using System.Runtime.CompilerServices;

// PartSequencer, PartReportRow and their types are internal: the tests call them directly.
[assembly: InternalsVisibleTo("037_part.Tests")]
