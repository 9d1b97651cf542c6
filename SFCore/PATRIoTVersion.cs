/*
 * Parses firmware version text into its leading integers, keeps the text as given for display, and
 * orders versions by those integers alone. The string constructor drops one leading "v" or "V",
 * then keeps the digit run of each dot-separated part. It stops at the first part that is not all
 * digits, so "1.4.2-rc1" keeps 1, 4, 2 and the suffix lives only in FullString. CompareTo pads the
 * shorter list with zeros, so "1.4" equals "1.4.0", and suffixes never affect order.
 */
using System;
using System.Collections.Generic;

namespace SFCore
{
    public partial class PATRIoT
    {
        /// <summary>
        /// A firmware version "major.minor.patch" with an optional suffix ("1.4.2", "1.4.2-rc1",
        /// "v1.4"). Compared on its numbers.
        /// </summary>
        public class Version : IComparable<Version>
        {
            private readonly int[] numbers;

            // Before the gateway has reported its version
            internal static readonly Version Unknown = new Version(new[] { 0 }, "Unknown");

            private Version(int[] numbers, string fullString)
            {
                this.numbers = numbers;
                FullString = fullString;
            }

            /// <summary>The text it was made from, e.g. "1.4.2-rc1".</summary>
            public string FullString { get; }

            /// <summary>The numbers only, e.g. "1.4.2".</summary>
            public string ShortString => string.Join(".", numbers);

            /// <summary>
            /// Reads index 0 unchecked; the public constructor throws rather than leave numbers
            /// empty.
            /// </summary>
            public int Major => numbers[0];
            public int Minor => numbers.Length > 1 ? numbers[1] : 0;
            public int Patch => numbers.Length > 2 ? numbers[2] : 0;

            /// <summary>Throws FormatException when the text starts with no number.</summary>
            public Version(string version)
            {
                string text = (version ?? "").Trim();
                FullString = text;
                if (text.StartsWith("v") || text.StartsWith("V")) text = text.Substring(1);
                var parsed = new List<int>();
                foreach (string part in text.Split('.'))
                {
                    int digits = 0;
                    while (digits < part.Length && char.IsDigit(part[digits])) digits++;
                    // A part with no leading digit ends parsing: "1.x.3" yields just 1.
                    if (digits == 0) break;
                    parsed.Add(int.Parse(part.Substring(0, digits)));
                    // Trailing non-digits keep that part's number but end parsing, which drops
                    // anything after a suffix.
                    if (digits < part.Length) break;
                }
                if (parsed.Count == 0) throw new FormatException("Not a version: " + version);
                numbers = parsed.ToArray();
            }

            public int CompareTo(Version other)
            {
                // A null version sorts before every version.
                if (other == null) return 1;
                for (int i = 0; i < Math.Max(numbers.Length, other.numbers.Length); i++)
                {
                    int mine = i < numbers.Length ? numbers[i] : 0;
                    int theirs = i < other.numbers.Length ? other.numbers[i] : 0;
                    // Numeric, not textual: comparing "1.10" with "1.9" gives 10 against 9, so
                    // 1.10 is newer.
                    if (mine != theirs) return mine.CompareTo(theirs);
                }
                return 0;
            }

            public override string ToString() => FullString;
        }
    }
}
