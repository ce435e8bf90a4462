/*
 * Hosts an ActiveX control in Windows Forms and forwards its StartMonitor, StopMonitor,
 * DeleteLogFile and AboutBox calls. It also turns the control's DevMoniterState callbacks into a
 * .NET event. AxHost calls AttachInterfaces to fill ocx and CreateSink to connect the multicaster
 * that raises that event. Each wrapper method throws InvalidActiveXStateException while ocx is
 * null.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using JalvoTia;

namespace AxJalvoTia;

[DefaultEvent("DevMoniterState")]
[DesignTimeVisible(true)]
[AxHost.ClsidAttribute("{ee76d56e-7b7b-45e3-8dbf-c33ac1ab703a}")]
public class AxBellalioMonitor : AxHost
{
	private _DBellalioMonitor ocx;

	private AxBellalioMonitorEventMulticaster eventMulticaster;

	private ConnectionPointCookie cookie;

	private _DBellalioMonitorEvents_DevMoniterStateEventHandler DevMoniterStateEvent;

	public event _DBellalioMonitorEvents_DevMoniterStateEventHandler DevMoniterState
	{
		// Synchronized locks on this instance, so concurrent add and remove calls cannot lose a
		// handler from the combined delegate.
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			this.DevMoniterStateEvent = (_DBellalioMonitorEvents_DevMoniterStateEventHandler)Delegate.Combine(this.DevMoniterStateEvent, value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			this.DevMoniterStateEvent = (_DBellalioMonitorEvents_DevMoniterStateEventHandler)Delegate.Remove(this.DevMoniterStateEvent, value);
		}
	}

	/// <summary>
	/// The base constructor creates the control from this CLSID, the same one named in the class
	/// attribute.
	/// </summary>
	public AxBellalioMonitor()
		: base("ee76d56e-7b7b-45e3-8dbf-c33ac1ab703a")
	{
		SetAboutBoxDelegate(AboutBox);
	}

	public virtual bool StartMonitor(string szTargetPcIP, string mode)
	{
		if (ocx == null)
		{
			throw new InvalidActiveXStateException("StartMonitor", ActiveXInvokeKind.MethodInvoke);
		}
		return ocx.StartMonitor(szTargetPcIP, mode);
	}

	public virtual bool StopMonitor()
	{
		if (ocx == null)
		{
			throw new InvalidActiveXStateException("StopMonitor", ActiveXInvokeKind.MethodInvoke);
		}
		return ocx.StopMonitor();
	}

	public virtual short DeleteLogFile(short nDayRange)
	{
		if (ocx == null)
		{
			throw new InvalidActiveXStateException("DeleteLogFile", ActiveXInvokeKind.MethodInvoke);
		}
		return ocx.DeleteLogFile(nDayRange);
	}

	public virtual void AboutBox()
	{
		if (ocx == null)
		{
			throw new InvalidActiveXStateException("AboutBox", ActiveXInvokeKind.MethodInvoke);
		}
		ocx.AboutBox();
	}

	protected override void CreateSink()
	{
		try
		{
			eventMulticaster = new AxBellalioMonitorEventMulticaster(this);
			// If this throws, the exception is swallowed and cookie stays unset, so no
			// DevMoniterState events arrive.
			cookie = new ConnectionPointCookie(ocx, eventMulticaster, typeof(_DBellalioMonitorEvents));
		}
		catch (Exception)
		{
		}
	}

	protected override void DetachSink()
	{
		try
		{
			// A cookie left null by a failed CreateSink throws here, and that exception is caught.
			cookie.Disconnect();
		}
		catch (Exception)
		{
		}
	}

	protected override void AttachInterfaces()
	{
		try
		{
			// A failed cast leaves ocx null, so later wrapper calls throw
			// InvalidActiveXStateException.
			ocx = (_DBellalioMonitor)GetOcx();
		}
		catch (Exception)
		{
		}
	}

	internal void RaiseOnDevMoniterState(object sender, _DBellalioMonitorEvents_DevMoniterStateEvent e)
	{
		this.DevMoniterStateEvent?.Invoke(sender, e);
	}
}
