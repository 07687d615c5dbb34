using System.Runtime.CompilerServices;

// The cloud-clipboard program, the tests and the example call the internal API classes.
[assembly: InternalsVisibleTo("CloudClipboard")]
[assembly: InternalsVisibleTo("Suite.Tests")]
[assembly: InternalsVisibleTo("CloudClipboardExample")]
