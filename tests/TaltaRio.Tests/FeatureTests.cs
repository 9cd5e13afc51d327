using System.Collections.Generic;
using System.Linq;
using UnitStandIn;
using Xunit;

namespace TaltaRio.Tests
{
    /// <summary>
    /// Jobs 9 and 10, LED state and brightness, for every device type.
    /// </summary>
    public abstract class LedTests
    {
        protected readonly Rig rig;

        protected LedTests(Rig rig)
        {
            this.rig = rig;
        }

        [Fact]
        public void LedStateFollowsAllAndEachInput()
        {
            int last = this.rig.Channels;
            if (this.rig.DeviceType != 2)
            {
                this.rig.Press("LED_R_ALL_OFF");
                this.rig.Press("LED_G_ALL_ON");
                // Waits until, on every channel 1..last, red reads 0 and green reads 1.
                this.rig.WaitFor(Enumerable.Range(1, last).SelectMany(k => new[] { KeyValuePair.Create(Rig.Name("LED_R_IS_ON", k), "0"), KeyValuePair.Create(Rig.Name("LED_G_IS_ON", k), "1") }).ToDictionary(e => e.Key, e => e.Value));
            }
            // The per-channel inputs act on the last channel for red and on channel 1 for green.
            // For the C303D, where last is 1, both act on the same channel.
            this.rig.Press("LED_R_ON", last);
            this.rig.Press("LED_G_OFF", 1);
            this.rig.WaitFor(new Dictionary<string, string> { { Rig.Name("LED_R_IS_ON", last), "1" }, { "LED_G_IS_ON[1]", "0" } });
            // Red on the last channel was just reported on, so the toggle sends it off.
            this.rig.Press("LED_R_TOGGLE", last);
            this.rig.WaitFor("LED_R_IS_ON", last, 0);
            Assert.False(this.rig.Unit.State.Led[last - 1, 0] || this.rig.Unit.State.Led[0, 1]);
        }

        /// <summary>
        /// Each type sends the level on its own scale and shows the unit's answer on 0..65535:
        /// 0..255 for the MkII and the standard TIM-1000, 10..100 in steps of 10 for the others.
        /// </summary>
        [Fact]
        public void LedBrightnessGoesThroughTheTypesScale()
        {
            bool rgb = this.rig.DeviceType == 1 || (this.rig.DeviceType == 3 && this.rig.BrightnessType == 0);
            int last = this.rig.Channels;
            this.rig.Host.Analog("LED_R_BRIGHT_SET", last, 32767);
            // Half scale, 32767, becomes 127 on 0..255 and reads back as 127 × 257 = 32639. On
            // 10..100 it is 10 + 0.5 × 90 ≈ 55, taken to the step 60, which reads back as (60 −
            // 10) / 90 × 65535 ≈ 36408.
            this.rig.WaitFor("LED_R_BRIGHT_LEVEL", last, rgb ? 32639 : 36408);
            Assert.Equal(rgb ? 127 : 60, this.rig.Unit.State.Level[last - 1, 0]);
            if (this.rig.DeviceType == 2)
                return;
            // The channel argument 0 goes with an all-channel input.
            this.rig.Host.Analog("LED_G_ALL_BRIGHT_SET", 0, 13107);
            // 13107 is a fifth of full scale. It becomes 51 on 0..255, which reads back as 51 ×
            // 257 = 13107. On 10..100 it is 10 + 0.2 × 90 = 28, taken to the step 30, which reads
            // back as 14563.
            this.rig.WaitFor(new Dictionary<string, string> { { "LED_G_BRIGHT_LEVEL[1]", rgb ? "13107" : "14563" }, { Rig.Name("LED_G_BRIGHT_LEVEL", last), rgb ? "13107" : "14563" } });
            // Index 1 is channel 2, which the all-channel input also reached.
            Assert.Equal(rgb ? 51 : 30, this.rig.Unit.State.Level[1, 1]);
        }
    }

    /// <summary>
    /// xUnit runs the inherited facts once per concrete class. Classes that name the same
    /// collection share its rig and do not run in parallel.
    /// </summary>
    [Collection("MkI")] public class LedMkI : LedTests { public LedMkI(MkIRig rig) : base(rig) { } }
    [Collection("MkII")] public class LedMkII : LedTests { public LedMkII(MkIIRig rig) : base(rig) { } }
    [Collection("C303D")] public class LedC303D : LedTests { public LedC303D(C303DRig rig) : base(rig) { } }
    [Collection("Tim")] public class LedTim : LedTests { public LedTim(TimRig rig) : base(rig) { } }
    [Collection("TimDuty")] public class LedTimDuty : LedTests { public LedTimDuty(TimDutyRig rig) : base(rig) { } }

    /// <summary>
    /// Jobs 6, 7 and 8, arm-c mic, presets and phantom power, for the two CDT100 types.
    /// </summary>
    public abstract class CdtTests
    {
        protected readonly Rig rig;

        protected CdtTests(Rig rig)
        {
            this.rig = rig;
        }

        [Fact]
        public void ArmFollowsUpDownAndToggle()
        {
            this.rig.Press("ARM_C_MIC_DOWN");
            this.rig.WaitFor("ARM_C_MIC_IS_UP", "0");
            this.rig.Press("ARM_C_MIC_UP");
            this.rig.WaitFor("ARM_C_MIC_IS_UP", "1");
            this.rig.Press("ARM_C_MIC_TOGGLE");
            // The toggle starts from up, reported just before, so it ends down.
            this.rig.WaitFor("ARM_C_MIC_IS_UP", "0");
            Assert.False(this.rig.Unit.State.Arm);
        }

        [Fact]
        public void PresetSavePulsesAndLoadBringsTheSavedStateBack()
        {
            this.rig.Press("PRESET_SAVE");
            this.rig.WaitFor("PRESET_SAVED", "1");
            this.rig.WaitFor("PRESET_SAVED", "0");
            // Copy clones the arrays, so the changes that follow leave this snapshot as it was at
            // save time.
            UnitState saved = this.rig.Unit.State.Copy();

            this.rig.Press("PHANTOM_TOGGLE", 1);
            this.rig.Press("ARM_C_MIC_TOGGLE");
            this.rig.Press("LED_G_TOGGLE", 2);
            this.rig.Host.Analog("LED_R_BRIGHT_SET", 3, 13107);
            // Waits on the last of the four changes. For type 0, 13107 lands on the 10..100 step
            // 30, which reads back as 14563; for the MkII it reads back unchanged.
            this.rig.WaitFor("LED_R_BRIGHT_LEVEL", 3, this.rig.DeviceType == 0 ? 14563 : 13107);
            // At least one output must differ from the snapshot, otherwise the load below would
            // prove nothing.
            Assert.NotEmpty(this.rig.Mismatches(this.rig.Mirror(saved)));

            this.rig.Press("PRESET_LOAD");
            // Passes only if the load restores every output to the saved state.
            this.rig.WaitFor(this.rig.Mirror(saved));
        }

        [Fact]
        public void PhantomFollowsAllAndEachInput()
        {
            this.rig.Press("PHANTOM_ALL_ON");
            this.rig.WaitFor(new Dictionary<string, string> { { "PHANTOM_IS_ON[1]", "1" }, { "PHANTOM_IS_ON[2]", "1" }, { "PHANTOM_IS_ON[3]", "1" }, { "PHANTOM_IS_ON[4]", "1" } });
            this.rig.Press("PHANTOM_OFF", 2);
            this.rig.Press("PHANTOM_TOGGLE", 3);
            // Channel 3 was on after ALL_ON, so its toggle turns it off; channels 1 and 4 keep the
            // ALL_ON value.
            this.rig.WaitFor(new Dictionary<string, string> { { "PHANTOM_IS_ON[1]", "1" }, { "PHANTOM_IS_ON[2]", "0" }, { "PHANTOM_IS_ON[3]", "0" }, { "PHANTOM_IS_ON[4]", "1" } });
            this.rig.Press("PHANTOM_ON", 2);
            this.rig.WaitFor("PHANTOM_IS_ON", 2, 1);
            this.rig.Press("PHANTOM_ALL_OFF");
            this.rig.WaitFor(new Dictionary<string, string> { { "PHANTOM_IS_ON[1]", "0" }, { "PHANTOM_IS_ON[2]", "0" }, { "PHANTOM_IS_ON[3]", "0" }, { "PHANTOM_IS_ON[4]", "0" } });
        }

        /// <summary>
        /// A toggle inverts what the unit last reported, not what the unit holds now: a phantom
        /// switched on at the unit without a report is switched on again.
        /// </summary>
        [Fact]
        public void ToggleWorksFromTheLastReportedState()
        {
            this.rig.Press("PHANTOM_OFF", 4);
            this.rig.WaitFor("PHANTOM_IS_ON", 4, 0);
            this.rig.Unit.State.Phantom[3] = true;

            this.rig.Press("PHANTOM_TOGGLE", 4);

            // The toggle is expected to send on (1), taken from the last reported off, even though
            // the unit already holds on.
            this.rig.WaitForCommand("PP 4 1");
            this.rig.WaitFor("PHANTOM_IS_ON", 4, 1);
        }
    }

    [Collection("MkI")] public class CdtMkI : CdtTests { public CdtMkI(MkIRig rig) : base(rig) { } }
    [Collection("MkII")] public class CdtMkII : CdtTests { public CdtMkII(MkIIRig rig) : base(rig) { } }

    /// <summary>
    /// Jobs 11 to 16 of the TIM-1000: identify and find, defaults, tracking light, noise
    /// suppression, APT and EQ.
    /// </summary>
    [Collection("Tim")]
    public class TimTests
    {
        private readonly Rig rig;

        public TimTests(TimRig rig)
        {
            this.rig = rig;
        }

        [Fact]
        public void IdentifyAndFindReachTheUnit()
        {
            this.rig.Press("IDENTIFY_UNIT_ON");
            this.rig.WaitForCommand("ID 1");
            this.rig.Press("IDENTIFY_UNIT_OFF");
            this.rig.WaitForCommand("ID 0");
            this.rig.Press("FIND_UNIT");
            this.rig.WaitForCommand("FU");
        }

        [Fact]
        public void DefaultsResetsTheUnitAndEveryOutputShowsIt()
        {
            this.rig.Press("TRACKING_ON");
            // Full scale is +6 dB, which reads back as 65535, and it moves band 2 (Eq[1]) off its
            // initial 0.
            this.rig.Host.Analog("EQ_SET", 2, 65535);
            this.rig.WaitFor("EQ_LEVEL", 2, 65535);

            this.rig.Press("DEFAULTS");

            this.rig.WaitForCommand("DEFAULTS");
            this.rig.WaitFor(this.rig.Mirror(this.rig.Unit.State));
            Assert.Equal(0, this.rig.Unit.State.Eq[1]);
        }

        [Fact]
        public void TrackingFollowsOnOffAndToggle()
        {
            this.rig.Press("TRACKING_ON");
            this.rig.WaitFor("TRACKING_IS_ON", "1");
            this.rig.Press("TRACKING_OFF");
            this.rig.WaitFor("TRACKING_IS_ON", "0");
            // Tracking was just set off, so the toggle turns it on.
            this.rig.Press("TRACKING_TOGGLE");
            this.rig.WaitFor("TRACKING_IS_ON", "1");
            Assert.True(this.rig.Unit.State.Tracking);
        }

        [Fact]
        public void NoiseSuppressionFollowsOnOffAndToggle()
        {
            this.rig.Press("NOISESUP_ON");
            this.rig.WaitFor("NOISESUP_IS_ON", "1");
            this.rig.Press("NOISESUP_OFF");
            this.rig.WaitFor("NOISESUP_IS_ON", "0");
            // Noise suppression was just set off, so the toggle turns it on.
            this.rig.Press("NOISESUP_TOGGLE");
            this.rig.WaitFor("NOISESUP_IS_ON", "1");
            Assert.True(this.rig.Unit.State.NoiseSup);
        }

        [Fact]
        public void AptSetMakesItsOneOutputActive()
        {
            this.rig.Press("APT_SET", 2);
            // Exactly one APT output is active at a time.
            this.rig.WaitFor(new Dictionary<string, string> { { "APT_IS_ACTIVE[1]", "0" }, { "APT_IS_ACTIVE[2]", "1" }, { "APT_IS_ACTIVE[3]", "0" }, { "APT_IS_ACTIVE[4]", "0" } });
            this.rig.Press("APT_SET", 4);
            this.rig.WaitFor(new Dictionary<string, string> { { "APT_IS_ACTIVE[2]", "0" }, { "APT_IS_ACTIVE[4]", "1" } });
            // Input 4 leaves the unit holding 3, so the unit's value is one below the input
            // number.
            Assert.Equal(3, this.rig.Unit.State.Apt);
        }

        /// <summary>
        /// 0..65535 is -20..+6 dB: 40000 is sent as -4 dB, which reads back as 40329.
        /// </summary>
        [Fact]
        public void EqSetReachesTheUnitInDecibels()
        {
            // The 26 dB span gives −20 + 40000 × 26 / 65535 ≈ −4.13, sent as −4, which reads back
            // as 16 / 26 × 65535 ≈ 40329. The input 0 gives −20 dB, which reads back as 0.
            this.rig.Host.Analog("EQ_SET", 1, 40000);
            this.rig.Host.Analog("EQ_SET", 3, 0);
            this.rig.WaitFor(new Dictionary<string, string> { { "EQ_LEVEL[1]", "40329" }, { "EQ_LEVEL[3]", "0" } });
            // EQ inputs count from 1 and the unit's bands count from 0, so inputs 1 and 3 land in
            // Eq[0] and Eq[2].
            Assert.Equal(new[] { -4, -20 }, new[] { this.rig.Unit.State.Eq[0], this.rig.Unit.State.Eq[2] });
        }
    }
}
