using System;
using FileManager;

namespace Framework.Constant
{
    /// <summary>
    /// Codes and limits of pattern steps.
    /// </summary>
    public static class Pattern
    {
        public const string ShuffleOn = FileManagerUtil.ShuffleOn;
        public const string ShuffleOff = FileManagerUtil.ShuffleOff;
        public const string DefaultRepeatInt = "00:00";
        public const int EndlessReplayCount = FileManagerUtil.EndlessCount;
        public const int DefaultReplayCountInt = 1;
        public const string ActivationCM = FileManagerUtil.CM;
        public const string ActivationBGM = FileManagerUtil.BGM;
        public const string ActivationMake = FileManagerUtil.Make;
        public const int MaxRelays = FileManagerUtil.RelayCount;

        public static readonly PatternClock MinStartTime = new PatternClock(0, 0, 0);
        public static readonly PatternClock MaxStartTime = new PatternClock(35, 59, 59);
        public static readonly PatternClock MinEndTime = new PatternClock(0, 0, 0);
        public static readonly PatternClock MaxEndTime = new PatternClock(36, 0, 0);
    }
}

namespace FileManager
{
    /// <summary>
    /// A time of a pattern step, which may run past 24 hours (up to 36:00:00). Clocks compare by
    /// their total seconds; a null operand throws.
    /// </summary>
    public class PatternClock
    {
        public PatternClock()
        {
        }

        public PatternClock(int hour, int minute, int second)
        {
            Hour = hour;
            Minute = minute;
            Second = second;
        }

        public int Hour { get; set; }

        public int Minute { get; set; }

        public int Second { get; set; }

        /// <summary>
        /// Reads "hh:mm:ss", or gives null when the text is not three numbers separated by colons.
        /// </summary>
        public static PatternClock Parse(string text)
        {
            string[] parts = (text ?? String.Empty).Split(':');
            int hour, minute, second;

            if (parts.Length != 3 || !int.TryParse(parts[0], out hour) || !int.TryParse(parts[1], out minute) || !int.TryParse(parts[2], out second))
            {
                return null;
            }

            return new PatternClock(hour, minute, second);
        }

        private int TotalSeconds
        {
            get { return (Hour * 60 + Minute) * 60 + Second; }
        }

        public static bool operator <(PatternClock left, PatternClock right)
        {
            return left.TotalSeconds < right.TotalSeconds;
        }

        public static bool operator >(PatternClock left, PatternClock right)
        {
            return left.TotalSeconds > right.TotalSeconds;
        }

        public static bool operator <=(PatternClock left, PatternClock right)
        {
            return left.TotalSeconds <= right.TotalSeconds;
        }

        public static bool operator >=(PatternClock left, PatternClock right)
        {
            return left.TotalSeconds >= right.TotalSeconds;
        }
    }

    /// <summary>
    /// One step of a pattern. The times are "hh:mm:ss" text with their clocks beside them; a step
    /// always has a start clock, while the end clock is null when no end time is stored. The
    /// texts are never null.
    /// </summary>
    public class StepData
    {
        public string StartTime { get; set; } = "00:00:00";

        public string EndTime { get; set; } = String.Empty;

        public PatternClock StartTimeClk { get; set; } = new PatternClock();

        public PatternClock EndTimeClk { get; set; }

        /// <summary>
        /// A playlist ("CM001", "BGM501") or a relay ("MAKE1").
        /// </summary>
        public string Activation { get; set; } = String.Empty;

        public string ReplayCnt { get; set; } = String.Empty;

        /// <summary>
        /// "mm:ss".
        /// </summary>
        public string RepeatInterval { get; set; } = String.Empty;

        public string Shuffle { get; set; } = String.Empty;

        /// <summary>
        /// True when the step runs until its end time, false when it plays ReplayCnt times.
        /// </summary>
        public bool StoreEndTime { get; set; }
    }
}
