using SFCore;
using Xunit;

namespace Toolkit.Tests
{
    /// <summary>
    /// The application licences through SFCore against the gateway stand-in: the unlock stays in
    /// force, every code is refused and every application stays locked.
    /// </summary>
    public class CryptoTests : IClassFixture<GatewayFixture>
    {
        private readonly GatewayFixture fixture;

        public CryptoTests(GatewayFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void EveryUnlockCodeIsRefused()
        {
            PATRIoT patriot = fixture.Patriot;
            foreach (string code in new[] { "0000-0000-0000", "AGA-123456", "WELL 42" })
            {
                bool unlocked = true;
                string application = null;
                // The gateway answers, and the answer is no
                Assert.Equal(CommandStatus.OK, patriot.Crypto.Unlock(code, ref unlocked, ref application));
                Assert.False(unlocked);
                Assert.Equal("", application);
            }
            bool none = true;
            string noApplication = null;
            Assert.Equal(CommandStatus.Failed, patriot.Crypto.Unlock("", ref none, ref noApplication));
            Assert.False(none);

            Assert.Equal(CommandStatus.OK, patriot.Crypto.Applications());
            Assert.False(patriot.Crypto.AGA_Unlocked);
            Assert.False(patriot.Crypto.Well_Unlocked);
        }
    }
}
