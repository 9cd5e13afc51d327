using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Example;
using UnitStandIn;
using Xunit;

[assembly: CollectionBehavior(MaxParallelThreads = 16)]

namespace TaltaRio.Tests
{
    /// <summary>
    /// A unit stand-in and the module started against it by the example's host, as a user runs
    /// them. Keeps the module's outputs as the host reports them and its trace lines.
    /// </summary>
    public class Rig : IDisposable
    {
        public readonly ushort DeviceType;
        public readonly ushort BrightnessType;
        public readonly int Channels;
        public readonly Unit Unit;
        public readonly ModuleHost Host;
        public readonly ConcurrentQueue<string> Trace = new ConcurrentQueue<string>();
        public readonly ConcurrentQueue<string> Received = new ConcurrentQueue<string>();
        /// <summary>
        /// Every output change the host reported, in order.
        /// </summary>
        public readonly ConcurrentQueue<string> Changes = new ConcurrentQueue<string>();
        private readonly ConcurrentDictionary<string, string> outputs = new ConcurrentDictionary<string, string>();

        /// <summary>
        /// The unit's state at start and the outputs at the moment IS_INITIALIZED went high.
        /// </summary>
        public readonly UnitState StartState;
        public Dictionary<string, string> StartOutputs;

        public Rig(ushort deviceType, ushort brightnessType = 0, bool start = true)
        {
            this.DeviceType = deviceType;
            this.BrightnessType = brightnessType;
            this.Channels = deviceType == 3 ? 15 : deviceType == 2 ? 1 : 4;
            this.Unit = new Unit(deviceType, 0, brightnessType);
            this.Unit.Log += line => { if (line.StartsWith("<- ")) this.Received.Enqueue(line.Substring(3)); };
            this.SetStartState(this.Unit.State);
            this.StartState = this.Unit.State.Copy();
            this.Unit.Start();
            this.Host = new ModuleHost(deviceType, "127.0.0.1", (ushort)this.Unit.Port, brightnessType);
            this.Host.TraceWritten += this.Trace.Enqueue;
            this.Host.OutputChanged += line =>
            {
                this.Changes.Enqueue(line);
                string[] pair = line.Split(" = ", 2);
                this.outputs[pair[0]] = pair[1];
                if (line == "IS_INITIALIZED = 1" && this.StartOutputs == null)
                    this.StartOutputs = new Dictionary<string, string>(this.outputs);
            };
            if (start)
            {
                this.Host.Start();
                this.WaitFor("IS_INITIALIZED", "1", 15000);
            }
        }

        /// <summary>
        /// A state unlike the unit's defaults, so that mirrored outputs show it came from the unit.
        /// </summary>
        private void SetStartState(UnitState state)
        {
            int max = state.Level[0, 0];
            state.SwitchAddress = 'C';
            state.Arm = true;
            state.Phantom[2] = true;
            state.Led[this.Channels - 1, 1] = true;
            state.Led[0, 2] = true;
            state.Level[0, 1] = max / 2;
            state.Level[this.Channels - 1, 2] = max == 100 ? 10 : 0;
            state.Apt = 1;
            state.Tracking = false;
            state.NoiseSup = true;
            state.Eq[2] = -4;
        }

        /// <summary>
        /// Pushes a digital input and releases it.
        /// </summary>
        public void Press(string name, int k = 0)
        {
            this.Host.Push(name, k);
            this.Host.Release(name, k);
        }

        public string Get(string name)
        {
            return Get(this.outputs, name);
        }

        private static string Get(IDictionary<string, string> outputs, string name)
        {
            string value;
            return outputs.TryGetValue(name, out value) ? value : name.EndsWith("_TEXT") ? "" : "0";
        }

        /// <summary>
        /// Each output of expected that the outputs given show otherwise.
        /// </summary>
        public IEnumerable<string> Mismatches(Dictionary<string, string> expected)
        {
            return Mismatches(expected, this.outputs);
        }

        public static IEnumerable<string> Mismatches(Dictionary<string, string> expected, IDictionary<string, string> outputs)
        {
            return expected.Where(e => Get(outputs, e.Key) != e.Value).Select(e => string.Format("{0} is {1}, not {2}", e.Key, Get(outputs, e.Key), e.Value)).ToList();
        }

        public static string Name(string name, int k)
        {
            return k == 0 ? name : string.Format("{0}[{1}]", name, k);
        }

        /// <summary>
        /// Waits until every output named has its value; fails with those that have not.
        /// </summary>
        public void WaitFor(Dictionary<string, string> expected, int timeout = 10000)
        {
            WaitUntil(() => !this.Mismatches(expected).Any(), timeout);
            Assert.Empty(this.Mismatches(expected));
        }

        public void WaitFor(string name, string value, int timeout = 10000)
        {
            this.WaitFor(new Dictionary<string, string> { { name, value } }, timeout);
        }

        public void WaitFor(string name, int k, int value, int timeout = 10000)
        {
            this.WaitFor(Name(name, k), value.ToString(), timeout);
        }

        /// <summary>
        /// Waits until the unit has received a command.
        /// </summary>
        public void WaitForCommand(string command, int timeout = 5000)
        {
            WaitUntil(() => this.Received.Contains(command), timeout);
            Assert.Contains(command, this.Received);
        }

        public static void WaitUntil(Func<bool> condition, int timeout)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeout);
            while (!condition() && DateTime.Now < end)
                Thread.Sleep(20);
        }

        /// <summary>
        /// Each feedback output as it must be when it mirrors this state of the unit.
        /// </summary>
        public Dictionary<string, string> Mirror(UnitState state)
        {
            Dictionary<string, string> expected = new Dictionary<string, string>();
            expected["IS_COMMUNICATING"] = "1";
            expected["IS_INITIALIZED"] = "1";
            if (this.DeviceType != 2)
                expected["IP_ADDRESS_TEXT"] = "127.0.0.1";
            if (this.DeviceType <= 1)
            {
                expected["SWITCH_ADDRESS_TEXT"] = state.SwitchAddress.ToString();
                expected["ARM_C_MIC_IS_UP"] = Flag(state.Arm);
                for (int k = 1; k <= 4; k++)
                    expected[Name("PHANTOM_IS_ON", k)] = Flag(state.Phantom[k - 1]);
            }
            string[] colours = { "LED_R", "LED_G", "LED_B" };
            for (int ch = 1; ch <= this.Channels; ch++)
                for (int colour = 0; colour < 3; colour++)
                {
                    bool none = this.DeviceType == 0 && colour == 2;
                    expected[Name(colours[colour] + "_IS_ON", ch)] = none ? "0" : Flag(state.Led[ch - 1, colour]);
                    expected[Name(colours[colour] + "_BRIGHT_LEVEL", ch)] = none ? "0" : this.Level(state.Level[ch - 1, colour]).ToString();
                }
            if (this.DeviceType == 3)
            {
                expected["TRACKING_IS_ON"] = Flag(state.Tracking);
                expected["NOISESUP_IS_ON"] = Flag(state.NoiseSup);
                for (int k = 1; k <= 4; k++)
                    expected[Name("APT_IS_ACTIVE", k)] = Flag(state.Apt == k - 1);
                for (int k = 1; k <= 3; k++)
                    expected[Name("EQ_LEVEL", k)] = LevelConverter.ScaleToCrestronEQ((short)state.Eq[k - 1]).ToString();
            }
            return expected;
        }

        /// <summary>
        /// A level as the unit's list reply gives it, on the module's 0..65535 scale: the CH32
        /// scale for the CDT100 MkI, RGB (0..255) for the MkII and the standard TIM-1000, and
        /// the TSB scale for the C303D and the duty-cycle TIM-1000.
        /// </summary>
        public ushort Level(int level)
        {
            if (this.DeviceType == 0)
                return LevelConverter.ScaleToCrestronCH32((ushort)level);
            if (this.DeviceType == 1 || (this.DeviceType == 3 && this.BrightnessType == 0))
                return LevelConverter.ScaleToCrestronRGB((ushort)level);
            return LevelConverter.ScaleToCrestronTSB((ushort)level);
        }

        private static string Flag(bool value)
        {
            return value ? "1" : "0";
        }

        public void Dispose()
        {
            this.Unit.Dispose();
        }
    }

    internal static class Setup
    {
        /// <summary>
        /// Tests that wait hold pool threads, while the sockets and timers they wait on need
        /// pool threads too: start with enough of them.
        /// </summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void MorePoolThreads()
        {
            ThreadPool.SetMinThreads(64, 64);
        }
    }

    public class MkIRig : Rig { public MkIRig() : base(0) { } }
    public class MkIIRig : Rig { public MkIIRig() : base(1) { } }
    public class C303DRig : Rig { public C303DRig() : base(2) { } }
    public class TimRig : Rig { public TimRig() : base(3, 0) { } }
    public class TimDutyRig : Rig { public TimDutyRig() : base(3, 1) { } }

    [CollectionDefinition("MkI")] public class MkICollection : ICollectionFixture<MkIRig> { }
    [CollectionDefinition("MkII")] public class MkIICollection : ICollectionFixture<MkIIRig> { }
    [CollectionDefinition("C303D")] public class C303DCollection : ICollectionFixture<C303DRig> { }
    [CollectionDefinition("Tim")] public class TimCollection : ICollectionFixture<TimRig> { }
    [CollectionDefinition("TimDuty")] public class TimDutyCollection : ICollectionFixture<TimDutyRig> { }
}
