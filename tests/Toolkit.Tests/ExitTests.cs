/*
 * Starts the Exit menu item's handler, waits up to 30 seconds for the window to be disposed and
 * checks that its PATRIoT is no longer connected.
 */
using Xunit;

namespace Toolkit.Tests
{
    // A window of its own, because File > Exit closes it.
    public class ExitTests : IClassFixture<MainWindowFixture>
    {
        private readonly MainWindowFixture app;

        public ExitTests(MainWindowFixture app)
        {
            this.app = app;
        }

        [Fact]
        public void ExitClosesTheWindowAndItsConnection()
        {
            app.ClickLater("exitToolStripMenuItem");
            MainWindowFixture.WaitFor(() => app.Window.IsDisposed, 30000, "the window to close");
            Assert.False(app.Window.patriot.IsConnected);
        }
    }
}
