using System.Diagnostics;
using System.Net;
using CPDAInterface;
using Xunit;

namespace CPDAexplorer.Tests
{
    /// <summary>
    /// The device link (DataProcess) against a device stand-in that stops answering.
    /// </summary>
    [Collection("CPDADevice")]
    public class LinkTests
    {
        [Fact]
        public void StoppedDevice_CommandFailsQuickly_AndTheLinkDrops()
        {
            CPDADevice.DeviceServer server = new CPDADevice.DeviceServer();
            // Port 0 lets the system choose a free port; the endpoint below reads it back from
            // server.Port.
            server.Start(0);
            DataProcess.UseUSB = false;
            DataProcess.EndPoint = new IPEndPoint(new IPAddress(new byte[] { 127, 0, 0, 1 }), server.Port);
            Assert.True(cpdaControls.GetBatteryLevel(true));
            Assert.True(DataProcess.LinkConnect);
            Assert.True(DataProcess.DeviceBatteryLevel >= 0);

            server.Stop();
            // Once the server stops, the command must fail within 6 s, clear LinkConnect and leave
            // a negative battery level.
            Stopwatch sw = Stopwatch.StartNew();
            Assert.False(cpdaControls.GetBatteryLevel(true));
            Assert.True(sw.ElapsedMilliseconds < 6000);
            Assert.False(DataProcess.LinkConnect);
            Assert.True(DataProcess.DeviceBatteryLevel < 0);
        }
    }
}
