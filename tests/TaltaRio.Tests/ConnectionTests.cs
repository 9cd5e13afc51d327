using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Xunit;

namespace TaltaRio.Tests
{
    /// <summary>
    /// Jobs 3, 4, 5 and 17 on a started CDT100 MkII: debug, passback, passthrough and button
    /// reports.
    /// </summary>
    [Collection("MkII")]
    public class MkIIConnectionTests
    {
        private readonly Rig rig;

        public MkIIConnectionTests(MkIIRig rig)
        {
            this.rig = rig;
        }

        /// <summary>
        /// Sends a raw command and waits until the unit has answered it and the module has
        /// handled the answer.
        /// </summary>
        private void Passthrough(string command)
        {
            this.rig.Received.Clear();
            this.rig.Host.Serial("PASSTHROUGH_TEXT", command);
            this.rig.WaitForCommand(command);
            Thread.Sleep(300);
        }

        [Fact]
        public void DebugLinesReachTheTraceWhileHeld()
        {
            this.rig.Host.Push("ENABLE_DEBUG", 0);
            this.rig.WaitFor("DEBUG_ENABLED", "1");
            this.Passthrough("GAS");
            Assert.Contains("TaltaRio[127.0.0.1][SendMessage.GAS]", this.rig.Trace);

            this.rig.Host.Release("ENABLE_DEBUG", 0);
            this.rig.WaitFor("DEBUG_ENABLED", "0");
            this.rig.Trace.Clear();
            this.Passthrough("GAS");
            Assert.Empty(this.rig.Trace);
        }

        [Fact]
        public void RepliesReachPassbackTextWhileHeld()
        {
            this.rig.Host.Push("ENABLE_PASSBACK", 0);
            this.rig.WaitFor("PASSBACK_ENABLED", "1");
            this.Passthrough("GAS");
            Assert.Equal("ACK GAS " + this.rig.Unit.State.SwitchAddress, this.rig.Get("PASSBACK_TEXT"));

            this.rig.Host.Release("ENABLE_PASSBACK", 0);
            this.rig.WaitFor("PASSBACK_ENABLED", "0");
            this.Passthrough("GARMC");
            Assert.StartsWith("ACK GAS", this.rig.Get("PASSBACK_TEXT"));
        }

        [Fact]
        public void PassthroughReplyIsHandledLikeAnyOther()
        {
            bool arm = this.rig.Get("ARM_C_MIC_IS_UP") == "1";
            this.rig.Unit.State.Arm = !arm;

            this.rig.Host.Serial("PASSTHROUGH_TEXT", "GARMC");

            this.rig.WaitFor("ARM_C_MIC_IS_UP", arm ? "0" : "1");
        }

        /// <summary>
        /// The MkII's twelve buttons are four channels of three switches: button 9 is channel 3,
        /// switch 2.
        /// </summary>
        [Fact]
        public void ButtonsPressedAtTheUnitShowOnTheirChannelAndSwitch()
        {
            this.rig.Unit.Press(9);
            this.rig.Unit.Press(2);
            this.rig.WaitFor(new Dictionary<string, string> { { "BUTTON_CH3_IS_ON[2]", "1" }, { "BUTTON_CH2_IS_ON[1]", "1" } });
            this.rig.Unit.Release(9);
            this.rig.Unit.Release(2);
            this.rig.WaitFor(new Dictionary<string, string> { { "BUTTON_CH3_IS_ON[2]", "0" }, { "BUTTON_CH2_IS_ON[1]", "0" } });
        }
    }

    /// <summary>
    /// Job 17 on the CDT100 MkI: one switch a channel.
    /// </summary>
    [Collection("MkI")]
    public class MkIButtonTests
    {
        private readonly Rig rig;

        public MkIButtonTests(MkIRig rig)
        {
            this.rig = rig;
        }

        [Fact]
        public void ButtonPressedAtTheUnitShowsOnItsChannel()
        {
            this.rig.Unit.Press(3);
            this.rig.WaitFor("BUTTON_CH3_IS_ON", 1, 1);
            this.rig.Unit.Release(3);
            this.rig.WaitFor("BUTTON_CH3_IS_ON", 1, 0);
        }
    }

    /// <summary>
    /// Jobs 2 and 19 on a module of its own, since both drop the connection.
    /// </summary>
    public class ReconnectTests
    {
        [Fact]
        public void ReinitializeDropsTheOutputsAndComesBackFromAFreshConnection()
        {
            using Rig rig = new Rig(0);
            rig.Changes.Clear();
            rig.Received.Clear();

            rig.Press("REINITIALIZE");

            Assert.Contains("IS_COMMUNICATING = 0", rig.Changes);
            Assert.Contains("IS_INITIALIZED = 0", rig.Changes);
            rig.WaitFor(rig.Mirror(rig.Unit.State));
            Assert.Contains("VERSION", rig.Received);
            Assert.Contains("GAS", rig.Received);
        }

        /// <summary>
        /// Three commands go unanswered (5 s each, 2 s apart), then the module reinitializes, and
        /// it connects again once the unit answers.
        /// </summary>
        [Fact]
        public void LostCommunicationReinitializesAndReconnects()
        {
            using Rig rig = new Rig(3);
            rig.Unit.Stop();
            rig.Press("TRACKING_TOGGLE");

            rig.WaitFor("IS_COMMUNICATING", "0", 30000);
            Assert.Equal("0", rig.Get("IS_INITIALIZED"));
            rig.Unit.Start();
            rig.WaitFor(rig.Mirror(rig.Unit.State), 20000);
        }
    }

    /// <summary>
    /// Job 18 on a module of its own, for its 15 s polls.
    /// </summary>
    public class LatchingTests
    {
        [Fact]
        public void LatchingPollsTheSwitchesWhileHeld()
        {
            using Rig rig = new Rig(1);
            rig.Unit.Switch[0, 1] = true;

            rig.Host.Push("ENABLE_LATCHING_MICS", 0);
            rig.WaitFor("LATCHING_MICS_ENABLED", "1");
            rig.WaitFor("BUTTON_CH1_IS_ON", 2, 1, 20000);
            rig.Unit.Switch[1, 2] = true;
            rig.Press("REINITIALIZE");
            rig.WaitFor(new Dictionary<string, string> { { "IS_INITIALIZED", "1" }, { "BUTTON_CH1_IS_ON[2]", "1" }, { "BUTTON_CH2_IS_ON[3]", "1" } }, 3000);

            rig.Host.Release("ENABLE_LATCHING_MICS", 0);
            rig.WaitFor("LATCHING_MICS_ENABLED", "0");
            rig.Press("REINITIALIZE");
            rig.WaitFor(new Dictionary<string, string> { { "IS_INITIALIZED", "1" }, { "BUTTON_CH1_IS_ON[2]", "0" }, { "BUTTON_CH2_IS_ON[3]", "0" } });
        }
    }

    /// <summary>
    /// Job 3's error path: a device type outside 0..3 connects nothing.
    /// </summary>
    public class UnknownDeviceTypeTests
    {
        [Fact]
        public void UnknownDeviceTypeTracesAndConnectsNothing()
        {
            using Rig rig = new Rig(4, 0, false);
            rig.Host.Push("ENABLE_DEBUG", 0);

            rig.Host.Start();

            Rig.WaitUntil(() => rig.Trace.Contains("TaltaRio[127.0.0.1][Configure.Error.Device Type Not Recognized]"), 10000);
            Assert.Contains("TaltaRio[127.0.0.1][Configure.Error.Device Type Not Recognized]", rig.Trace);
            Thread.Sleep(500);
            Assert.Empty(rig.Received);
        }
    }
}
