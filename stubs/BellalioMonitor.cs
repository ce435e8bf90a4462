// Stand-in for the BellalioMonitor ActiveX control, a device that monitors a target PC: there is no
// COM here and Mono's AxHost creates no control, so Attach does the host's part instead.
using System;
using System.Collections.Generic;
using System.Net;
using System.Reflection;
using System.Windows.Forms;

namespace JalvoTia;

public class BellalioMonitor : _DBellalioMonitor
{
	private readonly List<DateTime> log = new List<DateTime>();

	private _DBellalioMonitorEvents sink;

	private bool monitoring;

	/// <summary>
	/// Puts this control where GetOcx reads and calls the wrapper's AttachInterfaces, as
	/// AxHost.CreateHandle does on Windows; sink then hears DevMoniterState, as through the
	/// connection point.
	/// </summary>
	public void Attach(AxHost host, _DBellalioMonitorEvents sink)
	{
		const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
		typeof(AxHost).GetField("instance", flags).SetValue(host, this);
		host.GetType().GetMethod("AttachInterfaces", flags).Invoke(host, null);
		this.sink = sink;
	}

	public bool StartMonitor(string szTargetPcIP, string mode)
	{
		if (this.monitoring || !IPAddress.TryParse(szTargetPcIP, out _))
		{
			return false;
		}
		return this.SetState(true);
	}

	public bool StopMonitor()
	{
		return this.monitoring && this.SetState(false);
	}

	public short DeleteLogFile(short nDayRange)
	{
		DateTime before = DateTime.Now.AddDays(-nDayRange);
		return (short)this.log.RemoveAll(time => time <= before);
	}

	public void AboutBox()
	{
		Console.WriteLine("BellalioMonitor stand-in (stubs/), no ActiveX control behind it");
	}

	private bool SetState(bool monitoring)
	{
		this.monitoring = monitoring;
		this.log.Add(DateTime.Now);
		this.sink?.DevMoniterState((short)(monitoring ? 1 : 0));
		return true;
	}
}
