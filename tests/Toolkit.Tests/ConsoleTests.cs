using System.Collections.Generic;
using System.Linq;
using System.Threading;
using SFCore;
using Xunit;

namespace Toolkit.Tests
{
    public class ConsoleTests : IClassFixture<GatewayFixture>
    {
        private readonly GatewayFixture fixture;

        public ConsoleTests(GatewayFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void SettingWrittenIsReadBack()
        {
            PATRIoT patriot = fixture.Patriot;
            Assert.True(patriot.IsConnected);
            Assert.Equal(CommandStatus.OK, patriot.GetConsolePrompt());
            // The name takes everything after name, spaces included: Tank Farm 7.
            Assert.Equal(CommandStatus.OK, patriot.Command("system set name Tank Farm 7"));

            Assert.Equal(CommandStatus.OK, patriot.Command("system get", out List<string> reply));
            Assert.Equal("Tank Farm 7", PATRIoT.Values(reply)["name"]);
        }

        [Fact]
        public void RefusedCommandsFail()
        {
            PATRIoT patriot = fixture.Patriot;
            Assert.Equal(CommandStatus.Failed, patriot.Command("system set name"));
            Assert.Equal("name missing", patriot.LastError);
            Assert.Equal(CommandStatus.Failed, patriot.Command("no such command"));

            GatewaySession().Locked = true;
            try
            {
                Assert.Equal(CommandStatus.REQUESTDENIED, patriot.GetConsolePrompt());
            }
            finally
            {
                GatewaySession().Locked = false;
            }
            Assert.Equal(CommandStatus.OK, patriot.GetConsolePrompt());
        }

        [Fact]
        public void Vt102SequencesAndNotificationsAreParsedOut()
        {
            ConsoleVT102 console = fixture.Console;
            var events = new List<string>();
            var lines = new List<string>();
            var notified = new ManualResetEventSlim();
            string topic = null, payload = null;
            System.EventHandler<ConsoleVT102.ConsoleCursorControlEventArgs> cursor = (s, e) => events.Add("cursor " + e.Direction + " " + e.Count);
            System.EventHandler<ConsoleVT102.ConsoleDisplayAttributeEventArgs> attribute = (s, e) => events.Add("attribute " + e.Attribute);
            System.EventHandler<ConsoleVT102.ConsoleEraseTextEventArgs> erase = (s, e) => events.Add("erase " + e.Type);
            System.EventHandler<ConsoleLineEventArgs> line = (s, e) => lines.Add(e.Line);
            System.Action<string, string> notification = (t, p) => { topic = t; payload = p; notified.Set(); };
            console.ConsoleCursorControlReceived += cursor;
            console.ConsoleDisplayAttributesReceived += attribute;
            console.ConsoleEraseTextReceived += erase;
            console.ConsoleLineReceived += line;
            fixture.Patriot.Notification += notification;
            try
            {
                // Traced: ESC[1;31m gives Bright then ForegroundRed, ESC[0m gives Reset, ESC[3A
                // gives cursor Up 3, ESC[2K gives erase Line and ESC[J gives erase EndOfScreen.
                // The remaining text is status changed, so the line reads <evt> system status
                // changed.
                fixture.Gateway.Notify("system", "\x1b[1;31mstatus\x1b[0m \x1b[3A\x1b[2K\x1b[Jchanged");
                // The events arrive asynchronously, so the test waits up to 5 seconds for the
                // notification before removing the handlers.
                Assert.True(notified.Wait(5000));
            }
            finally
            {
                console.ConsoleCursorControlReceived -= cursor;
                console.ConsoleDisplayAttributesReceived -= attribute;
                console.ConsoleEraseTextReceived -= erase;
                console.ConsoleLineReceived -= line;
                fixture.Patriot.Notification -= notification;
            }

            Assert.Equal(new[]
            {
                "attribute Bright", "attribute ForegroundRed", "attribute Reset",
                "cursor Up 3", "erase Line", "erase EndOfScreen",
            }, events);
            Assert.Contains("<evt> system status changed", lines);
            Assert.Equal("system", topic);
            Assert.Equal("status changed", payload);
            // A notification is never part of a command's reply
            Assert.Equal(CommandStatus.OK, fixture.Patriot.Command("system get", out List<string> reply));
            Assert.DoesNotContain(reply, l => l.StartsWith("<evt>"));
        }

        private PatriotGateway.Gateway.Session GatewaySession()
        {
            return fixture.Gateway.SessionsSnapshot().Single();
        }
    }
}
