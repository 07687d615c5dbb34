using System.Runtime.CompilerServices;

// The tests drive the internal channel registry, event log and utility.
[assembly: InternalsVisibleTo("Suite.Tests")]
