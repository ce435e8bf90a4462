/*
 * Handler signature for DevMoniterState; the multicaster passes the wrapper control as sender.
 */
namespace AxJalvoTia;

public delegate void _DBellalioMonitorEvents_DevMoniterStateEventHandler(object sender, _DBellalioMonitorEvents_DevMoniterStateEvent e);
