/*
 * Checks the order in which a Thread subclass runs its stage hooks and its Process steps: every
 * override appends its name to a shared log, and the test compares the joined log with the
 * expected text. The first test runs the same Run object twice, and the second run logs no Init,
 * so Init is expected only on the first ExecuteWait. The abort test expects AfterAbort in place of
 * AfterNormalEnd, CleanUp still at the end, and the abort message thrown to the caller of
 * ExecuteWait.
 */
using System;
using System.Collections.Generic;
using Jalvarix.Lanvotor.KanCore;
using Xunit;

public class FrameTests
{
	/// <summary>
	/// The stage hooks that come before the steps call their base so the framework keeps its own
	/// behaviour; the three end hooks only log.
	/// </summary>
	class Run : Thread
	{
		public List<string> Log = new List<string>();
		protected override void Init() { Log.Add("Init"); base.Init(); }
		protected override void Create() { Log.Add("Create"); base.Create(); }
		protected override void Prepare() { Log.Add("Prepare"); base.Prepare(); }
		protected override void BeforeBegin() { Log.Add("BeforeBegin"); base.BeforeBegin(); }
		protected override void AfterNormalEnd() { Log.Add("AfterNormalEnd"); }
		protected override void AfterAbort() { Log.Add("AfterAbort"); }
		protected override void CleanUp() { Log.Add("CleanUp"); }
	}

	class Work : Process
	{
		Run run; string name;
		public Action Body;
		public Work(Run run, string name) : base(run) { this.run = run; this.name = name; }
		public override void Action() { run.Log.Add(name); if (Body != null) Body(); AddStep(); }
	}

	[Fact]
	public void RunOrderAndHelpers()
	{
		Run run = new Run();
		Work main = new Work(run, "main");
		Work helper = new Work(run, "helper") { IsMain = false };
		Work released = new Work(run, "released");
		Work executed = new Work(run, "executed");
		// In the first run the log holds main and the step it executes but neither released, whose
		// steps were all set, nor helper, which is not a main step.
		main.Body = () => { executed.Execute(); released.SetAllSteps(); };
		run.ExecuteWait();
		Assert.Equal("Init Create Prepare BeforeBegin main executed AfterNormalEnd CleanUp", string.Join(" ", run.Log));

		run.Log.Clear();
		// In the second run helper runs because main executes it, and released and executed follow
		// in the order they were created.
		main.Body = () => helper.Execute();
		run.ExecuteWait();
		Assert.Equal("Create Prepare BeforeBegin main helper released executed AfterNormalEnd CleanUp", string.Join(" ", run.Log));
	}

	[Fact]
	public void AbortEndsTheRunAndReachesTheCaller()
	{
		Run run = new Run();
		Work first = new Work(run, "first");
		new Work(run, "second");
		// After first aborts, second is expected never to run, and ExecuteWait rethrows an
		// exception with the abort text.
		first.Body = () => first.Abort("konec");
		Exception error = Assert.ThrowsAny<Exception>(() => run.ExecuteWait());
		Assert.Equal("konec", error.Message);
		Assert.Equal("Init Create Prepare BeforeBegin first AfterAbort CleanUp", string.Join(" ", run.Log));
	}
}
