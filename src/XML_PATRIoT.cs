/*
 * Describes serial ports and sorts them by port name. COMPort holds a port's name, description and
 * serial number, plus flags for the device kinds found on it. Two COMPort values are equal when
 * all eight fields match. COMListComparer sorts KeyValuePair<string, COMPort> entries by their
 * COMPort.COMName, or sorts plain strings, in the direction chosen when it is built.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Security.Cryptography;
using static System.Net.Mime.MediaTypeNames;
using SFCore;
using static SyreMex.frmPATRIoT;
using System.Linq.Expressions;

namespace SyreMex
{
    public class COMPort
    {
        public string COMName = string.Empty;
        public string COMDescription = string.Empty;
        public string Serial = string.Empty;
        /// <summary>
        /// Equals compares these flags too, so the same port name with different flags counts as a
        /// different entry.
        /// </summary>
        public bool IsFTDI = false;
        public bool IsRanger = false;
        public bool IsPATRIoTConsole = false;
        public bool IsPATRIoTSMP = false;
        public bool IsPATRIoTBoot = false;

        public override bool Equals(object obj)
        {
            var value = obj as COMPort;

            // The static string.Equals treats two null strings as equal and does not throw on
            // them.
            return string.Equals(this.COMName, value.COMName) &&
                   string.Equals(this.COMDescription, value.COMDescription) &&
                   string.Equals(this.Serial, value.Serial) &&
                   this.IsFTDI == value.IsFTDI &&
                   this.IsRanger == value.IsRanger &&
                   this.IsPATRIoTConsole == value.IsPATRIoTConsole &&
                   this.IsPATRIoTSMP == value.IsPATRIoTSMP &&
                   this.IsPATRIoTBoot == value.IsPATRIoTBoot;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

    }

    /// <summary>
    /// Both Compare overloads call StringLogicalComparer. They give descending order by swapping
    /// the arguments rather than negating the result.
    /// </summary>
    class COMListComparer : IComparer<KeyValuePair<string, COMPort>>, IComparer
    {
        private bool ascending = true;

        public COMListComparer(bool isAscending)
        {
            ascending = isAscending;
        }

        /// <summary>
        /// Orders pairs by the COMName of their values only; the dictionary key plays no part.
        /// </summary>
        public int Compare(KeyValuePair<string, COMPort> x, KeyValuePair<string, COMPort> y)
        {
            int result;
            string xcom = x.Value.COMName;
            string ycom = y.Value.COMName;

            if (ascending)
            {
                result = StringLogicalComparer.Compare(xcom, ycom);
            }
            else
            {
                result = StringLogicalComparer.Compare(ycom, xcom);
            }

            return result;
        }

        /// <summary>
        /// Non-generic form for APIs that take an IComparer. Both arguments must be strings,
        /// because the casts throw for any other type.
        /// </summary>
        public int Compare(object x, object y)
        {
            int result;
            string xcom = (string)x;
            string ycom = (string)y;

            if (ascending)
            {
                result = StringLogicalComparer.Compare(xcom, ycom);
            }
            else
            {
                result = StringLogicalComparer.Compare(ycom, xcom);
            }

            return result;
        }
    }

}
