/*
 * Incoming bytes from the stream opened through Transport are decoded as UTF-8 by a background
 * reader thread and fed through a three-state parser (Text, Escape, Sequence) whose builders only
 * that thread touches once Open has reset them. Open must succeed before Write or WriteLine, which
 * throw otherwise. openLock keeps the open flag and stream field changing together between Open,
 * Close and the reader's own loss check. A loss is reported only by the reader that still owns the
 * current stream.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;

namespace SFCore
{
    /// <summary>
    /// The gateway's text console (VT102) over TCP/TLS or a serial port. A reader thread splits the
    /// received text into plain text, lines, the prompt and VT102 escape sequences, and raises one
    /// event for each, in the order received. Events are raised on the reader thread.
    /// </summary>
    public class ConsoleVT102
    {
        /// <summary>
        /// Parse matches this exact text, trailing space included, and only when it is the whole
        /// line so far, so a prompt preceded by other text on the same line is not detected.
        /// </summary>
        public const string Prompt = "PATRIoT> ";

        /// <summary>
        /// Home is raised with a count of 0, and the other directions with a count of at least 1.
        /// </summary>
        public enum CursorDirection { Up, Down, Forward, Back, Home }

        // Values are the VT102 "select graphic rendition" codes.
        public enum DisplayAttribute
        {
            /// <summary>
            /// RaiseSequence casts any parsed number to this enum, so codes not listed here, such
            /// as 22 or 39, arrive as unnamed numeric values.
            /// </summary>
            Reset = 0, Bright = 1, Dim = 2, Underscore = 4, Blink = 5, Reverse = 7, Hidden = 8,
            ForegroundBlack = 30, ForegroundRed = 31, ForegroundGreen = 32, ForegroundYellow = 33,
            ForegroundBlue = 34, ForegroundMagenta = 35, ForegroundCyan = 36, ForegroundWhite = 37,
            BackgroundBlack = 40, BackgroundRed = 41, BackgroundGreen = 42, BackgroundYellow = 43,
            BackgroundBlue = 44, BackgroundMagenta = 45, BackgroundCyan = 46, BackgroundWhite = 47,
        }

        /// <summary>
        /// For K and J the parameter selects the value: 1 gives the start, 2 gives the whole line
        /// or screen, and 0, missing or anything else gives the end.
        /// </summary>
        public enum EraseType { EndOfLine, StartOfLine, Line, EndOfScreen, StartOfScreen, Screen }

        public class ConsoleCursorControlEventArgs : EventArgs
        {
            public CursorDirection Direction { get; }
            public int Count { get; }

            public ConsoleCursorControlEventArgs(CursorDirection direction, int count) { Direction = direction; Count = count; }
        }

        public class ConsoleDisplayAttributeEventArgs : EventArgs
        {
            public DisplayAttribute Attribute { get; }

            public ConsoleDisplayAttributeEventArgs(DisplayAttribute attribute) { Attribute = attribute; }
        }

        public class ConsoleEraseTextEventArgs : EventArgs
        {
            public EraseType Type { get; }

            public ConsoleEraseTextEventArgs(EraseType type) { Type = type; }
        }

        /// <summary>
        /// ConsoleOpened and ConsoleOpenFailed are raised on the thread calling Open, and
        /// ConsoleClosed on whichever thread closes the link; the others are raised on the reader
        /// thread.
        /// </summary>
        public event EventHandler ConsoleOpened;
        public event EventHandler ConsoleClosed;
        public event EventHandler<ConsoleEventArgs> ConsoleOpenFailed;
        public event EventHandler<ConsoleTextEventArgs> ConsoleTextReceived;
        public event EventHandler<ConsoleLineEventArgs> ConsoleLineReceived;
        public event EventHandler<ConsoleCursorControlEventArgs> ConsoleCursorControlReceived;
        public event EventHandler<ConsoleDisplayAttributeEventArgs> ConsoleDisplayAttributesReceived;
        public event EventHandler<ConsoleEraseTextEventArgs> ConsoleEraseTextReceived;
        // Raised when the prompt ends the received text (used by PATRIoT to end a command's reply).
        internal event EventHandler ConsolePromptReceived;
        // Raised after ConsoleClosed when the link was lost (closed by the gateway), not by Close().
        internal event EventHandler ConsoleLost;

        private readonly object openLock = new object();
        /// <summary>
        /// Serializes writes so that two callers' bytes are never interleaved on the stream.
        /// </summary>
        private readonly object writeLock = new object();
        private Stream stream;
        private Thread reader;
        /// <summary>
        /// Volatile because IsOpen and Write read it without taking openLock.
        /// </summary>
        private volatile bool open;

        // Parser state
        private enum ParseState { Text, Escape, Sequence }
        /// <summary>
        /// Kept between reads so that an escape sequence split across two reads continues where it
        /// stopped.
        /// </summary>
        private ParseState state = ParseState.Text;
        private readonly StringBuilder text = new StringBuilder();
        /// <summary>
        /// Holds the current line without CR or LF, and is not flushed at the end of a read, so a
        /// line split across reads still arrives as one ConsoleLineReceived.
        /// </summary>
        private readonly StringBuilder line = new StringBuilder();
        private readonly StringBuilder sequence = new StringBuilder();

        public Transport Transport { get; set; }

        public bool IsOpen => open;
        public bool IsClosed => !open;

        public ConsoleVT102(Transport transport) { Transport = transport; }

        public static ConsoleVT102 TCPConsoleVT102() => new ConsoleVT102(new TCPTransport());

        public static ConsoleVT102 SerialConsoleVT102() => new ConsoleVT102(new SerialTransport());

        /// <summary>
        /// Opens the link. Returns when it is open (ConsoleOpened raised) or has failed
        /// (ConsoleOpenFailed raised).
        /// </summary>
        public void Open()
        {
            lock (openLock)
            {
                // A second Open while open returns here inside the lock, so ConsoleOpened is not
                // raised again.
                if (open) return;
                try
                {
                    stream = Transport.OpenStream();
                }
                catch (Exception e)
                {
                    // A failed open is reported through this event rather than an exception.
                    ConsoleOpenFailed?.Invoke(this, new ConsoleEventArgs("Failed to open " + Transport + ": " + e.Message));
                    return;
                }
                state = ParseState.Text;
                text.Clear();
                line.Clear();
                open = true;
                reader = new Thread(ReadLoop) { IsBackground = true, Name = "ConsoleVT102 reader" };
                // The reader receives this stream as an argument so that, when it ends, it can
                // compare it with the field to tell whether it still owns the link.
                reader.Start(stream);
            }
            // The reader is already running at this point, so text events may come before
            // ConsoleOpened.
            ConsoleOpened?.Invoke(this, EventArgs.Empty);
        }

        public void Close()
        {
            Thread readerThread;
            lock (openLock)
            {
                if (!open) return;
                // Cleared before the transport closes so that the reader, whose Read then fails,
                // finds open false and does not report a loss.
                open = false;
                Transport.CloseStream();
                stream = null;
                readerThread = reader;
            }
            // The join is skipped when Close runs on the reader thread itself, for example from an
            // event handler, because that thread would otherwise wait on itself; the wait is
            // limited to 2 seconds.
            if (readerThread != null && readerThread != Thread.CurrentThread) readerThread.Join(2000);
            ConsoleClosed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Writes raw text (keys typed in a terminal).</summary>
        public void Write(string data)
        {
            // The field is read once so that the check and the write use the same stream.
            Stream s = stream;
            if (!open || s == null) throw new IOException("Console is not open");
            byte[] bytes = Encoding.UTF8.GetBytes(data);
            lock (writeLock)
            {
                s.Write(bytes, 0, bytes.Length);
                s.Flush();
            }
        }

        /// <summary>Writes one command line, ended with CR LF.</summary>
        public void WriteLine(string commandLine) => Write(commandLine + "\r\n");

        private void ReadLoop(object streamObject)
        {
            var s = (Stream)streamObject;
            // One decoder for the whole session keeps a multi-byte UTF-8 character split between
            // two reads.
            var decoder = Encoding.UTF8.GetDecoder();
            byte[] buffer = new byte[4096];
            char[] chars = new char[4096];
            try
            {
                while (true)
                {
                    int n = s.Read(buffer, 0, buffer.Length);
                    if (n <= 0) break;
                    int count = decoder.GetChars(buffer, 0, n, chars, 0);
                    Parse(chars, count);
                }
            }
            catch (Exception)
            {
                // Link closed or lost
            }
            bool lost;
            lock (openLock)
            {
                // This counts as lost only if no Close has run (open is still true) and no newer
                // Open has replaced the stream; an old reader therefore never closes a newer link.
                lost = open && stream == s;
                if (lost)
                {
                    open = false;
                    Transport.CloseStream();
                    stream = null;
                }
            }
            if (lost)
            {
                ConsoleClosed?.Invoke(this, EventArgs.Empty);
                ConsoleLost?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Example: the chunk "ab\x1b[2K" raises text "ab" at the ESC, then goes to Escape, then to
        /// Sequence on "[", appends "2", and on "K" raises an erase of type Line.
        /// </summary>
        private void Parse(char[] chars, int count)
        {
            for (int i = 0; i < count; i++)
            {
                char c = chars[i];
                switch (state)
                {
                    case ParseState.Text:
                        if (c == '\x1b')
                        {
                            // Pending text is flushed before the escape so that text and sequence
                            // events keep the order in which they were received.
                            FlushText();
                            state = ParseState.Escape;
                            break;
                        }
                        // The text event keeps CR and LF, while the line drops them; "ok\r\n"
                        // gives text "ok\r\n" and then line "ok".
                        text.Append(c);
                        if (c == '\n')
                        {
                            FlushText();
                            string received = line.ToString();
                            line.Clear();
                            ConsoleLineReceived?.Invoke(this, new ConsoleLineEventArgs(received));
                        }
                        else if (c != '\r')
                        {
                            line.Append(c);
                            // The length test avoids building a string for every character. The
                            // line is cleared afterwards so the prompt does not appear in the next
                            // line event.
                            if (line.Length == Prompt.Length && line.ToString() == Prompt)
                            {
                                FlushText();
                                line.Clear();
                                ConsolePromptReceived?.Invoke(this, EventArgs.Empty);
                            }
                        }
                        break;
                    case ParseState.Escape:
                        if (c == '[')
                        {
                            sequence.Clear();
                            state = ParseState.Sequence;
                        }
                        else
                        {
                            // Other escapes (save/restore cursor, character sets) are not shown.
                            state = ParseState.Text;
                        }
                        break;
                    case ParseState.Sequence:
                        // Any byte from '@' to '~' ends a CSI sequence; everything before it,
                        // parameters and separators, is collected.
                        if (c >= '@' && c <= '~')
                        {
                            state = ParseState.Text;
                            RaiseSequence(c, sequence.ToString());
                        }
                        else
                        {
                            sequence.Append(c);
                        }
                        break;
                }
            }
            // Flushed at the end of every read so that partial text appears without waiting for a
            // newline.
            FlushText();
        }

        private void FlushText()
        {
            if (text.Length == 0) return;
            string received = text.ToString();
            text.Clear();
            ConsoleTextReceived?.Invoke(this, new ConsoleTextEventArgs(received));
        }

        private void RaiseSequence(char final, string parameters)
        {
            // A leading "?" is dropped so "?25" parses as 25. Split always gives at least one
            // field, "" when there are no parameters, which parses as 0.
            string[] fields = parameters.TrimStart('?').Split(';');
            int first = int.TryParse(fields[0], out int value) ? value : 0;
            // Final characters not listed here are dropped without raising any event.
            switch (final)
            {
                case 'A': Cursor(CursorDirection.Up, first); break;
                case 'B': Cursor(CursorDirection.Down, first); break;
                case 'C': Cursor(CursorDirection.Forward, first); break;
                case 'D': Cursor(CursorDirection.Back, first); break;
                // Any row and column given are ignored, and both H and f are reported as Home.
                case 'H':
                case 'f':
                    ConsoleCursorControlReceived?.Invoke(this, new ConsoleCursorControlEventArgs(CursorDirection.Home, 0));
                    break;
                case 'm':
                    // Each field raises its own event, so "1;31" gives Bright then ForegroundRed,
                    // and a bare "m" gives a single Reset.
                    foreach (string field in fields)
                    {
                        int code = int.TryParse(field, out int parsed) ? parsed : 0;
                        ConsoleDisplayAttributesReceived?.Invoke(this, new ConsoleDisplayAttributeEventArgs((DisplayAttribute)code));
                    }
                    break;
                case 'K':
                    Erase(first == 1 ? EraseType.StartOfLine : first == 2 ? EraseType.Line : EraseType.EndOfLine);
                    break;
                case 'J':
                    Erase(first == 1 ? EraseType.StartOfScreen : first == 2 ? EraseType.Screen : EraseType.EndOfScreen);
                    break;
            }
        }

        private void Cursor(CursorDirection direction, int count)
        {
            // A count of 0, whether missing or explicit, becomes 1, which is the VT102 default for
            // cursor moves.
            ConsoleCursorControlReceived?.Invoke(this, new ConsoleCursorControlEventArgs(direction, count == 0 ? 1 : count));
        }

        private void Erase(EraseType type)
        {
            ConsoleEraseTextReceived?.Invoke(this, new ConsoleEraseTextEventArgs(type));
        }
    }
}
