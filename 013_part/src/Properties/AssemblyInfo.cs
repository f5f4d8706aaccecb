using System.Runtime.CompilerServices;

// ContourPlateBuilder and its types are internal: the tests call them directly.
[assembly: InternalsVisibleTo("013_part.Tests")]
