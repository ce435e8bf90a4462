/*
 * Attaches a BellalioMonitor to its wrapper, prints state events, starts and stops monitoring the
 * first argument's address, clears the log and calls the about box.
 */
using System;
using AxJalvoTia;
using JalvoTia;

var monitor = new AxBellalioMonitor();
monitor.DevMoniterState += (sender, e) => Console.WriteLine($"state {e.iState}");
new BellalioMonitor().Attach(monitor, new AxBellalioMonitorEventMulticaster(monitor));
Console.WriteLine($"StartMonitor {monitor.StartMonitor(args.Length > 0 ? args[0] : "127.0.0.1", "")}");
Console.WriteLine($"StopMonitor {monitor.StopMonitor()}");
Console.WriteLine($"DeleteLogFile {monitor.DeleteLogFile(0)}");
monitor.ShowAboutBox();
