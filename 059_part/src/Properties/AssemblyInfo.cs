using System.Runtime.CompilerServices;

// SoapClient is internal and called by nothing here: the tests call it directly.
[assembly: InternalsVisibleTo("059_part.Tests")]
