using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SyreMex
{
    public static class ControlExtensions
    {
        /// <summary>
        /// Sets the control's DoubleBuffered property
        /// </summary>
        /// <param name="control">The control</param>
        /// <param name="enable">true to enable double buffering; otherwise, false.</param>
        public static void DoubleBuffered(this Control control, bool enable)
        {
            // DoubleBuffered is protected on Control, so it is reached through reflection on the
            // runtime type with non-public instance binding.
            var doubleBufferPropertyInfo =
                control.GetType().GetProperty(
                "DoubleBuffered",
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            doubleBufferPropertyInfo.SetValue(control, enable, null);
        }
    }
}

namespace SyreMex.ExtensionMethods
{
    /// <summary>
    /// The same helper called as a plain static method.
    /// </summary>
    public static class ExtensionMethods
    {
        public static void DoubleBuffered(Control control, bool enable)
        {
            ControlExtensions.DoubleBuffered(control, enable);
        }
    }
}

namespace Extensions
{
    /// <summary>
    /// Helpers for log windows that add coloured lines to a RichTextBox.
    /// </summary>
    public static class RichTextBoxExtensions
    {
        private const int WM_SETREDRAW = 0x000B;

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Adds text at the end in the given colour and font; text typed or added later is in the
        /// box's own colour again.
        /// </summary>
        public static void AppendText(this RichTextBox box, string text, Color color, Font font)
        {
            box.SelectionStart = box.TextLength;
            box.SelectionLength = 0;
            box.SelectionColor = color;
            box.SelectionFont = font;
            box.AppendText(text);
            box.SelectionColor = box.ForeColor;
        }

        public static void ScrollToBottom(this RichTextBox box)
        {
            box.SelectionStart = box.TextLength;
            box.ScrollToCaret();
        }

        /// <summary>
        /// Stops the box from redrawing until ResumePainting, so text added meanwhile does not move
        /// the view. Only Windows has this message; elsewhere nothing is done.
        /// </summary>
        public static void SuspendPainting(this RichTextBox box)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                SendMessage(box.Handle, WM_SETREDRAW, IntPtr.Zero, IntPtr.Zero);
            }
        }

        public static void ResumePainting(this RichTextBox box)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                SendMessage(box.Handle, WM_SETREDRAW, (IntPtr)1, IntPtr.Zero);
            }
            box.Invalidate();
        }
    }
}
