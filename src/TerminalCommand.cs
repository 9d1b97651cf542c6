using SFCore;

namespace SyreMex
{
    /// <summary>
    /// One item of console output for frmTerminal: received text, a cursor move, a display
    /// attribute or an erase. The console raises these on its reader thread; the terminal queues
    /// them and applies them in order on its own thread.
    /// </summary>
    public class TerminalCommand
    {
        public enum CommandType
        {
            PrintText,
            Cursor,
            SetAttribute,
            Erase
        }

        public CommandType Type { get; private set; }
        public string Text { get; private set; }
        public ConsoleVT102.CursorDirection Direction { get; private set; }
        public int Count { get; private set; }
        public ConsoleVT102.DisplayAttribute Attribute { get; private set; }
        public ConsoleVT102.EraseType EraseType { get; private set; }

        private TerminalCommand(CommandType type)
        {
            Type = type;
        }

        public static TerminalCommand PrintTextCommand(string text)
        {
            return new TerminalCommand(CommandType.PrintText) { Text = text };
        }

        public static TerminalCommand CursorCommand(ConsoleVT102.CursorDirection direction, int count)
        {
            return new TerminalCommand(CommandType.Cursor) { Direction = direction, Count = count };
        }

        public static TerminalCommand SetAttributeCommand(ConsoleVT102.DisplayAttribute attribute)
        {
            return new TerminalCommand(CommandType.SetAttribute) { Attribute = attribute };
        }

        public static TerminalCommand EraseCommand(ConsoleVT102.EraseType type)
        {
            return new TerminalCommand(CommandType.Erase) { EraseType = type };
        }
    }
}
