/*
 * Event argument types for the console, each carrying one string: a message, received text or a
 * single received line.
 */
using System;

namespace SFCore
{
    public class ConsoleEventArgs : EventArgs
    {
        public string Message { get; }

        public ConsoleEventArgs(string message) { Message = message; }
    }

    public class ConsoleTextEventArgs : EventArgs
    {
        public string Text { get; }

        public ConsoleTextEventArgs(string text) { Text = text; }
    }

    public class ConsoleLineEventArgs : EventArgs
    {
        public string Line { get; }

        public ConsoleLineEventArgs(string line) { Line = line; }
    }
}
