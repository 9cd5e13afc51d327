/*
 * Drives the CDT100 MkII model the same way as CDT100MkI. Each request becomes a CommandBuilder
 * message forwarded to the listener, and toggles invert the cached base-class state before
 * sending. The difference is in the LED commands: state uses the TS form, and brightness uses the
 * RGB form, which carries red, green and blue in one message. Because of that, a brightness change
 * is built from the cached levels of the other two colours. The all-LED brightness setter
 * therefore sends one command per index rather than one command with index 0.
 */
using System;
using CCI_Library;

namespace TaltaRio
{
    public class CDT100MkII : DeviceBase
    {
        public CDT100MkII(IDebugger debugger, IDeviceListener listener)
            : base(debugger, listener, 4, 3, 3)
        {
        }
        public override void GetInitialized()
        {
            try
            {
                Debug("GetInitialized");
                if (listener != null)
                {
                    // SetMode gets ModeMap.CDT100_MKII (value 2) before any query is sent.
                    listener.ForwardMessage(CommandBuilder.SetMode(ModeMap.CDT100_MKII), Constants.PRIORITY_COMMAND);
                    listener.ForwardMessage(CommandBuilder.GetAddress(), Constants.PRIORITY_QUERY);
                    listener.ForwardMessage(CommandBuilder.GetArmC(), Constants.PRIORITY_QUERY);
                    listener.ForwardMessage(CommandBuilder.GetPhantom(), Constants.PRIORITY_QUERY);
                    // LED state is queried in the TS form and brightness in the RGB form, matching
                    // the setters below.
                    listener.ForwardMessage(CommandBuilder.GetLedTSState(0), Constants.PRIORITY_QUERY);
                    listener.ForwardMessage(CommandBuilder.GetLedRGBBrightness(0), Constants.PRIORITY_QUERY);
                }
            }
            catch (Exception e)
            {
                Debug(string.Format("CDT100MkII.GetInitialized.Exception.{0}", e.Message));
            }
        }
        public override bool IsInitialized()
        {
            return addressState.IsInitialized() && armState.IsInitialized() && buttonsState.IsInitialized() && ledsState.IsInitialized() && phantomsState.IsInitialized();
        }
        public override void PollButton()
        {
            try
            {
                Debug("PollButton");
                if (listener != null)
                {
                    // A button poll here is only the TS LED-state query on index 0.
                    listener.ForwardMessage(CommandBuilder.GetLedTSState(0), Constants.PRIORITY_QUERY);
                }
            }
            catch (Exception e)
            {
                Debug(string.Format("CDT100MkII.PollButton.Exception.{0}", e.Message));
            }
        }
        public override void PollFull()
        {
            try
            {
                Debug("PollFull");
                if (listener != null)
                {
                    // These repeat the GetInitialized queries without the mode command and the
                    // address query.
                    listener.ForwardMessage(CommandBuilder.GetArmC(), Constants.PRIORITY_QUERY);
                    listener.ForwardMessage(CommandBuilder.GetPhantom(), Constants.PRIORITY_QUERY);
                    listener.ForwardMessage(CommandBuilder.GetLedTSState(0), Constants.PRIORITY_QUERY);
                    listener.ForwardMessage(CommandBuilder.GetLedRGBBrightness(0), Constants.PRIORITY_QUERY);
                }
            }
            catch (Exception e)
            {
                Debug(string.Format("CDT100MkII.PollFull.Exception.{0}", e.Message));
            }
        }
        public override void StartAsync(string localIP, int localPort)
        {
            // No try/catch here, so exceptions from CommandBuilder or the listener reach the
            // caller.
            if (listener != null)
                listener.ForwardMessage(CommandBuilder.StartAsync(localIP, localPort), Constants.PRIORITY_COMMAND);
        }
        public override ushort MapButtonChannel(ushort button)
        {
            return ButtonMapper.MapButtonChannel(DeviceMap.CDT100_MKII, button);
        }
        public override ushort MapButtonSwitch(ushort button)
        {
            return ButtonMapper.MapButtonSwitch(DeviceMap.CDT100_MKII, button);
        }
        public override void SetArmC(ushort state)
        {
            if (listener != null)
                listener.ForwardMessage(CommandBuilder.SetArmC(StateMap.Find(state)), Constants.PRIORITY_COMMAND);
        }
        public override void ToggleArmC()
        {
            if (armState != null)
            {
                // The cache is read and inverted but not updated, so two toggles before a reply
                // updates armState send the same state twice.
                Boolean state = !CrestronSimplPlusHelper.FromCrestronBool(armState.GetState());
                SetArmC(CrestronSimplPlusHelper.ToCrestronBool(state));
            }
        }
        public override void SetPhantomAll(ushort state)
        {
            // Phantom and LED state still use a single command with index 0 for all channels,
            // unlike brightness below.
            SetPhantom(0, state);
        }
        public override void SetPhantom(ushort index, ushort state)
        {
            if (listener != null)
                listener.ForwardMessage(CommandBuilder.SetPhantom(index, StateMap.Find(state)), Constants.PRIORITY_COMMAND);
        }
        public override void TogglePhantom(ushort index)
        {
            if (phantomsState != null)
            {
                Boolean state = !CrestronSimplPlusHelper.FromCrestronBool(phantomsState.GetState(index));
                SetPhantom(index, CrestronSimplPlusHelper.ToCrestronBool(state));
            }
        }
        public override void SetLedStateAll(ushort color, ushort state)
        {
            SetLedState(0, color, state);
        }
        public override void SetLedState(ushort index, ushort color, ushort state)
        {
            if (listener != null)
                listener.ForwardMessage(CommandBuilder.SetLedTSState(index, ColorMap.Find(color), StateMap.Find(state)), Constants.PRIORITY_COMMAND);
        }
        public override void ToggleLedState(ushort index, ushort color)
        {
            if (ledsState != null)
            {
                Boolean state = !CrestronSimplPlusHelper.FromCrestronBool(ledsState.GetState(index, color));
                SetLedState(index, color, CrestronSimplPlusHelper.ToCrestronBool(state));
            }
        }
        public override void SetLedBrightAll(ushort color, ushort value)
        {
            // Sends one command per index from 1 to channelCount, because SetLedBright takes the
            // other two colours from that index's own cached levels. With channelCount 0 nothing
            // is sent.
            for (ushort i = 1; i <= channelCount; i++)
                SetLedBright(i, color, value);
        }
        public override void SetLedBright(ushort index, ushort color, ushort value)
        {
            // Nothing is sent when ledsState is null, since the unchanged colours must come from
            // it.
            if (ledsState != null)
            {
                ColorMap led = ColorMap.Find(color);
                // Cached levels are read by colour index 1, 2 and 3 and scaled back with
                // ScaleFromCrestronRGB; an LED index outside the list reads 0 before scaling.
                ushort red = LevelConverter.ScaleFromCrestronRGB(ledsState.GetBrightness(index, (ushort)ColorMap.RED.index));
                ushort green = LevelConverter.ScaleFromCrestronRGB(ledsState.GetBrightness(index, (ushort)ColorMap.GREEN.index));
                ushort blue = LevelConverter.ScaleFromCrestronRGB(ledsState.GetBrightness(index, (ushort)ColorMap.BLUE.index));
                // Only the chosen colour is replaced. Example: color 2 (GREEN) at index 3 keeps
                // LED 3's cached red and blue, scales the new green, and sends all three together.
                if (led.Equals(ColorMap.RED))
                    red = LevelConverter.ScaleFromCrestronRGB(value);
                else if (led.Equals(ColorMap.GREEN))
                    green = LevelConverter.ScaleFromCrestronRGB(value);
                else if (led.Equals(ColorMap.BLUE))
                    blue = LevelConverter.ScaleFromCrestronRGB(value);
                // The listener check comes after the cache reads, so with no listener the levels
                // are worked out and then dropped.
                if (listener != null)
                    listener.ForwardMessage(CommandBuilder.SetLedRGBBright(index, red, green, blue), Constants.PRIORITY_COMMAND);
            }
        }
        public override void SavePreset()
        {
            if (listener != null)
                listener.ForwardMessage(CommandBuilder.PresetSave(), Constants.PRIORITY_COMMAND);
        }
        public override void LoadPreset()
        {
            if (listener != null)
                listener.ForwardMessage(CommandBuilder.PresetLoad(), Constants.PRIORITY_COMMAND);
        }
        /// <summary>
        /// The overrides from here down have empty bodies, so these requests are ignored for this
        /// model.
        /// </summary>
        public override void PollLedState()
        {
        }
        public override void PollLedBright()
        {
        }
        public override void SetIdentify(ushort state)
        {
        }
        public override void SetFind()
        {
        }
        public override void SetDefaults()
        {
        }
        public override void SetTracking(ushort state)
        {
        }
        public override void ToggleTracking()
        {
        }
        public override void SetNoiseSup(ushort state)
        {
        }
        public override void ToggleNoiseSup()
        {
        }
        public override void SetApt(ushort state)
        {
        }
        public override void SetEQ(ushort index, ushort value)
        {
        }
    }
}
