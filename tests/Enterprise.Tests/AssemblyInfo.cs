// Mono can crash when several test threads load, at once, types whose references (WPF) it can't
// resolve; the tests therefore run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
