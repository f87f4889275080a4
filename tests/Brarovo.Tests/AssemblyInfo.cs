using Xunit;

// The parts keep process-wide state (ViewState, the print agent, telemetry providers), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
