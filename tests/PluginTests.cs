/*
 * Checks what the plugin's functions report to a host reading a BarBeatTracker, how seconds and
 * milliseconds become a RealTime, that a DownBeat keeps its beats per bar, and the maths helpers,
 * each on worked values.
 */
using _VampPlugin.Vamp;
using Xunit;

public unsafe class PluginTests
{
  [Fact]
  public void HostReadsThePluginFacts()
  {
    BarBeatTracker tracker;
    Assert.Equal(2u, Module1.so((PluginBase*)&tracker));
    Assert.Equal(2, Module1.tr(&tracker));
    Assert.Equal(Plugin.InputDomain.TimeDomain, Module1.tg(&tracker));
    Assert.Equal(0uL, Module1.sy((Plugin*)&tracker));
    Assert.Equal(0uL, Module1.sz((Plugin*)&tracker));
    Assert.Equal(1uL, Module1.ta((Plugin*)&tracker));
    Assert.Equal(1uL, Module1.tb((Plugin*)&tracker));
  }

  [Fact]
  public void TimesBecomeRealTime()
  {
    RealTime time;
    // ro fills the given RealTime and returns the same pointer, so a call can be chained. 1.25 s
    // splits into 1 s and 250000000 ns.
    Assert.True(Module1.ro(&time, 1.25) == &time);
    Assert.Equal((1, 250000000), (time.sec, time.nsec));
    Assert.True(Module1.rp(&time, 2500) == &time);
    Assert.Equal((2, 500000000), (time.sec, time.nsec));
    // A negative time keeps the sign in both parts. -1500 ms gives -1 s and -500000000 ns, not -2
    // s and +500000000 ns.
    Module1.rp(&time, -1500);
    Assert.Equal((-1, -500000000), (time.sec, time.nsec));
  }

  [Fact]
  public void DownBeatKeepsTheBeatsPerBar()
  {
    DownBeat downBeat = default;
    Module1.aat(&downBeat, 3);
    Assert.Equal(3, downBeat.bpb);
  }

  [Fact]
  public void MathsFollowTheirExamples()
  {
    // abu wraps 3π/2 to -π/2 and keeps -π at π. The tolerance of 12 digits absorbs rounding.
    Assert.Equal(-System.Math.PI / 2, Module1.abu(3 * System.Math.PI / 2), 12);
    Assert.Equal(0, Module1.abu(0));
    Assert.Equal(System.Math.PI, Module1.abu(-System.Math.PI));
    Assert.True(Module1.abx(8));
    Assert.False(Module1.abx(6));
    Assert.False(Module1.abx(1));
    Assert.Equal(new[] { 8, 4, 2, 1 }, new[] { Module1.aby(5), Module1.aby(3), Module1.aby(1), Module1.aby(0) });
    Assert.Equal(new[] { 4, 2, 1, 1 }, new[] { Module1.abz(5), Module1.abz(3), Module1.abz(1), Module1.abz(0) });
  }
}
