using Xunit;

// The jobs share process-wide state (Mono's file registry, DalveRioPath, environment
// variables, the stand-in servers' ports), so test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
