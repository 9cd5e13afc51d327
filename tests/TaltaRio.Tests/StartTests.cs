using Xunit;

namespace TaltaRio.Tests
{
    /// <summary>
    /// Job 1: started as the processor starts it, the module communicates, initializes and shows
    /// the unit's state on every feedback output.
    /// </summary>
    public abstract class StartTests
    {
        private readonly Rig rig;

        protected StartTests(Rig rig)
        {
            this.rig = rig;
        }

        [Fact]
        public void OutputsMirrorTheUnitOnceInitialized()
        {
            Assert.Empty(Rig.Mismatches(this.rig.Mirror(this.rig.StartState), this.rig.StartOutputs));
        }
    }

    [Collection("MkI")] public class StartMkI : StartTests { public StartMkI(MkIRig rig) : base(rig) { } }
    [Collection("MkII")] public class StartMkII : StartTests { public StartMkII(MkIIRig rig) : base(rig) { } }
    [Collection("C303D")] public class StartC303D : StartTests { public StartC303D(C303DRig rig) : base(rig) { } }
    [Collection("Tim")] public class StartTim : StartTests { public StartTim(TimRig rig) : base(rig) { } }
    [Collection("TimDuty")] public class StartTimDuty : StartTests { public StartTimDuty(TimDutyRig rig) : base(rig) { } }
}
