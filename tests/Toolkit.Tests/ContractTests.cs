/*
 * Sets the contract hour and minute with raw console commands and reads them through the Contract
 * wrapper's Show. It then checks that SetHour refuses 24 and SetMinute refuses 60 while 59 is
 * accepted, as the raw contract show reply confirms.
 */
using System.Collections.Generic;
using SFCore;
using Xunit;

namespace Toolkit.Tests
{
    /// <summary>The contract day through SFCore against the gateway stand-in.</summary>
    public class ContractTests : IClassFixture<GatewayFixture>
    {
        private readonly GatewayFixture fixture;

        public ContractTests(GatewayFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void ContractTimeIsReadBackAndRangeChecked()
        {
            PATRIoT patriot = fixture.Patriot;
            Assert.Equal(CommandStatus.OK, patriot.Command("contract set hour 6"));
            Assert.Equal(CommandStatus.OK, patriot.Command("contract set minute 45"));
            Assert.Equal(CommandStatus.OK, patriot.Contract.Show());
            Assert.Equal(6, patriot.Contract.hour);
            Assert.Equal(45, patriot.Contract.minute);

            // A refused value changes nothing: after SetHour(24) fails, the reply still shows hour
            // 6.
            Assert.Equal(CommandStatus.Failed, patriot.Contract.SetHour(24));
            Assert.Equal(CommandStatus.Failed, patriot.Contract.SetMinute(60));
            Assert.Equal(CommandStatus.OK, patriot.Contract.SetMinute(59));
            Assert.Equal(CommandStatus.OK, patriot.Command("contract show", out List<string> reply));
            Assert.Equal("6", PATRIoT.Values(reply)["hour"]);
            Assert.Equal("59", PATRIoT.Values(reply)["minute"]);
        }
    }
}
