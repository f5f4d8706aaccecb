using System.Runtime.CompilerServices;

// Written for this build: the exporter's pieces are internal (its dialog, in this assembly, is missing); the tests call them.
[assembly: InternalsVisibleTo("054_Properties.Tests")]
