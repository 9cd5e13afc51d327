using System.Threading;
using TaltaRio;
using UnitStandIn;
using Xunit;

namespace TaltaRio.Tests
{
    public class DeviceTests
    {
        [Theory]
        [InlineData(0, 0)]
        [InlineData(1, 0)]
        [InlineData(2, 0)]
        [InlineData(3, 0)]
        [InlineData(3, 1)]
        public void ConfigureReachesInitialized(ushort deviceType, ushort brightnessType)
        {
            using Unit unit = new Unit(deviceType, 0, brightnessType);
            unit.Start();
            TaltaRioDevice device = new TaltaRioDevice();
            ManualResetEventSlim initialized = new ManualResetEventSlim();
            device.OnInitializedChange += (sender, args) => { if (args.payload == 1) initialized.Set(); };

            device.Configure(deviceType, "127.0.0.1", (ushort)unit.Port, 0, brightnessType);

            Assert.True(initialized.Wait(5000));
        }
    }
}
