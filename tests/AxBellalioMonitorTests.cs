/*
 * Tests the AxBellalioMonitor wrapper against a BellalioMonitor that Attached hooks in, checking
 * early calls throw, sink setup survives, and calls and events reach through.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using JalvoTia;
using Xunit;

namespace AxJalvoTia.Tests;

public class AxBellalioMonitorTests
{
	private class SinkMonitor : AxBellalioMonitor
	{
		public void ConnectAndDisconnect()
		{
			this.CreateSink();
			this.DetachSink();
		}
	}

	private static AxBellalioMonitor Attached()
	{
		var monitor = new AxBellalioMonitor();
		new BellalioMonitor().Attach(monitor, new AxBellalioMonitorEventMulticaster(monitor));
		return monitor;
	}

	[Fact]
	public void MembersThrowNamingThemselvesBeforeTheControlIsAttached()
	{
		var monitor = new AxBellalioMonitor();
		var calls = new (string Name, Action Call)[]
		{
			("StartMonitor", () => monitor.StartMonitor("127.0.0.1", "")),
			("StopMonitor", () => monitor.StopMonitor()),
			("DeleteLogFile", () => monitor.DeleteLogFile(0)),
			("AboutBox", () => monitor.AboutBox()),
		};
		foreach (var (name, call) in calls)
		{
			var e = Assert.Throws<AxHost.InvalidActiveXStateException>(call);
			Assert.Contains(name, e.ToString());
		}
	}

	[Fact]
	public void SinkSwallowsTheConnectionPointsFailure()
	{
		// Passes as long as neither call throws with no control attached.
		new SinkMonitor().ConnectAndDisconnect();
	}

	[Fact]
	public void StartAndStopReturnTheControlsAnswersAndRaiseItsStates()
	{
		var monitor = Attached();
		var heard = new List<short>();
		_DBellalioMonitorEvents_DevMoniterStateEventHandler handler = (sender, e) =>
		{
			Assert.Same(monitor, sender);
			heard.Add(e.iState);
		};
		monitor.DevMoniterState += handler;
		// An empty string fails IPAddress.TryParse, so no state changes and no event fires.
		Assert.False(monitor.StartMonitor("", ""));
		Assert.True(monitor.StartMonitor("127.0.0.1", ""));
		Assert.True(monitor.StopMonitor());
		monitor.DevMoniterState -= handler;
		// The handler is already removed, so this start's state 1 goes unheard.
		Assert.True(monitor.StartMonitor("127.0.0.1", ""));
		Assert.Equal(new short[] { 1, 0 }, heard);
	}

	[Fact]
	public void DeleteLogFileHandsTheDayRangeThrough()
	{
		var monitor = Attached();
		monitor.StartMonitor("127.0.0.1", "");
		monitor.StopMonitor();
		// Range 1 puts the cutoff a day back, keeping the start and stop entries; range 0 puts it
		// at now and removes both.
		Assert.Equal(0, monitor.DeleteLogFile(1));
		Assert.Equal(2, monitor.DeleteLogFile(0));
	}

	[Fact]
	public void ShowAboutBoxReachesTheControl()
	{
		var monitor = Attached();
		var output = new StringWriter();
		// Console output is redirected so the printed text can be checked, and restored in finally
		// even if the call throws.
		TextWriter console = Console.Out;
		Console.SetOut(output);
		try
		{
			monitor.ShowAboutBox();
		}
		finally
		{
			Console.SetOut(console);
		}
		Assert.Contains("BellalioMonitor stand-in", output.ToString());
	}
}
