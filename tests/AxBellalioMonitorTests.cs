using System;
using System.Windows.Forms;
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
		new SinkMonitor().ConnectAndDisconnect();
	}
}
