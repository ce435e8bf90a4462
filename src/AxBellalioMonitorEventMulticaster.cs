/*
 * Receives DevMoniterState callbacks from the control's connection point and passes each state
 * code, wrapped in an argument object, to the owning wrapper's event.
 */
using System.Runtime.InteropServices;
using JalvoTia;

namespace AxJalvoTia;

[ClassInterface(ClassInterfaceType.None)]
public class AxBellalioMonitorEventMulticaster : _DBellalioMonitorEvents
{
	private AxBellalioMonitor parent;

	public AxBellalioMonitorEventMulticaster(AxBellalioMonitor parent)
	{
		this.parent = parent;
	}

	public virtual void DevMoniterState(short iState)
	{
		parent.RaiseOnDevMoniterState(parent, new _DBellalioMonitorEvents_DevMoniterStateEvent(iState));
	}
}
