using Xunit;

// The till's controls set Control.CheckForIllegalCrossThreadCalls for the whole process, so tests
// that build controls run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
