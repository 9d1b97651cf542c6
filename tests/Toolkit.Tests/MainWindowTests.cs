using System.Windows.Forms;
using Xunit;

namespace Toolkit.Tests
{
    [Collection(MainWindowCollection.Name)]
    public class MainWindowTests
    {
        private readonly MainWindowFixture app;

        public MainWindowTests(MainWindowFixture app)
        {
            this.app = app;
        }

        [Fact]
        public void StartConnectsAndFillsTheInfoTabFromTheGateway()
        {
            Assert.Equal("PT24070158", app.Ui(() => app.Field<Label>("tbSerial").Text));
            Assert.Equal("Connected to 127.0.0.1:" + app.Port, app.Ui(() => app.Field<Label>("gwcomStatus").Text));
        }
    }
}
