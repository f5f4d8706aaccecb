using System.Runtime.CompilerServices;

// PartModifier, PlateBeamConverter and their types are internal: the tests call them directly.
[assembly: InternalsVisibleTo("028_pelnovel.Tests")]
