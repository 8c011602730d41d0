/*
 * Provides local timestamps that advance with a Stopwatch instead of reading DateTime.Now on every
 * call. Now adds scaled ticks to the time taken at the last sync point. After ten seconds of ticks
 * it resyncs: it recalibrates the tick rate toward system time, or restarts at system time after a
 * jump of more than a minute. A timer keeps previousNow recent for that jump test, and one lock
 * guards all shared state.
 */
using System;
using System.Diagnostics;
using System.Timers;

namespace Zentevik.EvvaVex.Public.Services.ServiceToolkit.Logging
{
  public class TimeStamp
  {
    /// <summary>
    /// Snapshot taken at a sync point: the system time, the value the clock reported then, the
    /// stopwatch reading, and the ticks-per-second rate used until the next sync.
    /// </summary>
    internal struct SynchronizedDateTime
    {
      internal readonly DateTime currentDateTime;
      internal readonly DateTime baseDateTime;
      internal readonly long elapsedTicks;
      internal readonly long frequency;

      internal SynchronizedDateTime(DateTime currentTime, DateTime baseTime, long currentTicks, long stopWatchFrequency)
      {
        currentDateTime = currentTime;
        baseDateTime = baseTime;
        elapsedTicks = currentTicks;
        frequency = stopWatchFrequency;
      }
    }

    private const long synchronizePeriodSeconds = 10;
    /// <summary>
    /// DateTime ticks per second, used to scale stopwatch ticks into DateTime ticks.
    /// </summary>
    private const long ClockFrequency = 10000000;

    private const int MaxClockJumpSeconds = 60;
    private static Stopwatch stopWatch;
    private static long synchronizePeriodTicks;
    private static SynchronizedDateTime synchronizeDateTime;

    private static object lockObject = new object();

    private static DateTime previousNow = DateTime.Now;

    static TimeStamp()
    {
      lock (lockObject)
      {
        stopWatch = Stopwatch.StartNew();

        DateTime timeStamp = DateTime.Now;
        synchronizeDateTime = new SynchronizedDateTime(timeStamp, timeStamp, stopWatch.ElapsedTicks, Stopwatch.Frequency);

        synchronizePeriodTicks = synchronizePeriodSeconds * Stopwatch.Frequency;

        // Fires every 11 s so Now is queried, and previousNow updated, regularly even when no logs
        // are written.
        Timer timer = new Timer(synchronizePeriodSeconds * 1000 + 1000);
        timer.Elapsed += new ElapsedEventHandler(QueryDateTimeElapsed);
        timer.Start();
      }
    }

    private static void QueryDateTimeElapsed(object sender, ElapsedEventArgs e)
    {
      previousNow = TimeStamp.Now;
    }

    public static DateTime Now
    {
      get
      {
        lock (lockObject)
        {
          long currentTicks = stopWatch.ElapsedTicks;
          SynchronizedDateTime localSynchronizeDateTime = synchronizeDateTime;
          DateTime baseDateTime = localSynchronizeDateTime.baseDateTime;
          // With a rate of 10,000,000 and 25,000,000 ticks since the sync point, 2.5 s is added to
          // the reported base.
          DateTime currentDateTime = baseDateTime.AddTicks((currentTicks - localSynchronizeDateTime.elapsedTicks) * ClockFrequency / localSynchronizeDateTime.frequency);

          if (currentTicks > localSynchronizeDateTime.elapsedTicks + synchronizePeriodTicks)
          {
            DateTime newBaseDateTime = DateTime.Now;
            long measuredFrequency = Stopwatch.Frequency;
            int elapsed = (int)newBaseDateTime.Subtract(previousNow).TotalSeconds;
            // A jump of more than 60 s from previousNow is treated as a system clock change: the
            // clock restarts at system time instead of recalibrating.
            if ((elapsed < -MaxClockJumpSeconds) || (elapsed > MaxClockJumpSeconds))
            {
              stopWatch = Stopwatch.StartNew();
              currentTicks = stopWatch.ElapsedTicks;
              previousNow = currentDateTime = newBaseDateTime;
            }
            else
            {
              // The rate is ticks over the elapsed wall time plus half the current offset, which
              // steers the clock toward system time. For example, 100,000,000 ticks over 10 s with
              // the system 0.2 s ahead give 2e15 / 202,000,000, about 9,900,990. The next 10 s
              // then run about 1% fast and close half the gap.
              measuredFrequency = (currentTicks - localSynchronizeDateTime.elapsedTicks) * ClockFrequency * 2 / (2 * (newBaseDateTime.Ticks - localSynchronizeDateTime.currentDateTime.Ticks) + newBaseDateTime.Ticks - currentDateTime.Ticks);
            }
            // A normal resync applies no step: the computed time becomes the new base, so returned
            // values continue from where they were.
            synchronizeDateTime = new SynchronizedDateTime(newBaseDateTime, currentDateTime, currentTicks, measuredFrequency);
          }

          return currentDateTime;
        }
      }
    }

    public static DateTime UtcNow
    {
      get
      {
        return TimeStamp.Now.ToUniversalTime();
      }
    }
  }
}
