using System.Runtime.CompilerServices;

// ModelPartsController is internal: the tests call it directly.
[assembly: InternalsVisibleTo("051_CSModelCommunicationTool.Tests")]
