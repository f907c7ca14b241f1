/*
 * Runs the console program's entry point and checks the cash drawer it left behind: opened, named
 * "cashdrawer", no longer claimed or open, and ending in success.
 */
using OposCashDrawer_1_9_Lib;
using Xunit;

namespace Tests.ConsoleCash
{
    public class Module1Tests
    {
        [Fact]
        public void MainOpensTheDrawerAndReleasesIt()
        {
            consoleCash.Module1.Main();

            var drawer = Assert.IsType<OPOSCashDrawerClass>(consoleCash.Module1.Testcash);
            Assert.True(drawer.DrawerOpened);
            Assert.Equal("cashdrawer", drawer.DeviceName);
            Assert.False(drawer.Claimed);
            Assert.False(drawer.Opened);
            Assert.Equal(OPOSCashDrawerClass.OPOS_SUCCESS, drawer.ResultCode);
        }
    }
}
