using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using SFCore;

namespace SyreMex
{
    /// <summary>
    /// The gateway console. Output arrives as TerminalCommands queued from the console's reader
    /// thread and is applied here, in order, to a buffer of lines with a cursor, the way a VT102
    /// screen takes text, cursor moves, display attributes and erases. The caret follows the
    /// cursor. A line typed in the box below is sent to the console when Enter is pressed.
    /// </summary>
    public partial class frmTerminal : Form
    {
        public bool HasBeenShown = false;
        /// <summary>
        /// Console the typed lines go to. The parent sets it again whenever it opens a new one.
        /// </summary>
        public ConsoleVT102 console;

        /// <summary>
        /// Lines kept; beyond this the oldest are dropped, TRIM_LINES at a time.
        /// </summary>
        private const int MAX_LINES = 2000;
        private const int TRIM_LINES = 200;

        private static readonly Color[] Palette = new Color[] { Color.Black, Color.Red, Color.Lime, Color.Yellow, Color.DodgerBlue, Color.Magenta, Color.Cyan, Color.White };
        private static readonly Color DefaultFore = Color.LightGray;
        private static readonly Color DefaultBack = Color.Black;

        private struct CellStyle
        {
            public Color Fore;
            public Color Back;
            public bool Bold;
            public bool Reverse;
        }

        private ConcurrentQueue<TerminalCommand> commands = new ConcurrentQueue<TerminalCommand>();
        private int drainPending = 0;

        private List<StringBuilder> lines = new List<StringBuilder>();
        private List<List<CellStyle>> lineStyles = new List<List<CellStyle>>();
        private int cursorRow = 0;
        private int cursorColumn = 0;
        private CellStyle currentStyle;
        /// <summary>
        /// First line that differs from what the display shows; int.MaxValue when none does.
        /// </summary>
        private int firstDirtyLine = int.MaxValue;
        private Font normalFont;
        private Font boldFont;

        /// <summary>
        /// Construct
        /// </summary>
        /// <param name="console">Console the typed lines are sent to.</param>
        /// <param name="title">State shown in the title, e.g. "Closed".</param>
        public frmTerminal(ConsoleVT102 console, string title)
        {
            InitializeComponent();
            this.console = console;
            this.Text = "Terminal - " + title;
            normalFont = rtbDisplay.Font;
            boldFont = new Font(normalFont, FontStyle.Bold);
            ResetStyle();
            lines.Add(new StringBuilder());
            lineStyles.Add(new List<CellStyle>());
        }

        /// <summary>
        /// Override to prevent form from appearing upon opening.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            // The form stays hidden and out of the taskbar until HasBeenShown is set, so creating
            // it does not pop it up.
            if (!this.HasBeenShown)
            {
                value = false;
                ShowInTaskbar = false;
                base.SetVisibleCore(value);
            }
            else
            {
                base.SetVisibleCore(value);
            }
        }

        /// <summary>
        /// Queues one item of console output. May be called from any thread; the queue is applied
        /// on the window's thread, which needs the window handle.
        /// </summary>
        public void EnqueueCommand(TerminalCommand command)
        {
            commands.Enqueue(command);
            if (IsHandleCreated && Interlocked.Exchange(ref drainPending, 1) == 0)
            {
                BeginInvoke(new MethodInvoker(DrainCommands));
            }
        }

        private void DrainCommands()
        {
            Interlocked.Exchange(ref drainPending, 0);
            TerminalCommand command;
            while (commands.TryDequeue(out command))
            {
                switch (command.Type)
                {
                    case TerminalCommand.CommandType.PrintText:
                        Print(command.Text);
                        break;
                    case TerminalCommand.CommandType.Cursor:
                        MoveCursor(command.Direction, command.Count);
                        break;
                    case TerminalCommand.CommandType.SetAttribute:
                        SetAttribute(command.Attribute);
                        break;
                    case TerminalCommand.CommandType.Erase:
                        Erase(command.EraseType);
                        break;
                }
            }
            Render();
        }

        #region Screen buffer

        private void ResetStyle()
        {
            currentStyle = new CellStyle() { Fore = DefaultFore, Back = DefaultBack, Bold = false, Reverse = false };
        }

        private void MarkDirty(int line)
        {
            if (line < firstDirtyLine)
                firstDirtyLine = line;
        }

        private void Print(string text)
        {
            if (text == null)
                return;
            foreach (char c in text)
            {
                switch (c)
                {
                    case '\r':
                        cursorColumn = 0;
                        break;
                    case '\n':
                        cursorRow++;
                        if (cursorRow == lines.Count)
                        {
                            lines.Add(new StringBuilder());
                            lineStyles.Add(new List<CellStyle>());
                            MarkDirty(cursorRow);
                        }
                        break;
                    case '\b':
                        if (cursorColumn > 0)
                            cursorColumn--;
                        break;
                    case '\t':
                        do
                        {
                            Put(' ');
                        } while (cursorColumn % 8 != 0);
                        break;
                    default:
                        // Other control characters (bell and the like) are not shown.
                        if (!char.IsControl(c))
                            Put(c);
                        break;
                }
            }
            TrimLines();
        }

        /// <summary>
        /// Writes one character at the cursor, over what is there, and moves the cursor right. A
        /// cursor past the end of the line pads the line with spaces first.
        /// </summary>
        private void Put(char c)
        {
            StringBuilder line = lines[cursorRow];
            List<CellStyle> styles = lineStyles[cursorRow];
            while (line.Length < cursorColumn)
            {
                line.Append(' ');
                styles.Add(currentStyle);
            }
            if (cursorColumn < line.Length)
            {
                line[cursorColumn] = c;
                styles[cursorColumn] = currentStyle;
            }
            else
            {
                line.Append(c);
                styles.Add(currentStyle);
            }
            cursorColumn++;
            MarkDirty(cursorRow);
        }

        private void TrimLines()
        {
            if (lines.Count > MAX_LINES)
            {
                int remove = lines.Count - MAX_LINES + TRIM_LINES;
                lines.RemoveRange(0, remove);
                lineStyles.RemoveRange(0, remove);
                cursorRow = Math.Max(0, cursorRow - remove);
                MarkDirty(0);
            }
        }

        private void MoveCursor(ConsoleVT102.CursorDirection direction, int count)
        {
            if (count < 1)
                count = 1;
            switch (direction)
            {
                case ConsoleVT102.CursorDirection.Up:
                    cursorRow = Math.Max(0, cursorRow - count);
                    break;
                case ConsoleVT102.CursorDirection.Down:
                    cursorRow = Math.Min(lines.Count - 1, cursorRow + count);
                    break;
                case ConsoleVT102.CursorDirection.Forward:
                    cursorColumn += count;
                    break;
                case ConsoleVT102.CursorDirection.Back:
                    cursorColumn = Math.Max(0, cursorColumn - count);
                    break;
            }
        }

        /// <summary>
        /// Attributes carry their VT102 numbers: 30-37 pick the text colour, 40-47 the background.
        /// </summary>
        private void SetAttribute(ConsoleVT102.DisplayAttribute attribute)
        {
            int code = (int)attribute;
            if (attribute == ConsoleVT102.DisplayAttribute.Reset)
                ResetStyle();
            else if (attribute == ConsoleVT102.DisplayAttribute.Bright)
                currentStyle.Bold = true;
            else if (attribute == ConsoleVT102.DisplayAttribute.Reverse)
                currentStyle.Reverse = true;
            else if (code >= 30 && code <= 37)
                currentStyle.Fore = Palette[code - 30];
            else if (code >= 40 && code <= 47)
                currentStyle.Back = Palette[code - 40];
        }

        private void ClearLine(int row, int from, int to)
        {
            StringBuilder line = lines[row];
            for (int i = from; i < to && i < line.Length; i++)
            {
                line[i] = ' ';
                lineStyles[row][i] = currentStyle;
            }
            MarkDirty(row);
        }

        private void TruncateLine(int row, int from)
        {
            if (from < lines[row].Length)
            {
                lines[row].Length = from;
                lineStyles[row].RemoveRange(from, lineStyles[row].Count - from);
                MarkDirty(row);
            }
        }

        private void Erase(ConsoleVT102.EraseType type)
        {
            switch (type)
            {
                case ConsoleVT102.EraseType.EndOfLine:
                    TruncateLine(cursorRow, cursorColumn);
                    break;
                case ConsoleVT102.EraseType.StartOfLine:
                    ClearLine(cursorRow, 0, cursorColumn + 1);
                    break;
                case ConsoleVT102.EraseType.Line:
                    TruncateLine(cursorRow, 0);
                    break;
                case ConsoleVT102.EraseType.EndOfScreen:
                    TruncateLine(cursorRow, cursorColumn);
                    if (cursorRow + 1 < lines.Count)
                    {
                        lines.RemoveRange(cursorRow + 1, lines.Count - cursorRow - 1);
                        lineStyles.RemoveRange(cursorRow + 1, lineStyles.Count - cursorRow - 1);
                        MarkDirty(cursorRow + 1);
                    }
                    break;
                case ConsoleVT102.EraseType.StartOfScreen:
                    for (int row = 0; row < cursorRow; row++)
                        TruncateLine(row, 0);
                    ClearLine(cursorRow, 0, cursorColumn + 1);
                    break;
                case ConsoleVT102.EraseType.Screen:
                    lines.Clear();
                    lineStyles.Clear();
                    lines.Add(new StringBuilder());
                    lineStyles.Add(new List<CellStyle>());
                    cursorRow = 0;
                    cursorColumn = 0;
                    MarkDirty(0);
                    break;
            }
        }

        #endregion

        #region Display

        /// <summary>
        /// Rewrites the display from the first changed line on, then puts the caret at the
        /// cursor and scrolls to it. The display holds the lines joined by "\n".
        /// </summary>
        private void Render()
        {
            if (firstDirtyLine != int.MaxValue)
            {
                int first = Math.Min(firstDirtyLine, lines.Count);
                int start = LineOffset(first);
                // The line break before the first changed line is rewritten too, since that line
                // may be new.
                if (first > 0)
                    start--;
                start = Math.Min(start, rtbDisplay.TextLength);
                rtbDisplay.Select(start, rtbDisplay.TextLength - start);
                rtbDisplay.SelectedText = "";
                for (int row = first; row < lines.Count; row++)
                {
                    if (row > 0)
                        AppendRun("\n", new CellStyle() { Fore = DefaultFore, Back = DefaultBack });
                    StringBuilder line = lines[row];
                    List<CellStyle> styles = lineStyles[row];
                    int runStart = 0;
                    for (int i = 1; i <= line.Length; i++)
                    {
                        if (i == line.Length || !styles[i].Equals(styles[runStart]))
                        {
                            AppendRun(line.ToString(runStart, i - runStart), styles[runStart]);
                            runStart = i;
                        }
                    }
                }
                firstDirtyLine = int.MaxValue;
            }

            int caret = LineOffset(cursorRow) + Math.Min(cursorColumn, lines[cursorRow].Length);
            rtbDisplay.Select(Math.Min(caret, rtbDisplay.TextLength), 0);
            rtbDisplay.ScrollToCaret();
        }

        /// <summary>
        /// Appends the text, then gives it its colours and font.
        /// </summary>
        private void AppendRun(string text, CellStyle style)
        {
            int start = rtbDisplay.TextLength;
            rtbDisplay.Select(start, 0);
            rtbDisplay.SelectedText = text;
            rtbDisplay.Select(start, text.Length);
            rtbDisplay.SelectionColor = style.Reverse ? style.Back : style.Fore;
            rtbDisplay.SelectionBackColor = style.Reverse ? style.Fore : style.Back;
            rtbDisplay.SelectionFont = style.Bold ? boldFont : normalFont;
        }

        private int LineOffset(int row)
        {
            int offset = 0;
            for (int i = 0; i < row && i < lines.Count; i++)
                offset += lines[i].Length + 1;
            return offset;
        }

        #endregion

        /// <summary>
        /// Enter sends the typed line with a line end to the console, if it is open.
        /// </summary>
        private void tbInput_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                if (console != null && console.IsOpen)
                {
                    console.Write(tbInput.Text + "\r\n");
                    tbInput.Clear();
                }
            }
        }

        /// <summary>
        /// Overrides form close to hide form instead.
        /// </summary>
        private void frmTerminal_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing only hides the form, so the parent can show the same instance again with
            // the buffer kept.
            e.Cancel = true;
            this.Hide();
        }
    }
}
