using System;
using _VampPlugin.Vamp;

/// <summary>
/// Does a Vamp host's part before it feeds audio: loads the module, so that its start runs, and reads
/// what the bar and beat tracker tells. The module's shutdown runs at exit.
/// </summary>
internal static unsafe class Program
{
  private static void Main()
  {
    BarBeatTracker tracker;
    Console.WriteLine($"API version: {Module1.so((PluginBase*)&tracker)}");
    Console.WriteLine($"plugin version: {Module1.tr(&tracker)}");
    Console.WriteLine($"input domain: {Module1.tg(&tracker)}");
    Console.WriteLine($"preferred block size: {Module1.sy((Plugin*)&tracker)}");
    Console.WriteLine($"preferred step size: {Module1.sz((Plugin*)&tracker)}");
    Console.WriteLine($"channels: {Module1.ta((Plugin*)&tracker)} to {Module1.tb((Plugin*)&tracker)}");
    RealTime time;
    Module1.ro(&time, 1.25);
    Console.WriteLine($"1.25 s: {time.sec} s {time.nsec} ns");
    Module1.rp(&time, -1500);
    Console.WriteLine($"-1500 ms: {time.sec} s {time.nsec} ns");
  }
}
