using Xunit;

// The tests share one X display, one SQL Server stand-in and the data-access library's one connection.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
