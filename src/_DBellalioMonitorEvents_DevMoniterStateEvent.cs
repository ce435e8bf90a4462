/*
 * Holds the state code from one DevMoniterState callback for subscribers.
 */
namespace AxJalvoTia;

public class _DBellalioMonitorEvents_DevMoniterStateEvent
{
	public short iState;

	public _DBellalioMonitorEvents_DevMoniterStateEvent(short iState)
	{
		this.iState = iState;
	}
}
