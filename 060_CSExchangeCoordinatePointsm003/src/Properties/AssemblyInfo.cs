using System.Runtime.CompilerServices;

// Fnv1aHasher is internal: the tests call it directly.
[assembly: InternalsVisibleTo("060_CSExchangeCoordinatePointsm003.Tests")]
