/*
 * Turns a device reply, read as text, into a typed Response by trying a fixed chain of regular
 * expressions and returning the object built for the first one that matches. If nothing matches,
 * or any parse throws, the result is a plain Response. Parse keeps no state. Callers pass the
 * device type only so that "all channels" replies can be sized to the device. The same file also
 * holds the supporting pieces: response lists that spread one reply over per-channel entries, a
 * container of button switches numbered from 1, the device constants whose command names the
 * patterns answer, and the interfaces and callbacks that link the communication, device and
 * listener code.
 */
using System;
using CCI_Library;

namespace TaltaRio
{
    public class ResponseParser
    {
        /// <summary>
        /// Regex.Match finds a match anywhere in the text, not only at its start, so the order of
        /// the checks decides which response type wins. A list pattern must come before any shorter
        /// pattern that also matches a prefix of the same reply. The type argument reaches only the
        /// channel-0 constructors of the LED state and brightness lists, which use it to decide how
        /// many entries to build.
        /// </summary>
        public static Response Parse(DeviceMap type, Response response)
        {
            // Any exception in the chain is swallowed and falls through to the plain Response at
            // the end. Examples are UInt16.Parse failing on an empty \d* capture or on a number
            // above 65535.
            try
            {
                ByteBuffer buffer = response.GetData();
                // Concatenating with an empty string calls the buffer's ToString, so every pattern
                // below is matched against whatever text that override produces.
                string bstring = "" + buffer;
                System.Text.RegularExpressions.Match match;

                match = System.Text.RegularExpressions.Regex.Match(bstring, "ACK VERSION .*");
                if (match.Success)
                {
                    return new ResponseHeartbeat(buffer);
                }

                // The state capture is a single character, kept as text and handed on unparsed,
                // unlike the numeric captures further down.
                match = System.Text.RegularExpressions.Regex.Match(bstring, "ACK GAS (?<state>[\\w|\\d])");
                if (match.Success)
                {
                    return new ResponseAddress(buffer, match.Groups["state"].Value);
                }

                // The [SG] class lets one pattern answer replies to both the GARMC and the SARMC
                // command names.
                match = System.Text.RegularExpressions.Regex.Match(bstring, "ACK [SG]ARMC (?<state>\\d)");
                if (match.Success)
                {
                    return new ResponseArm(buffer, UInt16.Parse(match.Groups["state"].Value));
                }

                // Both channel and state are single digits. The state number is looked up in
                // StateMap before the response is built.
                match = System.Text.RegularExpressions.Regex.Match(bstring, "ACK PP (?<channel>\\d) (?<state>\\d)");
                if (match.Success)
                {
                    UInt16 channel = UInt16.Parse(match.Groups["channel"].Value);
                    StateMap state = StateMap.Find(UInt16.Parse(match.Groups["state"].Value));

                    // Channel 0 addresses every channel: the reply's one state is copied to all
                    // four entries. For example, "ACK PP 0 1" gives a list whose four phantoms all
                    // share state 1.
                    if (channel == 0)
                    {
                        return new ResponsePhantomList(buffer, state);
                    }
                    else
                    {
                        return new ResponsePhantom(buffer, channel, state);
                    }
                }

                // Each of the four states is captured as a word and looked up by its text through
                // StateMap.Find, then paired with channels 1 to 4 in order. The trailing ID field
                // must be present but is not captured.
                match = System.Text.RegularExpressions.Regex.Match(bstring, "ACK QUERY PP1=(?<state1>\\w+) PP2=(?<state2>\\w+) PP3=(?<state3>\\w+) PP4=(?<state4>\\w+) ID=\\w+");
                if (match.Success)
                {
                    return new ResponsePhantomList(buffer, StateMap.Find(match.Groups["state1"].Value), StateMap.Find(match.Groups["state2"].Value), StateMap.Find(match.Groups["state3"].Value), StateMap.Find(match.Groups["state4"].Value));
                }

                // The 15-channel GTS list is tried first. Its pattern requires fields up to
                // CH15SC, so a shorter reply fails here and goes on to the 4-channel form below.
                match = System.Text.RegularExpressions.Regex.Match(bstring, "ACK GTS 0 CH1R=(?<red1>\\d*) CH1G=(?<green1>\\d*) CH1B=(?<blue1>\\d*) CH1SC=(?<button1>\\d*) CH2R=(?<red2>\\d*) CH2G=(?<green2>\\d*) CH2B=(?<blue2>\\d*) CH2SC=(?<button2>\\d*) CH3R=(?<red3>\\d*) CH3G=(?<green3>\\d*) CH3B=(?<blue3>\\d*) CH3SC=(?<button3>\\d*) CH4R=(?<red4>\\d*) CH4G=(?<green4>\\d*) CH4B=(?<blue4>\\d*) CH4SC=(?<button4>\\d*) CH5R=(?<red5>\\d*) CH5G=(?<green5>\\d*) CH5B=(?<blue5>\\d*) CH5SC=(?<button5>\\d*) CH6R=(?<red6>\\d*) CH6G=(?<green6>\\d*) CH6B=(?<blue6>\\d*) CH6SC=(?<button6>\\d*) CH7R=(?<red7>\\d*) CH7G=(?<green7>\\d*) CH7B=(?<blue7>\\d*) CH7SC=(?<button7>\\d*) CH8R=(?<red8>\\d*) CH8G=(?<green8>\\d*) CH8B=(?<blue8>\\d*) CH8SC=(?<button8>\\d*) CH9R=(?<red9>\\d*) CH9G=(?<green9>\\d*) CH9B=(?<blue9>\\d*) CH9SC=(?<button9>\\d*) CH10R=(?<red10>\\d*) CH10G=(?<green10>\\d*) CH10B=(?<blue10>\\d*) CH10SC=(?<button10>\\d*) CH11R=(?<red11>\\d*) CH11G=(?<green11>\\d*) CH11B=(?<blue11>\\d*) CH11SC=(?<button11>\\d*) CH12R=(?<red12>\\d*) CH12G=(?<green12>\\d*) CH12B=(?<blue12>\\d*) CH12SC=(?<button12>\\d*) CH13R=(?<red13>\\d*) CH13G=(?<green13>\\d*) CH13B=(?<blue13>\\d*) CH13SC=(?<button13>\\d*) CH14R=(?<red14>\\d*) CH14G=(?<green14>\\d*) CH14B=(?<blue14>\\d*) CH14SC=(?<button14>\\d*) CH15R=(?<red15>\\d*) CH15G=(?<green15>\\d*) CH15B=(?<blue15>\\d*) CH15SC=(?<button15>\\d*)");
                if (match.Success)
                {
                    return ResponseLedAndButtonStateList.ParseGTSExtendedResponse(buffer, match, 15);
                }

                // This form carries three switch values per channel (SC1, SC2, SC3) instead of one
                // SC value. It therefore cannot match the 15-channel text above, even though both
                // begin with ACK GTS 0.
                match = System.Text.RegularExpressions.Regex.Match(bstring, "ACK GTS 0 CH1R=(?<red1>\\d*) CH1G=(?<green1>\\d*) CH1B=(?<blue1>\\d*) CH1SC1=(?<button1sw1>\\d*) CH1SC2=(?<button1sw2>\\d*) CH1SC3=(?<button1sw3>\\d*) CH2R=(?<red2>\\d*) CH2G=(?<green2>\\d*) CH2B=(?<blue2>\\d*) CH2SC1=(?<button2sw1>\\d*) CH2SC2=(?<button2sw2>\\d*) CH2SC3=(?<button2sw3>\\d*) CH3R=(?<red3>\\d*) CH3G=(?<green3>\\d*) CH3B=(?<blue3>\\d*) CH3SC1=(?<button3sw1>\\d*) CH3SC2=(?<button3sw2>\\d*) CH3SC3=(?<button3sw3>\\d*) CH4R=(?<red4>\\d*) CH4G=(?<green4>\\d*) CH4B=(?<blue4>\\d*) CH4SC1=(?<button4sw1>\\d*) CH4SC2=(?<button4sw2>\\d*) CH4SC3=(?<button4sw3>\\d*)");
                if (match.Success)
                {
                    return ResponseLedAndButtonStateList.ParseGTSResponse(buffer, match, 4);
                }

                match = System.Text.RegularExpressions.Regex.Match(bstring, "ACK GCH32 0 CH1R=(?<red1>\\d*) CH1G=(?<green1>\\d*) CH1SC=(?<button1>\\d*) CH2R=(?<red2>\\d*) CH2G=(?<green2>\\d*) CH2SC=(?<button2>\\d*) CH3R=(?<red3>\\d*) CH3G=(?<green3>\\d*) CH3SC=(?<button3>\\d*) CH4R=(?<red4>\\d*) CH4G=(?<green4>\\d*) CH4SC=(?<button4>\\d*)");
                if (match.Success)
                {
                    return ResponseLedAndButtonStateList.ParseGCH32Response(buffer, match, 4);
                }

                // This single-channel pattern would also match the "ACK GTS 0 CH1R=..." text of a
                // full list. It must stay after the list patterns, or a list reply would be read
                // as one channel's state. The CH1SC field is required but not captured.
                match = System.Text.RegularExpressions.Regex.Match(bstring, "ACK GTS (?<channel>\\d*) CH1R=(?<red>\\d*) CH1G=(?<green>\\d*) CH1B=(?<blue>\\d*) CH1SC=\\d*");
                if (match.Success)
                {
                    UInt16 channel = UInt16.Parse(match.Groups["channel"].Value);
                    return ResponseLedState.ParseGTSResponse(buffer, channel, match);
                }

                // The space after SCH32 keeps this pattern from matching an "ACK SCH32B ..."
                // reply, which is handled further down. Only R or G is accepted here, while the
                // STS form below also takes B.
                match = System.Text.RegularExpressions.Regex.Match(bstring, "ACK SCH32 (?<channel>\\d*) (?<type>[RG])=(?<state>\\d)");
                if (match.Success)
                {
                    UInt16 channel = UInt16.Parse(match.Groups["channel"].Value);
                    ColorMap color = ColorMap.FindByValue(match.Groups["type"].Value);
                    StateMap state = StateMap.Find(UInt16.Parse(match.Groups["state"].Value));

                    // Channel 0 means all channels. The list constructor gets the device type so
                    // it can decide how many channels to fill with the same color and state.
                    if (channel == 0)
                    {
                        return new ResponseLedColorStateList(buffer, color, state, type);
                    }
                    else
                    {
                        return new ResponseLedColorState(buffer, channel, color, state);
                    }
                }

                // The space after STS keeps this pattern from catching "ACK STSB ..." brightness
                // replies.
                match = System.Text.RegularExpressions.Regex.Match(bstring, "ACK STS (?<channel>\\d*) (?<type>[RGB])=(?<state>\\d)");
                if (match.Success)
                {
                    UInt16 channel = UInt16.Parse(match.Groups["channel"].Value);
                    ColorMap color = ColorMap.FindByValue(match.Groups["type"].Value);
                    StateMap state = StateMap.Find(UInt16.Parse(match.Groups["state"].Value));

                    if (channel == 0)
                    {
                        return new ResponseLedColorStateList(buffer, color, state, type);
                    }
                    else
                    {
                        return new ResponseLedColorState(buffer, channel, color, state);
                    }
                }

                // The 15-channel GTSB list is tried before the one-channel form; the two patterns
                // differ in the channel number, so they never overlap.
                match = System.Text.RegularExpressions.Regex.Match(bstring, "ACK GTSB 0 CH1R=(?<red1>\\d*) CH1G=(?<green1>\\d*) CH1B=(?<blue1>\\d*) CH1SC=(?<button1>\\d*) CH2R=(?<red2>\\d*) CH2G=(?<green2>\\d*) CH2B=(?<blue2>\\d*) CH2SC=(?<button2>\\d*) CH3R=(?<red3>\\d*) CH3G=(?<green3>\\d*) CH3B=(?<blue3>\\d*) CH3SC=(?<button3>\\d*) CH4R=(?<red4>\\d*) CH4G=(?<green4>\\d*) CH4B=(?<blue4>\\d*) CH4SC=(?<button4>\\d*) CH5R=(?<red5>\\d*) CH5G=(?<green5>\\d*) CH5B=(?<blue5>\\d*) CH5SC=(?<button5>\\d*) CH6R=(?<red6>\\d*) CH6G=(?<green6>\\d*) CH6B=(?<blue6>\\d*) CH6SC=(?<button6>\\d*) CH7R=(?<red7>\\d*) CH7G=(?<green7>\\d*) CH7B=(?<blue7>\\d*) CH7SC=(?<button7>\\d*) CH8R=(?<red8>\\d*) CH8G=(?<green8>\\d*) CH8B=(?<blue8>\\d*) CH8SC=(?<button8>\\d*) CH9R=(?<red9>\\d*) CH9G=(?<green9>\\d*) CH9B=(?<blue9>\\d*) CH9SC=(?<button9>\\d*) CH10R=(?<red10>\\d*) CH10G=(?<green10>\\d*) CH10B=(?<blue10>\\d*) CH10SC=(?<button10>\\d*) CH11R=(?<red11>\\d*) CH11G=(?<green11>\\d*) CH11B=(?<blue11>\\d*) CH11SC=(?<button11>\\d*) CH12R=(?<red12>\\d*) CH12G=(?<green12>\\d*) CH12B=(?<blue12>\\d*) CH12SC=(?<button12>\\d*) CH13R=(?<red13>\\d*) CH13G=(?<green13>\\d*) CH13B=(?<blue13>\\d*) CH13SC=(?<button13>\\d*) CH14R=(?<red14>\\d*) CH14G=(?<green14>\\d*) CH14B=(?<blue14>\\d*) CH14SC=(?<button14>\\d*) CH15R=(?<red15>\\d*) CH15G=(?<green15>\\d*) CH15B=(?<blue15>\\d*) CH15SC=(?<button15>\\d*)");
                if (match.Success)
                {
                    return ResponseLedBrightnessList.ParseGTSBResponse(buffer, match, 15);
                }

                // Only a channel number of 1 fits this pattern, and the same 1 is passed on to the
                // response.
                match = System.Text.RegularExpressions.Regex.Match(bstring, "ACK GTSB 1 CH1R=(?<red>\\d*) CH1G=(?<green>\\d*) CH1B=(?<blue>\\d*)");
                if (match.Success)
                {
                    return ResponseLedBrightness.ParseGTSBResponse(buffer, match, 1);
                }

                // The 15-channel GRGB list must be tried before the 4-channel one. The 4-channel
                // pattern has no end anchor, so it would also match the first four channels of a
                // 15-channel reply and drop channels 5 to 15.
                match = System.Text.RegularExpressions.Regex.Match(bstring, "ACK GRGB 0 CH1 (?<red1>\\d*) (?<green1>\\d*) (?<blue1>\\d*) CH2 (?<red2>\\d*) (?<green2>\\d*) (?<blue2>\\d*) CH3 (?<red3>\\d*) (?<green3>\\d*) (?<blue3>\\d*) CH4 (?<red4>\\d*) (?<green4>\\d*) (?<blue4>\\d*) CH5 (?<red5>\\d*) (?<green5>\\d*) (?<blue5>\\d*) CH6 (?<red6>\\d*) (?<green6>\\d*) (?<blue6>\\d*) CH7 (?<red7>\\d*) (?<green7>\\d*) (?<blue7>\\d*) CH8 (?<red8>\\d*) (?<green8>\\d*) (?<blue8>\\d*) CH9 (?<red9>\\d*) (?<green9>\\d*) (?<blue9>\\d*) CH10 (?<red10>\\d*) (?<green10>\\d*) (?<blue10>\\d*) CH11 (?<red11>\\d*) (?<green11>\\d*) (?<blue11>\\d*) CH12 (?<red12>\\d*) (?<green12>\\d*) (?<blue12>\\d*) CH13 (?<red13>\\d*) (?<green13>\\d*) (?<blue13>\\d*) CH14 (?<red14>\\d*) (?<green14>\\d*) (?<blue14>\\d*) CH15 (?<red15>\\d*) (?<green15>\\d*) (?<blue15>\\d*)");
                if (match.Success)
                {
                    return ResponseLedBrightnessList.ParseGRGBResponse(buffer, match, 15);
                }

                match = System.Text.RegularExpressions.Regex.Match(bstring, "ACK GRGB 0 CH1 (?<red1>\\d*) (?<green1>\\d*) (?<blue1>\\d*) CH2 (?<red2>\\d*) (?<green2>\\d*) (?<blue2>\\d*) CH3 (?<red3>\\d*) (?<green3>\\d*) (?<blue3>\\d*) CH4 (?<red4>\\d*) (?<green4>\\d*) (?<blue4>\\d*)");
                if (match.Success)
                {
                    return ResponseLedBrightnessList.ParseGRGBResponse(buffer, match, 4);
                }

                // This two-color list carries only red and green per channel, for four channels.
                match = System.Text.RegularExpressions.Regex.Match(bstring, "ACK GCH32B 0 CH1R=(?<red1>\\d*) CH1G=(?<green1>\\d*) CH2R=(?<red2>\\d*) CH2G=(?<green2>\\d*) CH3R=(?<red3>\\d*) CH3G=(?<green3>\\d*) CH4R=(?<red4>\\d*) CH4G=(?<green4>\\d*)");
                if (match.Success)
                {
                    return ResponseLedBrightnessList.ParseGCH32BResponse(buffer, match, 4);
                }

                match = System.Text.RegularExpressions.Regex.Match(bstring, "ACK SCH32B (?<channel>\\d*) (?<type>[RG])=(?<value>\\d*)");
                if (match.Success)
                {
                    UInt16 channel = UInt16.Parse(match.Groups["channel"].Value);
                    // The raw level is rescaled with the CH32 scale before it is stored, so the
                    // brightness responses hold the converted number, not the device's own value.
                    UInt16 value = LevelConverter.ScaleToCrestronCH32(UInt16.Parse(match.Groups["value"].Value));
                    ColorMap color = ColorMap.FindByValue(match.Groups["type"].Value);

                    if (channel == 0)
                    {
                        return new ResponseLedColorBrightnessList(buffer, color, value, type);
                    }
                    else
                    {
                        return new ResponseLedColorBrightness(buffer, channel, color, value);
                    }
                }

                // The channel and three components are separated by single spaces with no keys.
                // For example, "ACK SRGB 2 255 0 0" gives channel 2 with red 255, green 0 and blue
                // 0 before scaling.
                match = System.Text.RegularExpressions.Regex.Match(bstring, "ACK SRGB (?<channel>\\d*) (?<red>\\d*) (?<green>\\d*) (?<blue>\\d*)");
                if (match.Success)
                {
                    UInt16 channel = UInt16.Parse(match.Groups["channel"].Value);
                    // Each RGB component is rescaled separately with the RGB scale, which
                    // multiplies by SCALE_255, so a device value of 255 maps to 65535.
                    UInt16 red = LevelConverter.ScaleToCrestronRGB(UInt16.Parse(match.Groups["red"].Value));
                    UInt16 green = LevelConverter.ScaleToCrestronRGB(UInt16.Parse(match.Groups["green"].Value));
                    UInt16 blue = LevelConverter.ScaleToCrestronRGB(UInt16.Parse(match.Groups["blue"].Value));

                    // Channel 0 builds a group list in which every channel receives the same three
                    // scaled values.
                    if (channel == 0)
                    {
                        return new ResponseLedColorBrightnessGroupList(buffer, red, green, blue, type);
                    }
                    else
                    {
                        return new ResponseLedColorBrightnessGroup(buffer, channel, red, green, blue);
                    }
                }

                match = System.Text.RegularExpressions.Regex.Match(bstring, "ACK STSB (?<channel>\\d*) (?<type>[RGB])=(?<value>\\d*)");
                if (match.Success)
                {
                    UInt16 channel = UInt16.Parse(match.Groups["channel"].Value);
                    // STSB uses the CH32 scale, not the RGB scale that SRGB uses, even though it
                    // carries an R, G or B component.
                    UInt16 value = LevelConverter.ScaleToCrestronCH32(UInt16.Parse(match.Groups["value"].Value));
                    ColorMap color = ColorMap.FindByValue(match.Groups["type"].Value);

                    if (channel == 0)
                    {
                        return new ResponseLedColorBrightnessList(buffer, color, value, type);
                    }
                    else
                    {
                        return new ResponseLedColorBrightness(buffer, channel, color, value);
                    }
                }

                // Button status is matched without an ACK prefix. The button number may have
                // several digits, while the state is a single digit.
                match = System.Text.RegularExpressions.Regex.Match(bstring, "BSTATUS B(?<button>\\d*)=(?<state>\\d)");
                if (match.Success)
                {
                    return new ResponseButtonSwitchState(buffer, UInt16.Parse(match.Groups["button"].Value), StateMap.Find(UInt16.Parse(match.Groups["state"].Value)));
                }

                // Load and save acknowledgements each carry a preset number of one digit.
                match = System.Text.RegularExpressions.Regex.Match(bstring, "ACK LOAD (?<preset>\\d)");
                if (match.Success)
                {
                    return new ResponsePresetLoad(buffer, UInt16.Parse(match.Groups["preset"].Value));
                }

                match = System.Text.RegularExpressions.Regex.Match(bstring, "ACK SAVE (?<preset>\\d)");
                if (match.Success)
                {
                    return new ResponsePresetSave(buffer, UInt16.Parse(match.Groups["preset"].Value));
                }

                match = System.Text.RegularExpressions.Regex.Match(bstring, "ACK APT (?<state>\\d)");
                if (match.Success)
                {
                    return new ResponseApt(buffer, UInt16.Parse(match.Groups["state"].Value));
                }

                match = System.Text.RegularExpressions.Regex.Match(bstring, "ACK TRACKING (?<state>\\d)");
                if (match.Success)
                {
                    return new ResponseTracking(buffer, UInt16.Parse(match.Groups["state"].Value));
                }

                // The optional minus sign allows negative EQ values, so the value is parsed as a
                // signed short. The type digit is looked up by index in EQMap.
                match = System.Text.RegularExpressions.Regex.Match(bstring, "ACK EQ (?<type>\\d) (?<value>-?\\d*)");
                if (match.Success)
                {
                    return new ResponseEQ(buffer, EQMap.FindByIndex(UInt16.Parse(match.Groups["type"].Value)), short.Parse(match.Groups["value"].Value));
                }

                // This pattern has no captures; the text only needs to contain ACK DEFAULTS.
                match = System.Text.RegularExpressions.Regex.Match(bstring, "ACK DEFAULTS");
                if (match.Success)
                {
                    return new ResponseDefaults(buffer);
                }

                match = System.Text.RegularExpressions.Regex.Match(bstring, "ACK NOISESUP (?<state>\\d)");
                if (match.Success)
                {
                    return new ResponseNoiseSup(buffer, UInt16.Parse(match.Groups["state"].Value));
                }
            }
            catch (Exception)
            {
            }
            // Reached when no pattern matches or any step above throws. This Response is built
            // without the buffer, while every typed response above keeps it.
            return new Response();
        }
    }

    /// <summary>
    /// Carries a ButtonsState payload through the CustomEventArgs base; the empty constructor
    /// leaves the payload to the base.
    /// </summary>
    public class ButtonStateEventArgs : CustomEventArgs<ButtonsState>
    {
        public ButtonStateEventArgs() : base() { }
        public ButtonStateEventArgs(ButtonsState payload) : base(payload) { }
    }

    /// <summary>
    /// Holds one ButtonSwitchState per switch, addressed by switch numbers starting at 1. An
    /// out-of-range number reads as 0 and is ignored by SetState and ToggleState.
    /// </summary>
    public class ButtonState : IInitialized
    {
        private IDebugger debugger;
        private System.Collections.Generic.List<ButtonSwitchState> list;

        /// <summary>
        /// Leaves both the debugger and the list unset; only the two-argument constructor builds
        /// the switch list.
        /// </summary>
        public ButtonState()
        {

        }

        /// <summary>
        /// Creates switchCount switches that share one debugger; a count of 0 gives an empty list.
        /// The list is assigned before the loop, so if building fails partway the message goes to
        /// the Crestron console and the list keeps the switches added so far.
        /// </summary>
        public ButtonState(IDebugger debugger, UInt16 switchCount)
        {
            try
            {
                this.debugger = debugger;
                this.list = new System.Collections.Generic.List<ButtonSwitchState>();
                for (UInt16 i = 0; i < switchCount; i++)
                {
                    this.list.Add(new ButtonSwitchState(this.debugger));
                }
            }
            catch (System.Exception ex)
            {
                Crestron.SimplSharp.CrestronConsole.PrintLine(String.Format("ButtonState.Constructor.Exception.{0}", ex.Message));
            }
        }

        /// <summary>
        /// Forwards the message only when a debugger was supplied, so a null debugger silences
        /// output.
        /// </summary>
        private void Debug(string message)
        {
            if (debugger != null)
            {
                debugger.Debug(message);
            }
        }

        public UInt16 GetSwitchCount()
        {
            return (UInt16) list.Count;
        }

        public UInt16 GetState(UInt16 sw)
        {
            // Switch 1 lives at list[0]. For example, with three switches, sw 3 reads list[2],
            // while sw 0 or sw 4 returns 0.
            if (sw > 0 && sw <= list.Count)
            {
                return list[sw - 1].GetState();
            }
            return 0;
        }

        public void SetState(UInt16 sw, bool state)
        {
            if (sw > 0 && sw <= list.Count)
            {
                list[sw - 1].SetState(state);
            }
        }

        public void ToggleState(UInt16 sw)
        {
            if (sw > 0 && sw <= list.Count)
            {
                list[sw - 1].ToggleState();
            }
        }

        /// <summary>
        /// Returns true only when every switch reports initialized and stops at the first one that
        /// does not. An empty list gives true.
        /// </summary>
        public bool IsInitialized()
        {
            foreach (ButtonSwitchState switchState in list)
            {
                if (!switchState.IsInitialized())
                {
                    return false;
                }
            }
            return true;
        }
    }

    /// <summary>
    /// Both constructors build exactly four phantom entries, numbered 1 to 4, each holding the same
    /// reply buffer.
    /// </summary>
    public class ResponsePhantomList : Response
    {
        private System.Collections.Generic.List<ResponsePhantom> list;

        public ResponsePhantomList(ByteBuffer data, StateMap state1, StateMap state2, StateMap state3, StateMap state4) : base(data)
        {
            this.list = new System.Collections.Generic.List<ResponsePhantom>();
            this.list.Add(new ResponsePhantom(data, 1, state1));
            this.list.Add(new ResponsePhantom(data, 2, state2));
            this.list.Add(new ResponsePhantom(data, 3, state3));
            this.list.Add(new ResponsePhantom(data, 4, state4));
        }

        public ResponsePhantomList(ByteBuffer data, StateMap state) : base(data)
        {
            this.list = new System.Collections.Generic.List<ResponsePhantom>();
            this.list.Add(new ResponsePhantom(data, 1, state));
            this.list.Add(new ResponsePhantom(data, 2, state));
            this.list.Add(new ResponsePhantom(data, 3, state));
            this.list.Add(new ResponsePhantom(data, 4, state));
        }

        public UInt16 GetCount()
        {
            return (UInt16) list.Count;
        }

        /// <summary>
        /// Numbered from 1 like the other lists; index 0 or any index above the count returns false
        /// instead of throwing.
        /// </summary>
        public bool GetState(UInt16 index)
        {
            if (index > 0 && index <= list.Count)
            {
                return list[index - 1].GetState();
            }
            return false;
        }
    }

    public class ResponseTracking : Response
    {
        private StateMap state;

        public ResponseTracking(ByteBuffer data, UInt16 state) : base(data)
        {
            // The state number is stored as its StateMap entry.
            this.state = StateMap.Find(state);
        }

        public bool GetState()
        {
            // A null lookup result reads as false.
            return this.state != null ? this.state.value : false;
        }
    }

    public class ArmStateEventArgs : CustomEventArgs<ArmState>
    {
        public ArmStateEventArgs() : base() { }
        public ArmStateEventArgs(ArmState payload) : base(payload) { }
    }

    public class Constants
    {
        /// <summary>
        /// Each factor times the number in its name comes to about 65535, the UInt16 maximum: 9 ×
        /// 7281.67 ≈ 65535.03, and 10 × 6553.5, 100 × 655.35 and 255 × 257 all give exactly 65535.
        /// </summary>
        public const double SCALE_9     =  7281.67;
        public const double SCALE_10    =  6553.50;
        public const double SCALE_100   =   655.35;
        public const double SCALE_255   =   257.00;
        
        public const long HEARTBEAT_TIME       = 30 * 1000; // milliseconds, 30 seconds
        public const long RESPONSE_TIME        = 5 * 1000; // milliseconds, 5 seconds
        public const long POLL_TIME            = 15 * 1000; // milliseconds, 15 seconds
        public const long REFRESH_TIME         = 1 * 1000; // milliseconds, 1 second

        public const int MAX_BUFFER = 2056;
        /// <summary>
        /// There are two priority levels, 0 for commands and 1 for queries. Both numbers are below
        /// PRIORITY_LEVELS, so they can index one slot per level.
        /// </summary>
        public const UInt16 PRIORITY_LEVELS = 2;
        public const UInt16 PRIORITY_COMMAND = 0;
        public const UInt16 PRIORITY_QUERY = 1;

        public const UInt16 MAX_FAILED_RESPONSES = 3;

        //Costants for payloads
        public static byte[] DEV_RSP_DELIM = new byte[] { 0x0D, 0x0 };

        //Commands
        public const string DEV_CMD_DELIM = "\r";

        /// <summary>
        /// Command names sent to the device. Parse expects each acknowledgement as ACK followed by
        /// the same name; for example, VERSION is answered by text containing ACK VERSION.
        /// </summary>
        public const string DEV_CMD_VERSION = "VERSION";
        public const string DEV_CMD_SET_MODE = "SMKMD";
        public const string DEV_CMD_GET_MODE = "GMKMD";
        public const string DEV_CMD_ASYNC = "SASIP";
        public const string DEV_CMD_ADDRESS = "GAS";
        public const string DEV_CMD_GET_ARM_C = "GARMC";
        public const string DEV_CMD_SET_ARM_C = "SARMC";
        /// <summary>
        /// A QUERY is answered with all four phantom states plus an ID field, which Parse reads
        /// into a four-entry list.
        /// </summary>
        public const string DEV_CMD_GET_PHANTOM = "QUERY";
        public const string DEV_CMD_SET_PHANTOM = "PP";
        public const string DEV_CMD_GET_CH32 = "GCH32";
        public const string DEV_CMD_GET_TS = "GTS";
        public const string DEV_CMD_SET_CH32 = "SCH32";
        public const string DEV_CMD_SET_TS = "STS";
        public const string DEV_CMD_GET_CH32_B = "GCH32B";
        public const string DEV_CMD_GET_RGB = "GRGB"; 
        public const string DEV_CMD_SET_CH32_B = "SCH32B";
        public const string DEV_CMD_SET_TSB = "STSB";
        public const string DEV_CMD_SET_RGB = "SRGB";
        /// <summary>
        /// This text is also the prefix Parse looks for in button status reports, which carry no
        /// ACK in front.
        /// </summary>
        public const string DEV_CMD_INPUT_STATUS = "BSTATUS B"; //Used for Mic Mute Button
        public const string DEV_CMD_PRESET_SAVE = "SAVE";
        public const string DEV_CMD_PRESET_LOAD = "LOAD";
        public const string DEV_CMD_IDENTIFY = "ID";
        public const string DEV_CMD_FIND = "FU";
        public const string DEV_CMD_DEFAULTS = "DEFAULTS";
        public const string DEV_CMD_APT = "APT";
        public const string DEV_CMD_TRACKING = "TRACKING";
        public const string DEV_CMD_EQ = "EQ";
        public const string DEV_CMD_NOISESUP = "NOISESUP";

        /// <summary>
        /// Unlike DEV_CMD_IDENTIFY, this ends with an equals sign, the same ID= form that closes
        /// the QUERY reply pattern.
        /// </summary>
        public const string DEV_CMD_ID = "ID=";
        public const string DEV_CMD_GET_TSB = "GTSB";

        //Responses
        public const string DEV_RSP_ACK		= "ACK";
		public const string DEV_RSP_NACK	= "NACK";
    }

    /// <summary>
    /// Spreads one channel-0 SRGB reply over per-channel entries that all hold the same red, green
    /// and blue.
    /// </summary>
    public class ResponseLedColorBrightnessGroupList : Response
    {
        private System.Collections.Generic.List<ResponseLedColorBrightnessGroup> list;

        public ResponseLedColorBrightnessGroupList(ByteBuffer data, UInt16 red, UInt16 green, UInt16 blue, DeviceMap type) : base(data)
        {
            this.list = new System.Collections.Generic.List<ResponseLedColorBrightnessGroup>();
            // Four channels by default, fifteen for the TIM_1000 device type, the same two counts
            // that the 4- and 15-channel list patterns in Parse use.
            UInt16 count = 4;
            if (type.Equals(DeviceMap.TIM_1000))
            {
                count = 15;
            }
            for (UInt16 i = 1; i <= count; i++)
            {
                this.list.Add(new ResponseLedColorBrightnessGroup(data, i, red, green, blue));
            }
        }

        public UInt16 GetCount()
        {
            return (UInt16) this.list.Count;
        }

        /// <summary>
        /// Numbered from 1; index 0 or any index past the count returns 0 instead of throwing.
        /// GetGreen and GetBlue follow the same rule.
        /// </summary>
        public UInt16 GetRed(UInt16 index)
        {
            if (index > 0 && index <= this.list.Count)
            {
                return this.list[index - 1].GetRed();
            }
            return 0;
        }

        public UInt16 GetGreen(UInt16 index)
        {
            if (index > 0 && index <= this.list.Count)
            {
                return this.list[index - 1].GetGreen();
            }
            return 0;
        }

        public UInt16 GetBlue(UInt16 index)
        {
            if (index > 0 && index <= this.list.Count)
            {
                return this.list[index - 1].GetBlue();
            }
            return 0;
        }
    }

    /// <summary>
    /// Each callback signature pairs a sender with the typed event arguments for one kind of state.
    /// </summary>
    public delegate void AddressStateCallback(object sender, AddressStateEventArgs args);
    public delegate void AptStateCallback(object sender, AptStateEventArgs args);
    public delegate void ArmStateCallback(object sender, ArmStateEventArgs args);
    public delegate void ButtonStateCallback(object sender, ButtonStateEventArgs args);
    public delegate void EQStateCallback(object sender, EQStateEventArgs args);

    /// <summary>
    /// A communication channel that is also a command queue, with start, stop and restart on top.
    /// </summary>
    public interface IComm : IQueue
    {
        void Start();
        void Stop();
        void Restart();
    }

    /// <summary>
    /// Gets parsed responses from the communication side; being an IDebugger, it also takes Debug
    /// messages.
    /// </summary>
    public interface ICommListener : IDebugger
    {
        void ProcessResponse(Response response);
        void SendHeartbeat();
        void FailedResponse();
        void CommunicationLost();
    }

    public interface IDebugger
    {
        void Debug(string message);
    }

    /// <summary>
    /// Device operations pass states, colors, indexes and levels as plain UInt16 numbers, while the
    /// getters return typed state objects.
    /// </summary>
    public interface IDevice
    {
    //BoardRoom BreakOut Methods
        void Reset();
        void SetBrightnessType(BrightnessMap type);
        
        AddressState GetAddressState();
        ArmState GetArmState();
        ButtonsState GetButtonState();
        LedsState GetLedState();
        PhantomsState GetPhantomState();
        TrackingState GetTrackingState();
        AptState GetAptState();
        EQState GetEQState();
        NoiseSupState GetNoiseSupState();

        void GetInitialized();
        bool IsInitialized();

        void PollButton();
        void PollLedState();
        void PollLedBright();
        void PollFull();
        void StartAsync(string localIP, int localPort);

        //JoinMapping Methods
        UInt16 MapButtonChannel(UInt16 button);
        UInt16 MapButtonSwitch(UInt16 button);

    //AEC
        void SetArmC(UInt16 state);
        void ToggleArmC();

    //Phantom Power
        void SetPhantomAll(UInt16 state);
        void SetPhantom(UInt16 index, UInt16 state);
        void TogglePhantom(UInt16 index);

    //Channel Leds
        void SetLedStateAll(UInt16 color, UInt16 state);
        void SetLedState(UInt16 index, UInt16 color, UInt16 state);
        void ToggleLedState(UInt16 index, UInt16 color);
        void SetLedBrightAll(UInt16 color, UInt16 value);
        void SetLedBright(UInt16 index, UInt16 color, UInt16 value);

    //Presets
        void SavePreset();
        void LoadPreset();

    //Identify
        void SetIdentify(UInt16 state);

    //Find
        void SetFind();

    //PresetDefaults
        void SetDefaults();

    //Tracking
        void SetTracking(UInt16 state);
        void ToggleTracking();

    //NoisSup
        void SetNoiseSup(UInt16 state);
        void ToggleNoiseSup();

    //Apt
        void SetApt(UInt16 state);

    //EQ
        void SetEQ(UInt16 index, UInt16 value);
    }

    public interface IDeviceListener
    {
        /// <summary>
        /// Hands a Command up together with a priority number, the same shape IQueue.Enqueue
        /// accepts.
        /// </summary>
        void ForwardMessage(Command message, UInt16 priority);
    }

    public interface IInitialized
    {
        bool IsInitialized();
    }
    public interface IQueue
    {
        /// <summary>
        /// Commands can be queued one at a time or as a list, each call carrying one priority
        /// number.
        /// </summary>
        void Enqueue(Command command, UInt16 priority);
        void Enqueue(System.Collections.Generic.List<Command> command, UInt16 priority);
        void Dequeue();
        void ClearQueue();
        void UnlockQueue();
    }

    /// <summary>
    /// The remaining callback signatures follow the same sender-plus-typed-arguments shape as those
    /// above.
    /// </summary>
    public delegate void IntegerCallback(object sender, IntegerEventArgs args);
    public delegate void LedStateCallback(object sender, LedStateEventArgs args);
    public delegate void PhantomStateCallback(object sender, PhantomStateEventArgs args);
    public delegate void StringCallback(object sender, StringEventArgs args);
}
