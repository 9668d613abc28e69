// The tests reach the internal number tree and security handler state.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("DalveRio.Tests")]
