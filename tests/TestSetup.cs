// The engine stand-in, GameDB and the client's singletons are static: tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
