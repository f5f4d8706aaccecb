using System.Runtime.CompilerServices;

// Written for this build: CutAngleExporter is internal (its window, in this assembly, is missing); the tests call it.
[assembly: InternalsVisibleTo("053_CSSawAndBevelAnglesToUDA.Tests")]
