using System;

namespace SyreMex
{
    /// <summary>
    /// Compares strings the way people sort names: runs of digits by their numeric value, the rest
    /// by character ignoring case, so "COM2" comes before "COM10" and "node 9" before "Node 10".
    /// </summary>
    public static class StringLogicalComparer
    {
        public static int Compare(string s1, string s2)
        {
            int i1 = 0, i2 = 0;
            while (i1 < s1.Length && i2 < s2.Length)
            {
                if (char.IsDigit(s1[i1]) && char.IsDigit(s2[i2]))
                {
                    int start1 = i1, start2 = i2;
                    while (i1 < s1.Length && char.IsDigit(s1[i1])) i1++;
                    while (i2 < s2.Length && char.IsDigit(s2[i2])) i2++;
                    string digits1 = s1.Substring(start1, i1 - start1).TrimStart('0');
                    string digits2 = s2.Substring(start2, i2 - start2).TrimStart('0');
                    // Without leading zeros the longer run is the larger number; runs of the same
                    // length compare digit by digit.
                    int result = digits1.Length != digits2.Length
                        ? digits1.Length.CompareTo(digits2.Length)
                        : string.CompareOrdinal(digits1, digits2);
                    if (result != 0)
                    {
                        return result;
                    }
                }
                else
                {
                    int result = string.Compare(s1[i1].ToString(), s2[i2].ToString(), StringComparison.CurrentCultureIgnoreCase);
                    if (result != 0)
                    {
                        return result;
                    }
                    i1++;
                    i2++;
                }
            }
            return (s1.Length - i1).CompareTo(s2.Length - i2);
        }
    }
}
