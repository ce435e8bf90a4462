// Stand-in for the BellalioMonitor ActiveX control's interop types (its type library can't be had
// here): just the members that AxJalvoTia calls.
namespace JalvoTia;

public interface _DBellalioMonitor
{
	bool StartMonitor(string szTargetPcIP, string mode);

	bool StopMonitor();

	short DeleteLogFile(short nDayRange);

	void AboutBox();
}

public interface _DBellalioMonitorEvents
{
	void DevMoniterState(short iState);
}
