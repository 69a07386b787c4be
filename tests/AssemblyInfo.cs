using Xunit;

// The tests share the process-wide plugin list and configuration of metalib, and WinForms state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
