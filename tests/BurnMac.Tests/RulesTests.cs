/*
 * Checks Bast's MAC rules, Main.MacNext's carry and how Telnet reports a connection that nobody
 * accepts.
 */
using Xunit;

namespace BurnMac.Tests
{
    public class RulesTests
    {
        private readonly Bast bast = new Bast();

        [Fact]
        public void InspectRulesAcceptAPlainMacAndRefuseBadShapesAndGroupAddresses()
        {
            Assert.True(this.bast.IsMac("00:11:22:33:44:55"));
            Assert.True(this.bast.IsMac("aa:BB:cc:DD:ee:FF"));
            Assert.False(this.bast.IsMac("00-11-22-33-44-55"));
            Assert.False(this.bast.IsMac("00:11:22:33:44"));
            Assert.False(this.bast.IsMac("00:11:22:33:44:5G"));
            // Group bit: first octet 02 has the even second digit 2, while 01 and FF have the odd
            // digits 1 and F.
            Assert.False(this.bast.IsBroadcast("02:11:22:33:44:55"));
            Assert.True(this.bast.IsBroadcast("01:00:5E:00:00:01"));
            Assert.True(this.bast.IsBroadcast("FF:FF:FF:FF:FF:FF"));
        }

        [Fact]
        public void NextMacCarriesIntoTheUpperOctetsAndTakesTheSismacForm()
        {
            using (Main main = new Main())
            {
                // Adding one to FF:FF:FF carries into the third octet, 22 to 23.
                Assert.Equal("00:11:23:00:00:00", main.MacNext("00:11:22:FF:FF:FF"));
                Assert.Equal("001122334500", this.bast.MacToMac(main.MacNext("00:11:22:33:44:ff")));
            }
        }

        [Fact]
        public void ConnectWhereNothingListensGivesAStatusThatOnuInspectTakesAsNotConnected()
        {
            Telnet telnet = new Telnet();
            string status = telnet.Connect("127.0.0.9", 23, "admin", "admin", 1000);
            Assert.EndsWith(":23", status);
            Assert.False(telnet.Connected);
        }
    }
}
