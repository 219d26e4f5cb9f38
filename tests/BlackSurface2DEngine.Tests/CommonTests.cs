/*
 * Tests of the engine's Timer and ThreadManager. The timer is driven by explicit tick values
 * passed to Update, so each assertion follows from the item intervals: one-shot, endless and
 * capped items first, then removal and clearing. The thread test checks that every job gets its
 * parameters and that SyncPoint blocks until all jobs are done.
 */
using System.Collections.Generic;
using System.Threading;
using Black.Surface2DEngine.Common;
using Black.Surface2DEngine.Common.Args;
using Xunit;
using Timer = Black.Surface2DEngine.Common.Timer;

namespace Black.Surface2DEngine.Tests
{
    public class CommonTests
    {
        [Fact]
        public void TimerRaisesItemsAtTheirTimeAndLoopsUntilCancelled()
        {
            Timer oTimer = new Timer();
            List<string> oRaised = new List<string>();

            // Due at 100 but raised at the update with 110, since the ticks jump from 60 to 110,
            // which TickReal reports.
            oTimer.Add(new TimerItem(100, (s, e) => oRaised.Add("once@" + e.TickReal + (e.IsAfter ? "a" : "b"))));
            TimerItem oLoop = new TimerItem(50, (s, e) => { oRaised.Add("loop"); e.CancelLoop = oRaised.Count >= 4; });
            oLoop.Loop = 0;
            oTimer.Add(oLoop);
            TimerItem oMax = new TimerItem(50, (s, e) => oRaised.Add("max" + ((TimerItem)s).TickCount));
            oMax.Loop = 0;
            oMax.LoopMax = 2;
            oTimer.Add(oMax);

            oTimer.Update(40, false);
            Assert.Empty(oRaised);
            oTimer.Update(60, false);
            oTimer.Update(60, true);
            // At 60 each 50 item fires once; a second update at the same tick raises nothing more.
            Assert.Equal(new[] { "loop", "max1" }, oRaised);
            oTimer.Update(110, false);
            Assert.Equal(new[] { "loop", "max1", "loop", "max2", "once@110b" }, oRaised);
            // Although 300 is several intervals past 110, the endless item is raised only once in
            // this update; the list then holds six entries, so it cancels itself.
            oTimer.Update(300, false);
            oTimer.Update(400, false);
            // The loop cancelled itself at four raises; LoopMax stopped the other at two; the
            // one-shot was dropped.
            Assert.Equal(new[] { "loop", "max1", "loop", "max2", "once@110b", "loop" }, oRaised);
        }

        [Fact]
        public void TimerDropsItemsOnClearAndRemove()
        {
            Timer oTimer = new Timer();
            int iRaised = 0;
            TimerItem oItem = new TimerItem(10, (s, e) => iRaised++);
            oTimer.Add(oItem);
            oTimer.Remove(oItem);
            oTimer.Update(20, false);
            oTimer.Add(oItem);
            oTimer.Clear();
            oTimer.Update(40, false);
            Assert.Equal(0, iRaised);
            // An item added later counts its interval from the last update.
            oTimer.Add(oItem);
            // Added back after the update at 40, the 10 interval makes it due at 50.
            oTimer.Update(45, false);
            Assert.Equal(0, iRaised);
            oTimer.Update(50, false);
            Assert.Equal(1, iRaised);
        }

        [Fact]
        public void ThreadJobsRunWithTheirParametersAndSyncPointWaitsForAll()
        {
            ThreadManager oManager = new ThreadManager();
            int iSum = 0;
            for (int i = 1; i <= 3; i++)
            {
                // Each job multiplies its two parameters, so the sum is 1*10 + 2*10 + 3*10 = 60;
                // Interlocked keeps concurrent adds from losing one.
                oManager.StartThread(new ThreadItem(p => { Thread.Sleep(50); Interlocked.Add(ref iSum, (int)p[0] * (int)p[1]); }, i, 10));
            }
            // Each job sleeps 50 ms, so all three are still counted right after starting.
            Assert.Equal(3, oManager.Count);
            oManager.SyncPoint();
            Assert.Equal(60, iSum);
            Assert.Equal(0, oManager.Count);
            // With nothing started a sync point returns at once.
            oManager.SyncPoint();
        }
    }
}
