// Shared by the tests: every test starts from an empty engine and a fresh data folder; they run one at a time.
using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class EngineTest
{
	protected EngineTest() { Host.Reset(); }

	/// <summary>A script's exception is logged, not thrown, as in Unity: none may have come.</summary>
	protected static void NoExceptions() { Assert.DoesNotContain(Host.Log, l => l.StartsWith("Exception:")); }
}
