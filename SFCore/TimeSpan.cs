using System.Globalization;

namespace SFCore
{
    /// <summary>
    /// A duration as the gateway reports it: uptimes, elapsed times, time left in a state,
    /// keepalives. It is a class, so a duration not yet reported can be null. Shown in whole
    /// seconds as "hh:mm:ss", with a day count in front once it reaches a day ("2d 03:04:05");
    /// TryParse reads that text back, and also "mm:ss" and plain seconds.
    /// </summary>
    public class TimeSpan
    {
        private readonly System.TimeSpan value;

        public TimeSpan(System.TimeSpan value)
        {
            this.value = value;
        }

        public TimeSpan(int seconds)
        {
            value = System.TimeSpan.FromSeconds(seconds);
        }

        public double TotalSeconds
        {
            get { return value.TotalSeconds; }
        }

        public TimeSpan Add(TimeSpan other)
        {
            return new TimeSpan(value + other.value);
        }

        public TimeSpan Subtract(TimeSpan other)
        {
            return new TimeSpan(value - other.value);
        }

        public override string ToString()
        {
            long seconds = (long)value.TotalSeconds;
            string sign = seconds < 0 ? "-" : string.Empty;
            if (seconds < 0)
            {
                seconds = -seconds;
            }

            long days = seconds / 86400;
            string clock = string.Format(CultureInfo.InvariantCulture, "{0:00}:{1:00}:{2:00}", (seconds / 3600) % 24, (seconds / 60) % 60, seconds % 60);
            return sign + (days > 0 ? days.ToString(CultureInfo.InvariantCulture) + "d " + clock : clock);
        }

        /// <summary>
        /// Reads a duration in whole seconds from "[Nd ]hh:mm:ss", "mm:ss" or plain seconds
        /// ("2d 03:04:05", "25:00", "90"). Minutes and seconds after a colon must be below 60.
        /// False for anything else, or for more seconds than a uint holds.
        /// </summary>
        public static bool TryParse(string text, out uint seconds)
        {
            seconds = 0;
            if (text == null)
            {
                return false;
            }

            text = text.Trim();
            ulong total = 0;
            int space = text.IndexOf(' ');
            if (space >= 0)
            {
                string dayText = text.Substring(0, space);
                if (!dayText.EndsWith("d") || !ulong.TryParse(dayText.Substring(0, dayText.Length - 1), NumberStyles.None, CultureInfo.InvariantCulture, out ulong days) || days > uint.MaxValue)
                {
                    return false;
                }
                total = days * 86400;
                text = text.Substring(space + 1).TrimStart();
                if (text.Split(':').Length != 3)
                {
                    return false;
                }
            }

            string[] parts = text.Split(':');
            if (parts.Length > 3)
            {
                return false;
            }

            ulong clock = 0;
            for (int i = 0; i < parts.Length; i++)
            {
                if (!ulong.TryParse(parts[i], NumberStyles.None, CultureInfo.InvariantCulture, out ulong part) || part > uint.MaxValue || (i > 0 && part >= 60))
                {
                    return false;
                }
                clock = clock * 60 + part;
            }

            total += clock;
            if (total > uint.MaxValue)
            {
                return false;
            }

            seconds = (uint)total;
            return true;
        }
    }
}
