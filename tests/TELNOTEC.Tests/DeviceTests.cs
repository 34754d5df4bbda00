/*
 * Checks CommandStation and Detector_Props against a UnitStandIn reached over the network, with no
 * program window running. xUnit creates a new instance for each test, so the constructor starts
 * the unit and opens the connection for every test, and Dispose closes the connection and then
 * stops the unit.
 */
using System;
using System.Threading;
using DR5052StandIn;
using Xunit;

namespace TELNOTEC.Tests
{
    /// <summary>
    /// The program's windows and CommandStation against the unit stand-in on 127.0.0.1:NetworkPort.
    /// </summary>
    [Collection("CommandStation")]
    public class DeviceTests : IDisposable
    {
        private readonly CommandStation cs = CommandStation.Instance;
        private readonly UnitStandIn unit = new UnitStandIn(CommandStation.NetworkPort, "1.0.0", "12345678");

        public DeviceTests()
        {
            unit.Start();
            // ConnectVia and IPAddress are set before OpenCOMPort, which must succeed for the test
            // to go on.
            cs.ConnectVia = CommandStation.ConnectionVia.Network;
            cs.IPAddress = "127.0.0.1";
            Assert.True(cs.OpenCOMPort(false));
        }

        public void Dispose()
        {
            cs.CloseCOMPort(false);
            unit.Stop();
        }

        [Fact]
        public void DetectorSettingsAppliedAreReadBackFromTheUnit()
        {
            // Not disposed: like the program's windows it stays subscribed to the replies.
            Detector_Props form = new Detector_Props(cs.rc.Global, "Bridge");
            RC_Input global = cs.rc.Global;
            global.FeedBackEnabled = true;
            global.FeedBackAddress = 12;
            global.BlockEnabled = false;
            global.FeedBackTimeout = 150;
            global.DirectionInvert = true;
            // The values are saved to the unit and then overwritten locally, so only the read-back
            // can restore them.
            form.SaveToTELNOTEC();

            global.FeedBackEnabled = false;
            global.FeedBackAddress = 1;
            global.BlockEnabled = true;
            global.FeedBackTimeout = 0;
            global.DirectionInvert = false;
            ManualResetEventSlim read = new ManualResetEventSlim();
            CommandStation.RailComConfigEventHandler handler = () => read.Set();
            // The handler is added before LoadFromTELNOTEC so that a fast reply is not missed, and
            // it is removed afterwards because cs is shared by every test.
            cs.RailComConfigChanged += handler;
            form.LoadFromTELNOTEC();
            Assert.True(read.Wait(5000));
            cs.RailComConfigChanged -= handler;
            Assert.Equal(new object[] { true, 12, false, 150, true },
                new object[] { global.FeedBackEnabled, global.FeedBackAddress, global.BlockEnabled, global.FeedBackTimeout, global.DirectionInvert });
        }
    }
}
