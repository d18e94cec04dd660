using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("LeakBuster2.Tests")]
