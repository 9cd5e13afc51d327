/*
 * Turns between device text replies, device commands and the 0–65535 levels used on the Crestron
 * side. Reply data already matched by a regular expression is turned into Response subclasses by
 * static parsers. C303D builds each command with CommandBuilder, scales levels through
 * LevelConverter and hands the command to its listener with a priority. Lists of LEDs, buttons and
 * phantom channels are read with 1-based indexes, and an index out of range returns 0 or false
 * instead of throwing.
 */
using System.Collections.Generic;
using CCI_Library;
using Crestron.SimplSharp;
using System;
using System.Text.RegularExpressions;

namespace TaltaRio
{
    /// <summary>
    /// Holds one LED state and one button state per channel from a single status reply, kept in
    /// parallel lists built by the static parsers below.
    /// </summary>
    public class ResponseLedAndButtonStateList : Response
    {
        private List<ResponseLedState> ledList;
        private List<ResponseButtonState> buttonList;
        public ResponseLedAndButtonStateList(ByteBuffer data, List<ResponseLedState> ledList, List<ResponseButtonState> buttonList) : base(data)
        {
            this.ledList = ledList;
            this.buttonList = buttonList;
        }
        public ushort GetLedCount() { return (ushort)this.ledList.Count; }
        public ushort GetButtonCount() { return (ushort)this.buttonList.Count; }
        /// <summary>
        /// Callers pass 1-based channel numbers, so index 1 reads element 0; index 0 or anything
        /// above the count returns 0 here and false in the two getters below.
        /// </summary>
        public ushort GetButtonSwitchCount(ushort index) { if (index > 0 && index <= this.buttonList.Count) return this.buttonList[index - 1].GetSwitchCount(); else return 0; }
        public bool GetLedState(ushort index, ColorMap color) { if (index > 0 && index <= this.ledList.Count) return this.ledList[index - 1].GetState(color); else return false; }
        public bool GetButtonState(ushort index, ushort sw) { if (index > 0 && index <= this.buttonList.Count) return this.buttonList[index - 1].GetState(sw); else return false; }

        /// <summary>
        /// Builds per-channel state from named regex groups, using the channel number as a suffix,
        /// so channelCount 2 reads red1…button1sw3 and then red2…button2sw3. A group that is absent
        /// or not numeric makes ushort.Parse throw, so the whole parse fails rather than returning
        /// a partial list.
        /// </summary>
        public static ResponseLedAndButtonStateList ParseGTSResponse(ByteBuffer data, Match match, ushort channelCount)
        {
            List<ResponseLedState> ledList = new List<ResponseLedState>();
            List<ResponseButtonState> buttonList = new List<ResponseButtonState>();
            for (ushort index = 1; index <= channelCount; index++)
            {
                List<StateMap> colors = new List<StateMap>();
                List<StateMap> button = new List<StateMap>();
                // The colour list is positional, and ResponseLedState receives it in red, green,
                // blue order.
                colors.Add(StateMap.Find(ushort.Parse(match.Groups[string.Format("red{0}", index)].Value)));
                colors.Add(StateMap.Find(ushort.Parse(match.Groups[string.Format("green{0}", index)].Value)));
                colors.Add(StateMap.Find(ushort.Parse(match.Groups[string.Format("blue{0}", index)].Value)));
                // This reply format reports three switches per button, so each ResponseButtonState
                // here gets three entries.
                button.Add(StateMap.Find(ushort.Parse(match.Groups[string.Format("button{0}sw1", index)].Value)));
                button.Add(StateMap.Find(ushort.Parse(match.Groups[string.Format("button{0}sw2", index)].Value)));
                button.Add(StateMap.Find(ushort.Parse(match.Groups[string.Format("button{0}sw3", index)].Value)));
                ledList.Add(new ResponseLedState(data, colors));
                buttonList.Add(new ResponseButtonState(data, button));
            }
            return new ResponseLedAndButtonStateList(data, ledList, buttonList);
        }
        /// <summary>
        /// Same as ParseGTSResponse except that each channel's button is a single group named
        /// button{n}, so each button state holds one entry.
        /// </summary>
        public static ResponseLedAndButtonStateList ParseGTSExtendedResponse(ByteBuffer data, Match match, ushort channelCount)
        {
            List<ResponseLedState> ledList = new List<ResponseLedState>();
            List<ResponseButtonState> buttonList = new List<ResponseButtonState>();
            for (ushort index = 1; index <= channelCount; index++)
            {
                List<StateMap> colors = new List<StateMap>();
                List<StateMap> button = new List<StateMap>();
                colors.Add(StateMap.Find(ushort.Parse(match.Groups[string.Format("red{0}", index)].Value)));
                colors.Add(StateMap.Find(ushort.Parse(match.Groups[string.Format("green{0}", index)].Value)));
                colors.Add(StateMap.Find(ushort.Parse(match.Groups[string.Format("blue{0}", index)].Value)));
                button.Add(StateMap.Find(ushort.Parse(match.Groups[string.Format("button{0}", index)].Value)));
                ledList.Add(new ResponseLedState(data, colors));
                buttonList.Add(new ResponseButtonState(data, button));
            }
            return new ResponseLedAndButtonStateList(data, ledList, buttonList);
        }
        /// <summary>
        /// For the CH32 reply each channel has only red and green groups plus one button group, so
        /// each LED state here gets two colours.
        /// </summary>
        public static ResponseLedAndButtonStateList ParseGCH32Response(ByteBuffer data, Match match, ushort channelCount)
        {
            List<ResponseLedState> ledList = new List<ResponseLedState>();
            List<ResponseButtonState> buttonList = new List<ResponseButtonState>();
            for (ushort index = 1; index <= channelCount; index++)
            {
                List<StateMap> colors = new List<StateMap>();
                List<StateMap> button = new List<StateMap>();
                colors.Add(StateMap.Find(ushort.Parse(match.Groups[string.Format("red{0}", index)].Value)));
                colors.Add(StateMap.Find(ushort.Parse(match.Groups[string.Format("green{0}", index)].Value)));
                button.Add(StateMap.Find(ushort.Parse(match.Groups[string.Format("button{0}", index)].Value)));
                ledList.Add(new ResponseLedState(data, colors));
                buttonList.Add(new ResponseButtonState(data, button));
            }
            return new ResponseLedAndButtonStateList(data, ledList, buttonList);
        }
    }
}

namespace TaltaRio
{
    using CCI_Library;
    using System;

    using Crestron.SimplSharp;

    /// <summary>
    /// Device driver that supports only LED state and brightness. Every poll, phantom, preset and
    /// audio setting override is an empty body.
    /// </summary>
    public class C303D : DeviceBase
    {
        public C303D(IDebugger debugger, IDeviceListener listener) : base(debugger, listener, 1, 3, 1) { }
        /// <summary>
        /// Queues a state query and a brightness query for channelCount at query priority.
        /// Initialization finishes only when replies fill ledsState, which IsInitialized checks.
        /// </summary>
        public override void GetInitialized()
        {
            try
            {
                this.Debug("GetInitialized");
                if (listener != null)
                {
                    listener.ForwardMessage(CommandBuilder.GetLedTSState(this.channelCount), Constants.PRIORITY_QUERY);
                    listener.ForwardMessage(CommandBuilder.GetLedTSBrightness(channelCount), Constants.PRIORITY_QUERY);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged through Debug and not rethrown, so a failed query leaves
                // the device uninitialized without stopping the caller.
                this.Debug(string.Format("C303D.GetInitialized.Exception.{0}", ex.Message));
            }
        }
        public override bool IsInitialized()
        {
            // Reports ready only once the LED state store says every LED has been filled from
            // device replies.
            return ledsState.IsInitialized();
        }
        /// <summary>
        /// Converts a flat button number into a channel and a switch using the C303D entry in the
        /// shared button table.
        /// </summary>
        public override ushort MapButtonChannel(ushort button)
        {
            return ButtonMapper.MapButtonChannel(DeviceMap.C303D, button);
        }
        public override ushort MapButtonSwitch(ushort button)
        {
            return ButtonMapper.MapButtonSwitch(DeviceMap.C303D, button);
        }
        /// <summary>
        /// Converts the numeric colour and state through ColorMap.Find and StateMap.Find and sends
        /// a TS state command at command priority. Nothing is sent when there is no listener.
        /// </summary>
        public override void SetLedState(ushort index, ushort color, ushort state)
        {
            if (this.listener != null)
            {
                listener.ForwardMessage(CommandBuilder.SetLedTSState(index, ColorMap.Find(color), StateMap.Find(state)), Constants.PRIORITY_COMMAND);
            }
        }
        /// <summary>
        /// Toggles by reading the last known state from ledsState, inverting it and sending the
        /// result through SetLedState. ledsState is not written here, so a second toggle before the
        /// device replies sends the same value again.
        /// </summary>
        public override void ToggleLedState(ushort index, ushort color)
        {
            if (this.ledsState != null)
            {
                bool state = !CrestronSimplPlusHelper.FromCrestronBool(ledsState.GetState(index, color));
                SetLedState(index, color, CrestronSimplPlusHelper.ToCrestronBool(state));
            }
        }
        public override void SetLedBright(ushort index, ushort color, ushort value)
        {
            if (this.listener != null)
            {
                // The Crestron level is scaled with the CH32 conversion before it is placed in the
                // TS brightness command. For example, input 0 becomes device level 10.
                listener.ForwardMessage(CommandBuilder.SetLedTSBright(index, ColorMap.Find(color), LevelConverter.ScaleFromCrestronCH32(value)), Constants.PRIORITY_COMMAND);
            }
        }
        /// <summary>
        /// These overrides do nothing on this model.
        /// </summary>
        public override void PollButton() { }
        public override void PollLedState() { }
        public override void PollLedBright() { }
        public override void PollFull() { }
        public override void StartAsync(string localIP, int localPort) { }
        public override void SetArmC(ushort state) { }
        public override void ToggleArmC() { }
        public override void SetPhantomAll(ushort state) { }
        public override void SetPhantom(ushort index, ushort state) { }
        public override void TogglePhantom(ushort index) { }
        public override void SetLedStateAll(ushort color, ushort state) { }
        public override void SetLedBrightAll(ushort color, ushort value) { }
        public override void SavePreset() { }
        public override void LoadPreset() { }
        public override void SetIdentify(ushort state) { }
        public override void SetFind() { }
        public override void SetDefaults() { }
        public override void SetTracking(ushort state) { }
        public override void ToggleTracking() { }
        public override void SetNoiseSup(ushort state) { }
        public override void ToggleNoiseSup() { }
        public override void SetApt(ushort state) { }
        public override void SetEQ(ushort index, ushort value) { }
    }
}

namespace TaltaRio
{
    using CCI_Library;
    using System;
    using System.Collections.Generic;

    using Crestron.SimplSharp;

    /// <summary>
    /// Collection of per-channel phantom states with 1-based access, reporting initialized only
    /// when every entry is.
    /// </summary>
    public class PhantomsState : IInitialized
    {
        private IDebugger debugger;
        private List<PhantomState> list;
        public PhantomsState() { }
        public PhantomsState(IDebugger debugger, ushort phantomCount)
        {
            try
            {
                this.debugger = debugger;
                this.list = new List<PhantomState>();
                // One PhantomState is created for each phantom channel, all sharing the same
                // debugger.
                for (ushort index = 0; index < phantomCount; index++) this.list.Add(new PhantomState(this.debugger));
            }
            catch (Exception ex)
            {
                // Writes to the console directly, because the debugger field may not be set when
                // the exception occurs.
                CrestronConsole.PrintLine(string.Format("PhantomsState.Constructor.Exception.{0}", ex.Message));
            }
        }
        private void Debug(string message) { if (this.debugger != null) this.debugger.Debug(message); }
        public ushort GetPhantomCount() { return (ushort)this.list.Count; }
        /// <summary>
        /// Returns 0 for an index outside 1..count, and SetState and ToggleState ignore such
        /// indexes.
        /// </summary>
        public ushort GetState(ushort index) { if (index > 0 && index <= this.list.Count) return this.list[index - 1].GetState(); else return 0; }
        public void SetState(ushort index, bool state) { if (index > 0 && index <= this.list.Count) this.list[index - 1].SetState(state); }
        public void ToggleState(ushort index) { if (index > 0 && index <= this.list.Count) this.list[index - 1].ToggleState(); }
        /// <summary>
        /// An empty list counts as initialized, because the loop finds no entry that is false.
        /// </summary>
        public bool IsInitialized()
        {
            foreach (PhantomState phantomState in this.list)
            {
                if (!phantomState.IsInitialized()) return false;
            }
            return true;
        }
    }
}

namespace TaltaRio
{
    using CCI_Library;
    using System;

    using Crestron.SimplSharp;

    /// <summary>
    /// Wraps the address text taken from a device reply, keeping the raw buffer in the base
    /// Response.
    /// </summary>
    public class ResponseAddress : Response
    {
        private string address;
        public ResponseAddress(ByteBuffer data, string address) : base(data) { this.address = address; }
        public string GetAddress() { return this.address; }
    }
}

namespace TaltaRio
{
    using CCI_Library;
    using System;

    using Crestron.SimplSharp;

    /// <summary>
    /// Pairs one LED state with one button state for a single channel. The getters pass straight
    /// through to them.
    /// </summary>
    public class ResponseLedAndButtonState : Response
    {
        private ResponseLedState led;
        private ResponseButtonState button;
        public ResponseLedAndButtonState(ByteBuffer data, ResponseLedState led, ResponseButtonState button) : base(data)
        {
            this.led = led;
            this.button = button;
        }
        public bool GetLedState(ColorMap color) { return led.GetState(color); }
        public bool GetButtonState(ushort sw) { return button.GetState(sw); }
    }

}

namespace TaltaRio
{
    using CCI_Library;
    using System;

    /// <summary>
    /// Static conversions between device level ranges and the Crestron 0–65535 range. Integer casts
    /// truncate and results wrap on overflow.
    /// </summary>
    public class LevelConverter
    {
        // Scale Level to 65535
        public static ushort ScaleToCrestronRGB(ushort levelIn)
        {
            return (ushort)(levelIn * Constants.SCALE_255);
        }
        // Scale Level From 65535
        public static ushort ScaleFromCrestronRGB(ushort levelIn)
        {
            return (ushort)(levelIn / Constants.SCALE_255);
        }
        // Scale Level to 65535
        public static ushort ScaleToCrestronCH32(ushort levelIn)
        {
            // Device levels are treated as steps of ten that start at 10. Integer division drops
            // the units, so 57 gives 5 − 1 = 4 before scaling, and inputs below 10 give −1, which
            // wraps to 65535 on the ushort cast.
            ushort valueTop = (ushort)((levelIn / 10) - 1);
            ushort levelOut = (ushort)Math.Floor(valueTop * Constants.SCALE_9);
            return levelOut;
        }
        // Scale Level From 65535
        public static ushort ScaleFromCrestronCH32(ushort levelIn)
        {
            // The inverse of ScaleToCrestronCH32: after rounding up, one step is added back and
            // the result is multiplied by 10. Input 0 therefore gives device level 10, and every
            // result is a multiple of 10.
            ushort valueTop = (ushort)Math.Ceiling(levelIn / Constants.SCALE_9);
            ushort levelOut = (ushort)((valueTop + 1) * 10);
            return levelOut;
        }
        public static ushort ScaleToCrestronTSB(ushort levelIn)
        {
            // Unlike CH32, no offset is applied: 57 becomes step 5 and 0 stays 0.
            ushort valueTop = (ushort)(levelIn / 10);
            ushort levelOut = (ushort)Math.Floor(valueTop * Constants.SCALE_10);
            return levelOut;
        }
        public static ushort ScaleFromCrestronTSB(ushort levelIn)
        {
            // Rounds up to a step and multiplies by 10, so the device level is always a multiple
            // of 10 and input 0 gives 0.
            ushort valueTop = (ushort)Math.Ceiling(levelIn / Constants.SCALE_10);
            ushort levelOut = (ushort)(valueTop * 10);
            return levelOut;
        }
        public static ushort ScaleToCrestronEQ(short levelIn)
        {
            // The EQ range is −20 to +6, a span of 26.
            short valMin = -20;
            short valMax = 6;
            short value = (short)(levelIn - valMin);
            short range = (short)(valMax - valMin);
            // The result is the offset from −20 times 65535, divided by 26 in integer arithmetic.
            // Input 0 gives 20 × 65535 / 26 = 50411, −20 gives 0 and 6 gives 65535. Values outside
            // −20..6 wrap on the ushort cast.
            ushort levelOut = (ushort)(((value * ushort.MaxValue) / range));
            return levelOut;
        }
        public static short ScaleFromCrestronEQ(ushort levelIn)
        {
            short valMin = -20;
            short valMax = 6;
            short range = (short)(valMax - valMin);
            double scale = (double)ushort.MaxValue / range;
            // The cast to short truncates toward zero. 50411 gives about 19.9998 − 20, which
            // becomes 0, and 1000 gives about 0.397 − 20 = −19.6, which becomes −19. Most small
            // levels above 0 therefore map to −19, and 0 maps to −20.
            short levelOut = (short)(levelIn / scale + valMin);
            return levelOut;
        }
    }
}

namespace TaltaRio
{
    using CCI_Library;
    using System;

    /// <summary>
    /// Formats each device command as a constant keyword followed by space-separated arguments. LED
    /// state and brightness commands take the form "keyword channel colour=value".
    /// </summary>
    public class CommandBuilder
    {
        // Version
        public static Command DoHeartbeat()
        {
            // The heartbeat is a version query, so any reply shows the link is alive.
            return new Command(Constants.DEV_CMD_VERSION);
        }
        // Mode
        public static Command SetMode(ModeMap mode)
        {
            // Mode sends the map's value, while StateMap arguments elsewhere send their index.
            return new Command(string.Format("{0} {1}", Constants.DEV_CMD_SET_MODE, mode.value));
        }
        // Start Async
        public static Command StartAsync(string localIP, int localPort)
        {
            return new Command(string.Format("{0} {1}:{2}", Constants.DEV_CMD_ASYNC, localIP, localPort));
        }
        // IP Address
        public static Command GetAddress()
        {
            return new Command(Constants.DEV_CMD_ADDRESS);
        }
        // Arm Crosstalk
        public static Command GetArmC()
        {
            return new Command(Constants.DEV_CMD_GET_ARM_C);
        }
        public static Command SetArmC(StateMap state)
        {
            // The on/off argument is the StateMap index, not its value.
            return new Command(string.Format("{0} {1}", Constants.DEV_CMD_SET_ARM_C, state.index));
        }
        // Read All Phantom State
        public static Command GetPhantom()
        {
            return new Command(Constants.DEV_CMD_GET_PHANTOM);
        }
        // Phantom
        public static Command SetPhantom(ushort channel, StateMap state)
        {
            return new Command(string.Format("{0} {1} {2}", Constants.DEV_CMD_SET_PHANTOM, channel, state.index));
        }
        // LED State (Red, Green and Blue)
        public static Command GetLedCH32State(ushort channel)
        {
            return new Command(string.Format("{0} {1}", Constants.DEV_CMD_GET_CH32, channel));
        }
        public static Command GetLedTSState(ushort channel)
        {
            return new Command(string.Format("{0} {1}", Constants.DEV_CMD_GET_TS, channel));
        }
        public static Command SetLedCH32State(ushort channel, ColorMap color, StateMap state)
        {
            // The colour goes out as ColorMap.value and the state as StateMap.index. For example,
            // channel 2 with a colour whose value is r gives "keyword 2 r=index".
            return new Command(string.Format("{0} {1} {2}={3}", Constants.DEV_CMD_SET_CH32, channel, color.value, state.index));
        }
        public static Command SetLedTSState(ushort channel, ColorMap color, StateMap state)
        {
            return new Command(string.Format("{0} {1} {2}={3}", Constants.DEV_CMD_SET_TS, channel, color.value, state.index));
        }
        // LED Brightness (Three distinct color brightness levels)
        public static Command GetLedCH32Brightness(ushort channel)
        {
            return new Command(string.Format("{0} {1}", Constants.DEV_CMD_GET_CH32_B, channel));
        }
        public static Command GetLedRGBBrightness(ushort channel)
        {
            return new Command(string.Format("{0} {1}", Constants.DEV_CMD_GET_RGB, channel));
        }
        public static Command GetLedTSBrightness(ushort channel)
        {
            return new Command(string.Format("{0} {1}", Constants.DEV_CMD_GET_TSB, channel));
        }
        public static Command SetLedCH32Bright(ushort channel, ColorMap color, ushort level)
        {
            return new Command(string.Format("{0} {1} {2}={3}", Constants.DEV_CMD_SET_CH32_B, channel, color.value, level));
        }
        public static Command SetLedRGBBright(ushort channel, ushort red, ushort green, ushort blue)
        {
            return new Command(string.Format("{0} {1} {2} {3} {4}", Constants.DEV_CMD_SET_RGB, channel, red, green, blue));
        }
        public static Command SetLedTSBright(ushort channel, ColorMap color, ushort level)
        {
            return new Command(string.Format("{0} {1} {2}={3}", Constants.DEV_CMD_SET_TSB, channel, color.value, level));
        }
        // Presets
        public static Command PresetSave()
        {
            // Preset save and load always target slot 0.
            return new Command(string.Format("{0} 0", Constants.DEV_CMD_PRESET_SAVE));
        }
        public static Command PresetLoad()
        {
            return new Command(string.Format("{0} 0", Constants.DEV_CMD_PRESET_LOAD));
        }
        // Identity
        public static Command SetIdentify(StateMap state)
        {
            return new Command(string.Format("{0} {1}", Constants.DEV_CMD_IDENTIFY, state.index));
        }
        public static Command SetFind()
        {
            return new Command(Constants.DEV_CMD_FIND);
        }
        public static Command SetDefaults()
        {
            return new Command(Constants.DEV_CMD_DEFAULTS);
        }
        // Apt
        public static Command GetApt()
        {
            // Get and set for apt share one keyword, and a set differs only by the added index
            // argument. Tracking, EQ and noise suppression follow the same pattern.
            return new Command(Constants.DEV_CMD_APT);
        }
        public static Command SetApt(AptMap apt)
        {
            return new Command(string.Format("{0} {1}", Constants.DEV_CMD_APT, apt.index));
        }
        // Tracking
        public static Command GetTracking()
        {
            return new Command(Constants.DEV_CMD_TRACKING);
        }
        public static Command SetTracking(StateMap state)
        {
            return new Command(string.Format("{0} {1}", Constants.DEV_CMD_TRACKING, state.index));
        }
        // EQ
        public static Command GetEQ(EQMap eq)
        {
            return new Command(string.Format("{0} {1}", Constants.DEV_CMD_EQ, eq.index));
        }
        public static Command SetEQ(EQMap eq, short value)
        {
            // For EQ, the band index comes first, then the signed level, for example "keyword band
            // -20".
            return new Command(string.Format("{0} {1} {2}", Constants.DEV_CMD_EQ, eq.index, value));
        }
        // NoiseSup
        public static Command GetNoiseSup()
        {
            return new Command(Constants.DEV_CMD_NOISESUP);
        }
        public static Command SetNoiseSup(StateMap state)
        {
            return new Command(string.Format("{0} {1}", Constants.DEV_CMD_NOISESUP, state.index));
        }
    }
}

namespace TaltaRio
{
    using CCI_Library;
    using System;

    /// <summary>
    /// Carries the channel and three raw colour levels parsed from a reply. No scaling is applied
    /// here.
    /// </summary>
    public class ResponseLedColorBrightnessGroup : Response
    {
        private ushort channel;
        private ushort red;
        private ushort green;
        private ushort blue;
        public ResponseLedColorBrightnessGroup(ByteBuffer data, ushort channel, ushort red, ushort green, ushort blue) : base(data)
        {
            this.channel = channel;
            this.red = red;
            this.green = green;
            this.blue = blue;
        }
        public ushort GetChannel() { return this.channel; }
        public ushort GetRed() { return this.red; }
        public ushort GetGreen() { return this.green; }
        public ushort GetBlue() { return this.blue; }
    }
}

namespace TaltaRio
{
    using CCI_Library;
    using System;

    public class ResponseApt : Response
    {
        private AptMap state;
        /// <summary>
        /// An unknown index is stored as UNKNOWN, so a reply of 7 makes GetState return 4.
        /// </summary>
        public ResponseApt(ByteBuffer data, ushort state) : base(data) { this.state = AptMap.FindByIndex(state); }
        public ushort GetState() { return (this.state != null) ? (ushort)this.state.index : (ushort)AptMap.UNKNOWN.index; }
    }

    public sealed class AptMap
    {
        /// <summary>
        /// The list must be declared before the static instances, because field initializers run in
        /// order and each constructor adds itself to this list.
        /// </summary>
        private static List<AptMap> myList = new List<AptMap>();
        /// <summary>
        /// Index runs from 0 to 4 and value is always index plus one. FindByIndex and FindByValue
        /// search on these two numbers.
        /// </summary>
        public static readonly AptMap OFF = new AptMap(0, 1);
        public static readonly AptMap SLOW = new AptMap(1, 2);
        public static readonly AptMap MEDIUM = new AptMap(2, 3);
        public static readonly AptMap NORMAL = new AptMap(3, 4);
        public static readonly AptMap UNKNOWN = new AptMap(4, 5);
        public int index { get; set; }
        public int value { get; set; }
        private AptMap(int index, int value)
        {
            this.index = index;
            this.value = value;
            myList.Add(this);
        }
        /// <summary>
        /// A lookup with no match returns UNKNOWN, never null.
        /// </summary>
        public static AptMap FindByIndex(int index)
        {
            var item = myList.Find(x => x.index == index);
            return (item != null) ? item : UNKNOWN;
        }
        public static AptMap FindByValue(int value)
        {
            var item = myList.Find(x => x.value == value);
            return (item != null) ? item : UNKNOWN;
        }
    }
}
