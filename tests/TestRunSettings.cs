using Xunit;

// The program keeps its session (logged-in user, loaded databases, main window) in static state,
// so test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
