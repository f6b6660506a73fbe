using Xunit;

// The engine stand-in's frame loop and the framework's schedulers are process-wide, as the engine's
// are, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
