/*
 * Drives one device model by turning each control request into a CommandBuilder message and
 * forwarding it to the listener, with commands at PRIORITY_COMMAND and queries at PRIORITY_QUERY.
 * Setters and toggles only send messages and never write the cached state objects held by the base
 * class. The toggles read those objects to pick the opposite value. GetInitialized and PollFull
 * send queries for arm, phantom and LED values, and IsInitialized checks the cached states. Every
 * send is skipped when listener is null, and the all-target setters reuse the single setters with
 * index 0. LED commands use the CH32 forms.
 */
using System;
using CCI_Library;

namespace TaltaRio
{
    public class CDT100MkI : DeviceBase
    {
        /// <summary>
        /// The three numbers go to the DeviceBase constructor; this model passes 4, 3, 1 where
        /// CDT100MkII passes 4, 3, 3.
        /// </summary>
        public CDT100MkI(IDebugger debugger, IDeviceListener listener)
            : base(debugger, listener, 4, 3, 1)
        {
        }
        /// <summary>
        /// Sets the device mode first so that the queries after it are answered in this model's
        /// format.
        /// </summary>
        public override void GetInitialized()
        {
            try
            {
                Debug("GetInitialized");
                if (listener != null)
                {
                    listener.ForwardMessage(CommandBuilder.SetMode(ModeMap.CDT100_MKI), Constants.PRIORITY_COMMAND);
                    // The address query is sent only here, and PollFull does not repeat it.
                    listener.ForwardMessage(CommandBuilder.GetAddress(), Constants.PRIORITY_QUERY);
                    listener.ForwardMessage(CommandBuilder.GetArmC(), Constants.PRIORITY_QUERY);
                    listener.ForwardMessage(CommandBuilder.GetPhantom(), Constants.PRIORITY_QUERY);
                    // Index 0 is also the index that SetLedStateAll and SetLedBrightAll pass to
                    // the single-LED setters.
                    listener.ForwardMessage(CommandBuilder.GetLedCH32State(0), Constants.PRIORITY_QUERY);
                    listener.ForwardMessage(CommandBuilder.GetLedCH32Brightness(0), Constants.PRIORITY_QUERY);
                }
            }
            catch (Exception e)
            {
                Debug(string.Format("CDT100MkI.GetInitialized.Exception.{0}", e.Message));
            }
        }
        public override bool IsInitialized()
        {
            // Becomes true only when all five cached states report initialized; any state still
            // unset keeps this false.
            return addressState.IsInitialized() && armState.IsInitialized() && buttonsState.IsInitialized() && ledsState.IsInitialized() && phantomsState.IsInitialized();
        }
        public override void PollButton()
        {
            try
            {
                Debug("PollButton");
                if (listener != null)
                {
                    // A button poll sends only the LED-state query on index 0; no button-specific
                    // command is built.
                    listener.ForwardMessage(CommandBuilder.GetLedCH32State(0), Constants.PRIORITY_QUERY);
                }
            }
            catch (Exception e)
            {
                Debug(string.Format("CDT100MkI.PollButton.Exception.{0}", e.Message));
            }
        }
        public override void PollFull()
        {
            try
            {
                Debug("PollFull");
                if (listener != null)
                {
                    // These are the GetInitialized queries without the mode command and the
                    // address query.
                    listener.ForwardMessage(CommandBuilder.GetArmC(), Constants.PRIORITY_QUERY);
                    listener.ForwardMessage(CommandBuilder.GetPhantom(), Constants.PRIORITY_QUERY);
                    listener.ForwardMessage(CommandBuilder.GetLedCH32State(0), Constants.PRIORITY_QUERY);
                    listener.ForwardMessage(CommandBuilder.GetLedCH32Brightness(0), Constants.PRIORITY_QUERY);
                }
            }
            catch (Exception e)
            {
                Debug(string.Format("CDT100MkI.PollFull.Exception.{0}", e.Message));
            }
        }
        public override void StartAsync(string localIP, int localPort)
        {
            // Unlike the polling methods there is no try/catch here, so an exception from
            // CommandBuilder or the listener reaches the caller.
            if (listener != null)
                listener.ForwardMessage(CommandBuilder.StartAsync(localIP, localPort), Constants.PRIORITY_COMMAND);
        }
        public override ushort MapButtonChannel(ushort button)
        {
            return ButtonMapper.MapButtonChannel(DeviceMap.CDT100_MKI, button);
        }
        public override ushort MapButtonSwitch(ushort button)
        {
            return ButtonMapper.MapButtonSwitch(DeviceMap.CDT100_MKI, button);
        }
        public override void SetArmC(ushort state)
        {
            // The SIMPL+ style ushort is mapped through StateMap.Find before the command is built.
            if (listener != null)
                listener.ForwardMessage(CommandBuilder.SetArmC(StateMap.Find(state)), Constants.PRIORITY_COMMAND);
        }
        public override void ToggleArmC()
        {
            if (armState != null)
            {
                // The command carries the inverse of the cached value, and armState is not changed
                // here. A second toggle before the cache is updated sends the same command again.
                Boolean state = !CrestronSimplPlusHelper.FromCrestronBool(armState.GetState());
                SetArmC(CrestronSimplPlusHelper.ToCrestronBool(state));
            }
        }
        public override void SetPhantomAll(ushort state)
        {
            // One command with index 0 is sent, not one per channel.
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
                // Like ToggleArmC, this inverts the cached phantom value for this index and leaves
                // the cache unchanged.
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
                listener.ForwardMessage(CommandBuilder.SetLedCH32State(index, ColorMap.Find(color), StateMap.Find(state)), Constants.PRIORITY_COMMAND);
        }
        public override void ToggleLedState(ushort index, ushort color)
        {
            if (ledsState != null)
            {
                // Reads the cached state through LedsState, which returns 0 for an LED index
                // outside its list, then sends the opposite.
                Boolean state = !CrestronSimplPlusHelper.FromCrestronBool(ledsState.GetState(index, color));
                SetLedState(index, color, CrestronSimplPlusHelper.ToCrestronBool(state));
            }
        }
        public override void SetLedBrightAll(ushort color, ushort value)
        {
            SetLedBright(0, color, value);
        }
        public override void SetLedBright(ushort index, ushort color, ushort value)
        {
            // Only the one colour is sent, scaled by ScaleFromCrestronCH32; the other colours are
            // not resent, unlike in CDT100MkII.
            if (listener != null)
                listener.ForwardMessage(CommandBuilder.SetLedCH32Bright(index, ColorMap.Find(color), LevelConverter.ScaleFromCrestronCH32(value)), Constants.PRIORITY_COMMAND);
        }
        public override void SavePreset()
        {
            // Preset save and load only send the command; no query follows to confirm the result.
            if (listener != null)
                listener.ForwardMessage(CommandBuilder.PresetSave(), Constants.PRIORITY_COMMAND);
        }
        public override void LoadPreset()
        {
            if (listener != null)
                listener.ForwardMessage(CommandBuilder.PresetLoad(), Constants.PRIORITY_COMMAND);
        }
        /// <summary>
        /// The overrides from here down have empty bodies, so these requests are accepted and
        /// ignored for this model.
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
