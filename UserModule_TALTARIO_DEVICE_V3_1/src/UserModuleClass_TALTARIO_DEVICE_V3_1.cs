/*
 * Connects one TaltaRio.TaltaRioDevice to a control program's signals. Pushes, releases and level
 * changes on the inputs become method calls on DEVICE. Events raised by a device drive the
 * outputs, but only after the sender's GetIP() matches the IP_ADDRESS parameter.
 * LogosSplusInitialize builds every input, output and parameter at fixed join numbers and wires
 * each input to its handler, and LogosSimplSharpInitialize creates DEVICE. FunctionMain then waits
 * for initialization, clears all outputs and caches through RESETALLINFO, attaches seventeen event
 * handlers under a shared lock, pauses, and calls DEVICE.Configure with the parameter values.
 * Arrays of signals are 1-based, and colours are passed as 1 red, 2 green and 3 blue throughout.
 */
using System;
using Crestron.SimplSharp;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using TaltaRio;

namespace UserModule_TALTARIO_DEVICE_V3_1
{
    /// <summary>
    /// Each instance owns its own DEVICE, signal objects and change caches. Instances share only
    /// the static lock below. Input handlers run on signal events, and the ON... callbacks run on
    /// whatever thread the device raises its events from, so both kinds can touch the outputs.
    /// </summary>
    public class UserModuleClass_TALTARIO_DEVICE_V3_1 : Crestron.Logos.SplusObjects.SplusObject
    {
        /// <summary>
        /// Static, so a single lock is shared by every instance of this module in the program.
        /// FunctionMain takes it around each event subscription, which makes subscriptions from
        /// several instances run one at a time.
        /// </summary>
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        /// <summary>
        /// Carries no fields. It is constructed in LogosSplusInitialize and assigned to the base
        /// NVRAM property at the end of that method.
        /// </summary>
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
        
            public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
            
        }
        
        /// <summary>
        /// Thin wrapper over CEvent that turns each bool result into 1 (true) or 0 (false), the
        /// integer form the rest of this class uses for truth values.
        /// </summary>
        public class __CEvent__ : CEvent
        {
            public __CEvent__() {}
            public void Close() { base.Close(); }
            public int Reset() { return base.Reset() ? 1 : 0; }
            public int Set() { return base.Set() ? 1 : 0; }
            /// <summary>
            /// Returns 1 when the base Wait reports true within timeOutInMs milliseconds, otherwise
            /// 0.
            /// </summary>
            public int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
        }
        /// <summary>
        /// Same integer-result wrapping as __CEvent__, applied to CMutex. WaitForMutex yields 1 or
        /// 0 instead of a bool.
        /// </summary>
        public class __CMutex__ : CMutex
        {
            public __CMutex__() {}
            public void Close() { base.Close(); }
            public void ReleaseMutex() { base.ReleaseMutex(); }
            public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
        }
        
            /// <summary>
            /// Join numbers for single digital inputs run 0 through 27, one per signal. Array
            /// inputs start at their base number and take one join per element, so each base is the
            /// previous base plus the previous array's length.
            /// </summary>
            private const uint REINITIALIZE__DigitalInput__ = 0;
            private const uint ENABLE_DEBUG__DigitalInput__ = 1;
            private const uint ENABLE_LATCHING_MICS__DigitalInput__ = 2;
            private const uint ENABLE_PASSBACK__DigitalInput__ = 3;
            private const uint ARM_C_MIC_DOWN__DigitalInput__ = 4;
            private const uint ARM_C_MIC_UP__DigitalInput__ = 5;
            private const uint ARM_C_MIC_TOGGLE__DigitalInput__ = 6;
            private const uint PRESET_SAVE__DigitalInput__ = 7;
            private const uint PRESET_LOAD__DigitalInput__ = 8;
            private const uint PHANTOM_ALL_OFF__DigitalInput__ = 9;
            private const uint PHANTOM_ALL_ON__DigitalInput__ = 10;
            private const uint LED_R_ALL_OFF__DigitalInput__ = 11;
            private const uint LED_R_ALL_ON__DigitalInput__ = 12;
            private const uint LED_G_ALL_OFF__DigitalInput__ = 13;
            private const uint LED_G_ALL_ON__DigitalInput__ = 14;
            private const uint LED_B_ALL_OFF__DigitalInput__ = 15;
            private const uint LED_B_ALL_ON__DigitalInput__ = 16;
            private const uint IDENTIFY_UNIT_OFF__DigitalInput__ = 17;
            private const uint IDENTIFY_UNIT_ON__DigitalInput__ = 18;
            private const uint IDENTIFY_UNIT_TOGGLE__DigitalInput__ = 19;
            private const uint FIND_UNIT__DigitalInput__ = 20;
            private const uint DEFAULTS__DigitalInput__ = 21;
            private const uint TRACKING_OFF__DigitalInput__ = 22;
            private const uint TRACKING_ON__DigitalInput__ = 23;
            private const uint TRACKING_TOGGLE__DigitalInput__ = 24;
            private const uint NOISESUP_OFF__DigitalInput__ = 25;
            private const uint NOISESUP_ON__DigitalInput__ = 26;
            private const uint NOISESUP_TOGGLE__DigitalInput__ = 27;
            /// <summary>
            /// APT_SET has 4 elements, so it holds joins 28–31. That is why PHANTOM_OFF starts at
            /// 32.
            /// </summary>
            private const uint APT_SET__DigitalInput__ = 28;
            /// <summary>
            /// The three phantom arrays are 4 wide each: OFF uses 32–35, ON uses 36–39 and TOGGLE
            /// uses 40–43.
            /// </summary>
            private const uint PHANTOM_OFF__DigitalInput__ = 32;
            private const uint PHANTOM_ON__DigitalInput__ = 36;
            private const uint PHANTOM_TOGGLE__DigitalInput__ = 40;
            /// <summary>
            /// The LED arrays are 15 wide each. Red OFF/ON/TOGGLE use 44–58, 59–73 and 74–88, green
            /// uses 89–133, and blue uses 134–178.
            /// </summary>
            private const uint LED_R_OFF__DigitalInput__ = 44;
            private const uint LED_R_ON__DigitalInput__ = 59;
            private const uint LED_R_TOGGLE__DigitalInput__ = 74;
            private const uint LED_G_OFF__DigitalInput__ = 89;
            private const uint LED_G_ON__DigitalInput__ = 104;
            private const uint LED_G_TOGGLE__DigitalInput__ = 119;
            private const uint LED_B_OFF__DigitalInput__ = 134;
            private const uint LED_B_ON__DigitalInput__ = 149;
            private const uint LED_B_TOGGLE__DigitalInput__ = 164;
            /// <summary>
            /// Analog and serial inputs share one numbering space. Join 0 is the string input, 1–3
            /// are the all-LED brightness levels and EQ_SET uses 4–6. The per-LED brightness arrays
            /// use 7–21 (red), 22–36 (green) and 37–51 (blue).
            /// </summary>
            private const uint PASSTHROUGH_TEXT__AnalogSerialInput__ = 0;
            private const uint LED_R_ALL_BRIGHT_SET__AnalogSerialInput__ = 1;
            private const uint LED_G_ALL_BRIGHT_SET__AnalogSerialInput__ = 2;
            private const uint LED_B_ALL_BRIGHT_SET__AnalogSerialInput__ = 3;
            private const uint EQ_SET__AnalogSerialInput__ = 4;
            private const uint LED_R_BRIGHT_SET__AnalogSerialInput__ = 7;
            private const uint LED_G_BRIGHT_SET__AnalogSerialInput__ = 22;
            private const uint LED_B_BRIGHT_SET__AnalogSerialInput__ = 37;
            /// <summary>
            /// Single digital outputs take joins 0–9. Array outputs start at 10: APT_IS_ACTIVE uses
            /// 10–13 and PHANTOM_IS_ON uses 14–17.
            /// </summary>
            private const uint IS_COMMUNICATING__DigitalOutput__ = 0;
            private const uint IS_INITIALIZED__DigitalOutput__ = 1;
            private const uint DEBUG_ENABLED__DigitalOutput__ = 2;
            private const uint LATCHING_MICS_ENABLED__DigitalOutput__ = 3;
            private const uint PASSBACK_ENABLED__DigitalOutput__ = 4;
            private const uint ARM_C_MIC_IS_UP__DigitalOutput__ = 5;
            private const uint PRESET_SAVED__DigitalOutput__ = 6;
            private const uint IDENTIFY_UNIT_IS_ON__DigitalOutput__ = 7;
            private const uint TRACKING_IS_ON__DigitalOutput__ = 8;
            private const uint NOISESUP_IS_ON__DigitalOutput__ = 9;
            private const uint APT_IS_ACTIVE__DigitalOutput__ = 10;
            private const uint PHANTOM_IS_ON__DigitalOutput__ = 14;
            /// <summary>
            /// LED state outputs use 15 joins per colour: red 18–32, green 33–47, blue 48–62.
            /// </summary>
            private const uint LED_R_IS_ON__DigitalOutput__ = 18;
            private const uint LED_G_IS_ON__DigitalOutput__ = 33;
            private const uint LED_B_IS_ON__DigitalOutput__ = 48;
            /// <summary>
            /// Each button channel has 3 outputs, so CH1 uses 63–65, CH2 66–68, CH3 69–71 and CH4
            /// 72–74.
            /// </summary>
            private const uint BUTTON_CH1_IS_ON__DigitalOutput__ = 63;
            private const uint BUTTON_CH2_IS_ON__DigitalOutput__ = 66;
            private const uint BUTTON_CH3_IS_ON__DigitalOutput__ = 69;
            private const uint BUTTON_CH4_IS_ON__DigitalOutput__ = 72;
            /// <summary>
            /// String and analog outputs share one numbering space. Joins 0–2 are the three text
            /// outputs, EQ_LEVEL uses 3–5, and the brightness arrays use 6–20, 21–35 and 36–50.
            /// </summary>
            private const uint SWITCH_ADDRESS_TEXT__AnalogSerialOutput__ = 0;
            private const uint IP_ADDRESS_TEXT__AnalogSerialOutput__ = 1;
            private const uint PASSBACK_TEXT__AnalogSerialOutput__ = 2;
            private const uint EQ_LEVEL__AnalogSerialOutput__ = 3;
            private const uint LED_R_BRIGHT_LEVEL__AnalogSerialOutput__ = 6;
            private const uint LED_G_BRIGHT_LEVEL__AnalogSerialOutput__ = 21;
            private const uint LED_B_BRIGHT_LEVEL__AnalogSerialOutput__ = 36;
            /// <summary>
            /// Parameter joins 10–14. The values are read once, in FunctionMain's Configure call.
            /// IP_ADDRESS is also compared against the sender's IP in every device callback.
            /// </summary>
            private const uint DEVICE_TYPE__Parameter__ = 10;
            private const uint IP_PORT__Parameter__ = 11;
            private const uint ADAPTER_TYPE__Parameter__ = 12;
            private const uint BRIGHTNESS_TYPE__Parameter__ = 13;
            private const uint IP_ADDRESS__Parameter__ = 14;
            private Crestron.Logos.SplusObjects.DigitalInput REINITIALIZE;
            private Crestron.Logos.SplusObjects.DigitalInput ENABLE_DEBUG;
            private Crestron.Logos.SplusObjects.DigitalInput ENABLE_LATCHING_MICS;
            private Crestron.Logos.SplusObjects.DigitalInput ENABLE_PASSBACK;
            private Crestron.Logos.SplusObjects.DigitalInput ARM_C_MIC_DOWN;
            private Crestron.Logos.SplusObjects.DigitalInput ARM_C_MIC_UP;
            private Crestron.Logos.SplusObjects.DigitalInput ARM_C_MIC_TOGGLE;
            private Crestron.Logos.SplusObjects.DigitalInput PRESET_SAVE;
            private Crestron.Logos.SplusObjects.DigitalInput PRESET_LOAD;
            private Crestron.Logos.SplusObjects.DigitalInput PHANTOM_ALL_OFF;
            private Crestron.Logos.SplusObjects.DigitalInput PHANTOM_ALL_ON;
            private Crestron.Logos.SplusObjects.DigitalInput LED_R_ALL_OFF;
            private Crestron.Logos.SplusObjects.DigitalInput LED_R_ALL_ON;
            private Crestron.Logos.SplusObjects.DigitalInput LED_G_ALL_OFF;
            private Crestron.Logos.SplusObjects.DigitalInput LED_G_ALL_ON;
            private Crestron.Logos.SplusObjects.DigitalInput LED_B_ALL_OFF;
            private Crestron.Logos.SplusObjects.DigitalInput LED_B_ALL_ON;
            private Crestron.Logos.SplusObjects.DigitalInput IDENTIFY_UNIT_OFF;
            private Crestron.Logos.SplusObjects.DigitalInput IDENTIFY_UNIT_ON;
            private Crestron.Logos.SplusObjects.DigitalInput IDENTIFY_UNIT_TOGGLE;
            private Crestron.Logos.SplusObjects.DigitalInput FIND_UNIT;
            private Crestron.Logos.SplusObjects.DigitalInput DEFAULTS;
            private Crestron.Logos.SplusObjects.DigitalInput TRACKING_OFF;
            private Crestron.Logos.SplusObjects.DigitalInput TRACKING_ON;
            private Crestron.Logos.SplusObjects.DigitalInput TRACKING_TOGGLE;
            private Crestron.Logos.SplusObjects.DigitalInput NOISESUP_OFF;
            private Crestron.Logos.SplusObjects.DigitalInput NOISESUP_ON;
            private Crestron.Logos.SplusObjects.DigitalInput NOISESUP_TOGGLE;
            /// <summary>
            /// Input arrays are indexed 1..N; LogosSplusInitialize fills element i+1 with join
            /// base+i. Each array has one handler, and that handler recovers the element number
            /// with GetLastModifiedArrayIndex.
            /// </summary>
            private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalInput> APT_SET;
            private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalInput> PHANTOM_OFF;
            private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalInput> PHANTOM_ON;
            private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalInput> PHANTOM_TOGGLE;
            private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalInput> LED_R_OFF;
            private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalInput> LED_R_ON;
            private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalInput> LED_R_TOGGLE;
            private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalInput> LED_G_OFF;
            private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalInput> LED_G_ON;
            private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalInput> LED_G_TOGGLE;
            private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalInput> LED_B_OFF;
            private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalInput> LED_B_ON;
            private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalInput> LED_B_TOGGLE;
            /// <summary>
            /// Holds up to 1024 characters, as set where it is constructed; its text is forwarded
            /// whole to DEVICE.Passthrough on every change.
            /// </summary>
            private Crestron.Logos.SplusObjects.StringInput PASSTHROUGH_TEXT;
            private Crestron.Logos.SplusObjects.AnalogInput LED_R_ALL_BRIGHT_SET;
            private Crestron.Logos.SplusObjects.AnalogInput LED_G_ALL_BRIGHT_SET;
            private Crestron.Logos.SplusObjects.AnalogInput LED_B_ALL_BRIGHT_SET;
            private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.AnalogInput> EQ_SET;
            private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.AnalogInput> LED_R_BRIGHT_SET;
            private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.AnalogInput> LED_G_BRIGHT_SET;
            private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.AnalogInput> LED_B_BRIGHT_SET;
            private Crestron.Logos.SplusObjects.DigitalOutput IS_COMMUNICATING;
            private Crestron.Logos.SplusObjects.DigitalOutput IS_INITIALIZED;
            private Crestron.Logos.SplusObjects.DigitalOutput DEBUG_ENABLED;
            private Crestron.Logos.SplusObjects.DigitalOutput LATCHING_MICS_ENABLED;
            private Crestron.Logos.SplusObjects.DigitalOutput PASSBACK_ENABLED;
            private Crestron.Logos.SplusObjects.DigitalOutput ARM_C_MIC_IS_UP;
            private Crestron.Logos.SplusObjects.DigitalOutput PRESET_SAVED;
            private Crestron.Logos.SplusObjects.DigitalOutput IDENTIFY_UNIT_IS_ON;
            private Crestron.Logos.SplusObjects.DigitalOutput TRACKING_IS_ON;
            private Crestron.Logos.SplusObjects.DigitalOutput NOISESUP_IS_ON;
            /// <summary>
            /// Output arrays follow the same 1-based layout. The device callbacks write every
            /// element through a loop from 1 to the array length.
            /// </summary>
            private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalOutput> APT_IS_ACTIVE;
            private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalOutput> PHANTOM_IS_ON;
            private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalOutput> LED_R_IS_ON;
            private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalOutput> LED_G_IS_ON;
            private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalOutput> LED_B_IS_ON;
            private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalOutput> BUTTON_CH1_IS_ON;
            private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalOutput> BUTTON_CH2_IS_ON;
            private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalOutput> BUTTON_CH3_IS_ON;
            private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.DigitalOutput> BUTTON_CH4_IS_ON;
            private Crestron.Logos.SplusObjects.StringOutput SWITCH_ADDRESS_TEXT;
            private Crestron.Logos.SplusObjects.StringOutput IP_ADDRESS_TEXT;
            private Crestron.Logos.SplusObjects.StringOutput PASSBACK_TEXT;
            private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.AnalogOutput> EQ_LEVEL;
            private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.AnalogOutput> LED_R_BRIGHT_LEVEL;
            private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.AnalogOutput> LED_G_BRIGHT_LEVEL;
            private Crestron.Logos.SplusObjects.InOutArray<Crestron.Logos.SplusObjects.AnalogOutput> LED_B_BRIGHT_LEVEL;
            /// <summary>
            /// DEVICE_TYPE, IP_PORT, ADAPTER_TYPE and BRIGHTNESS_TYPE are passed as ushort values,
            /// in that order around IP_ADDRESS, to DEVICE.Configure.
            /// </summary>
            private Crestron.Logos.SplusObjects.UShortParameter DEVICE_TYPE;
            private Crestron.Logos.SplusObjects.UShortParameter IP_PORT;
            private Crestron.Logos.SplusObjects.UShortParameter ADAPTER_TYPE;
            private Crestron.Logos.SplusObjects.UShortParameter BRIGHTNESS_TYPE;
            private Crestron.Logos.SplusObjects.StringParameter IP_ADDRESS;
            /// <summary>
            /// Created in LogosSimplSharpInitialize. Every input handler calls into it, and
            /// FunctionMain attaches all event callbacks to it.
            /// </summary>
            private TaltaRio.TaltaRioDevice DEVICE;
            /// <summary>
            /// Caches of the last value written to EQ_LEVEL and to the brightness outputs. Each is
            /// sized one larger than its output array because only indexes 1..N are used. The
            /// callbacks compare against these caches so an output is written only when the value
            /// changes, and RESETALLINFO zeroes caches and outputs together to keep them in step.
            /// </summary>
            ushort [] EQLEVEL;
            ushort [] LEDREDLEVEL;
            ushort [] LEDGREENLEVEL;
            ushort [] LEDBLUELEVEL;
            /// <summary>
            /// Last switch address and IP text written to SWITCH_ADDRESS_TEXT and IP_ADDRESS_TEXT.
            /// ONADDRESSCHANGE compares against them to skip unchanged values.
            /// </summary>
            private CrestronString SWITCHADDRESS;
            private CrestronString IPADDRESS;
            private SplusNVRAM _SplusNVRAM;
            
        /// <summary>
        /// All input handlers share this shape: cast the event argument, start an execution
        /// context, make one DEVICE call, route any exception to ObjectCatchHandler, and always run
        /// ObjectFinallyHandler with the same argument. Each returns this.
        /// </summary>
        object REINITIALIZE_OnPush_0 ( Object __EventInfo__ )
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 494;
                // Runs on every rising edge of REINITIALIZE. It passes no arguments and reads
                // nothing back.
                DEVICE . Reinitialize ( ) ; 
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
        /// <summary>
        /// Paired with the release handler below, the push makes the input's level the debug
        /// setting: high sends 1 and low sends 0. DEBUG_ENABLED is driven only by
        /// ONDEBUGENABLECHANGE, never here.
        /// </summary>
        object ENABLE_DEBUG_OnPush_1 ( Object __EventInfo__ )
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 499;
                DEVICE . SetDebug ( (ushort)( 1 ) ) ; 
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
        /// <summary>
        /// The falling edge of ENABLE_DEBUG sends 0, which ends the level-follow started by the
        /// push handler.
        /// </summary>
        object ENABLE_DEBUG_OnRelease_2 ( Object __EventInfo__ )
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 504;
                DEVICE . SetDebug ( (ushort)( 0 ) ) ; 
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
        /// <summary>
        /// Level-follow pair for latching: push sends SetLatching(1) and release sends
        /// SetLatching(0). LATCHING_MICS_ENABLED is set only from ONLATCHINGENABLECHANGE.
        /// </summary>
        object ENABLE_LATCHING_MICS_OnPush_3 ( Object __EventInfo__ )
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 509;
                DEVICE . SetLatching ( (ushort)( 1 ) ) ; 
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
        /// <summary>
        /// Release half of the latching pair; it sends SetLatching(0).
        /// </summary>
        object ENABLE_LATCHING_MICS_OnRelease_4 ( Object __EventInfo__ )
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 514;
                DEVICE . SetLatching ( (ushort)( 0 ) ) ; 
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
        /// <summary>
        /// Level-follow pair for passback: push sends 1 and release sends 0. The PASSBACK_ENABLED
        /// feedback comes from ONPASSBACKENABLECHANGE.
        /// </summary>
        object ENABLE_PASSBACK_OnPush_5 ( Object __EventInfo__ )
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 519;
                DEVICE . SetPassback ( (ushort)( 1 ) ) ; 
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
        /// <summary>
        /// Release half of the passback pair; it sends SetPassback(0).
        /// </summary>
        object ENABLE_PASSBACK_OnRelease_6 ( Object __EventInfo__ )
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 524;
                DEVICE . SetPassback ( (ushort)( 0 ) ) ; 
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
        /// <summary>
        /// DOWN sends SetArmC(0) and UP sends SetArmC(1), so 1 corresponds to the "up" state that
        /// ARM_C_MIC_IS_UP reports from ONARMCCHANGE.
        /// </summary>
        object ARM_C_MIC_DOWN_OnPush_7 ( Object __EventInfo__ )
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 531;
                DEVICE . SetArmC ( (ushort)( 0 ) ) ; 
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
        object ARM_C_MIC_UP_OnPush_8 ( Object __EventInfo__ )
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 536;
                DEVICE . SetArmC ( (ushort)( 1 ) ) ; 
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
        /// <summary>
        /// Leaves the choice of the new arm state to DEVICE.ToggleArmC; this handler neither reads
        /// nor sets ARM_C_MIC_IS_UP.
        /// </summary>
        object ARM_C_MIC_TOGGLE_OnPush_9 ( Object __EventInfo__ )
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 541;
                DEVICE . ToggleArmC ( ) ; 
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
        /// <summary>
        /// Triggers a save. PRESET_SAVED is pulsed later by ONPRESETCHANGE when the device reports
        /// a payload of 0.
        /// </summary>
        object PRESET_SAVE_OnPush_10 ( Object __EventInfo__ )
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 548;
                DEVICE . SavePreset ( ) ; 
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
        /// <summary>
        /// Triggers a load with no arguments. The outputs change only through the device callbacks
        /// that follow.
        /// </summary>
        object PRESET_LOAD_OnPush_11 ( Object __EventInfo__ )
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 553;
                DEVICE . LoadPreset ( ) ; 
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
        /// <summary>
        /// Sets phantom off on every channel at once. Per-channel PHANTOM_IS_ON feedback arrives
        /// through ONPHANTOMCHANGE.
        /// </summary>
        object PHANTOM_ALL_OFF_OnPush_12 ( Object __EventInfo__ )
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 560;
                DEVICE . SetPhantomAll ( (ushort)( 0 ) ) ; 
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
        /// <summary>
        /// Sets phantom on for all channels with SetPhantomAll(1).
        /// </summary>
        object PHANTOM_ALL_ON_OnPush_13 ( Object __EventInfo__ )
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 565;
                DEVICE . SetPhantomAll ( (ushort)( 1 ) ) ; 
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
        /// <summary>
        /// One handler serves all four PHANTOM_OFF elements. GetLastModifiedArrayIndex yields the
        /// 1-based element that fired; for example, a push on join 34 (base 32 plus 2) is element
        /// 3, which gives SetPhantom(3, 0).
        /// </summary>
        object PHANTOM_OFF_OnPush_14 ( Object __EventInfo__ )
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort __iSplusRepeatIndex__231 = 0;
                
                __context__.SourceCodeLine = 571;
                __iSplusRepeatIndex__231 = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ;
                __context__.SourceCodeLine = 573;
                DEVICE . SetPhantom ( (ushort)( __iSplusRepeatIndex__231 ), (ushort)( 0 ) ) ; 
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
        /// <summary>
        /// Same index recovery as PHANTOM_OFF. A push on join 36 is element 1, which gives
        /// SetPhantom(1, 1).
        /// </summary>
        object PHANTOM_ON_OnPush_15 ( Object __EventInfo__ )
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort __iSplusRepeatIndex__232 = 0;
                
                __context__.SourceCodeLine = 579;
                __iSplusRepeatIndex__232 = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ;
                __context__.SourceCodeLine = 581;
                DEVICE . SetPhantom ( (ushort)( __iSplusRepeatIndex__232 ), (ushort)( 1 ) ) ; 
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
        /// <summary>
        /// Passes only the channel; DEVICE.TogglePhantom decides the new state. A push on join 43
        /// is element 4.
        /// </summary>
        object PHANTOM_TOGGLE_OnPush_16 ( Object __EventInfo__ )
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort __iSplusRepeatIndex__233 = 0;
                
                __context__.SourceCodeLine = 587;
                __iSplusRepeatIndex__233 = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ;
                __context__.SourceCodeLine = 589;
                DEVICE . TogglePhantom ( (ushort)( __iSplusRepeatIndex__233 ) ) ; 
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
        /// <summary>
        /// The first argument is the colour code (1 = red) and the second the state (0 = off). It
        /// applies to all LEDs rather than one index.
        /// </summary>
        object LED_R_ALL_OFF_OnPush_17 ( Object __EventInfo__ )
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 596;
                DEVICE . SetLedStateAll ( (ushort)( 1 ) , (ushort)( 0 ) ) ; 
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
        /// <summary>
        /// Turns red on for all LEDs with SetLedStateAll(1, 1).
        /// </summary>
        object LED_R_ALL_ON_OnPush_18 ( Object __EventInfo__ )
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 601;
                DEVICE . SetLedStateAll ( (ushort)( 1 ) , (ushort)( 1 ) ) ; 
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
        /// <summary>
        /// The LED index comes from the fired element. Join 50 is base 44 plus 6, so element 7,
        /// which gives SetLedState(7, 1, 0): LED 7, colour red, state off.
        /// </summary>
        object LED_R_OFF_OnPush_19 ( Object __EventInfo__ )
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort __iSplusRepeatIndex__234 = 0;
                
                __context__.SourceCodeLine = 607;
                __iSplusRepeatIndex__234 = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ;
                __context__.SourceCodeLine = 609;
                DEVICE . SetLedState ( (ushort)( __iSplusRepeatIndex__234 ), (ushort)( 1 ), (ushort)( 0 ) ) ; 
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
        /// <summary>
        /// Join 59 is the first element, so that push gives SetLedState(1, 1, 1); join 73 is
        /// element 15, the last.
        /// </summary>
        object LED_R_ON_OnPush_20 ( Object __EventInfo__ )
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort __iSplusRepeatIndex__235 = 0;
                
                __context__.SourceCodeLine = 615;
                __iSplusRepeatIndex__235 = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ;
                __context__.SourceCodeLine = 617;
                DEVICE . SetLedState ( (ushort)( __iSplusRepeatIndex__235 ), (ushort)( 1 ), (ushort)( 1 ) ) ; 
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
        /// <summary>
        /// Toggle for the fired red element; the arguments are the LED index and colour 1. Joins
        /// 74–88 map to LEDs 1–15.
        /// </summary>
        object LED_R_TOGGLE_OnPush_21 ( Object __EventInfo__ )
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort __iSplusRepeatIndex__236 = 0;
                
                __context__.SourceCodeLine = 623;
                __iSplusRepeatIndex__236 = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ;
                __context__.SourceCodeLine = 625;
                DEVICE . ToggleLedState ( (ushort)( __iSplusRepeatIndex__236 ), (ushort)( 1 ) ) ; 
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
        /// <summary>
        /// Green is colour code 2; this turns green off on every LED.
        /// </summary>
        object LED_G_ALL_OFF_OnPush_22 ( Object __EventInfo__ )
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 630;
                DEVICE . SetLedStateAll ( (ushort)( 2 ) , (ushort)( 0 ) ) ; 
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
        /// <summary>
        /// Turns green on for all LEDs with SetLedStateAll(2, 1).
        /// </summary>
        object LED_G_ALL_ON_OnPush_23 ( Object __EventInfo__ )
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 635;
                DEVICE . SetLedStateAll ( (ushort)( 2 ) , (ushort)( 1 ) ) ; 
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
        /// <summary>
        /// Green OFF elements sit at joins 89–103; join 103 is element 15, which gives
        /// SetLedState(15, 2, 0).
        /// </summary>
        object LED_G_OFF_OnPush_24 ( Object __EventInfo__ )
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort __iSplusRepeatIndex__237 = 0;
                
                __context__.SourceCodeLine = 641;
                __iSplusRepeatIndex__237 = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ;
                __context__.SourceCodeLine = 643;
                DEVICE . SetLedState ( (ushort)( __iSplusRepeatIndex__237 ), (ushort)( 2 ), (ushort)( 0 ) ) ; 
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
        /// <summary>
        /// Green ON elements use joins 104–118; join 110 is element 7, which gives SetLedState(7,
        /// 2, 1).
        /// </summary>
        object LED_G_ON_OnPush_25 ( Object __EventInfo__ )
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort __iSplusRepeatIndex__238 = 0;
                
                __context__.SourceCodeLine = 649;
                __iSplusRepeatIndex__238 = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ;
                __context__.SourceCodeLine = 651;
                DEVICE . SetLedState ( (ushort)( __iSplusRepeatIndex__238 ), (ushort)( 2 ), (ushort)( 1 ) ) ; 
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
        /// <summary>
        /// Toggles green on the LED whose element fired (joins 119–133).
        /// </summary>
        object LED_G_TOGGLE_OnPush_26 ( Object __EventInfo__ )
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort __iSplusRepeatIndex__239 = 0;
                
                __context__.SourceCodeLine = 657;
                __iSplusRepeatIndex__239 = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ;
                __context__.SourceCodeLine = 659;
                DEVICE . ToggleLedState ( (ushort)( __iSplusRepeatIndex__239 ), (ushort)( 2 ) ) ; 
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
        /// <summary>
        /// Blue is colour code 3; this turns blue off on every LED.
        /// </summary>
        object LED_B_ALL_OFF_OnPush_27 ( Object __EventInfo__ )
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 664;
                DEVICE . SetLedStateAll ( (ushort)( 3 ) , (ushort)( 0 ) ) ; 
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
        /// <summary>
        /// Turns blue on for all LEDs with SetLedStateAll(3, 1).
        /// </summary>
        object LED_B_ALL_ON_OnPush_28 ( Object __EventInfo__ )
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 669;
                DEVICE . SetLedStateAll ( (ushort)( 3 ) , (ushort)( 1 ) ) ; 
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
        /// <summary>
        /// Blue OFF elements use joins 134–148; join 134 is element 1, which gives SetLedState(1,
        /// 3, 0).
        /// </summary>
        object LED_B_OFF_OnPush_29 ( Object __EventInfo__ )
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort __iSplusRepeatIndex__240 = 0;
                
                __context__.SourceCodeLine = 675;
                __iSplusRepeatIndex__240 = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ;
                __context__.SourceCodeLine = 677;
                DEVICE . SetLedState ( (ushort)( __iSplusRepeatIndex__240 ), (ushort)( 3 ), (ushort)( 0 ) ) ; 
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
        /// <summary>
        /// Blue ON elements use joins 149–163; the element number becomes the LED index.
        /// </summary>
        object LED_B_ON_OnPush_30 ( Object __EventInfo__ )
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort __iSplusRepeatIndex__241 = 0;
                
                __context__.SourceCodeLine = 683;
                __iSplusRepeatIndex__241 = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ;
                __context__.SourceCodeLine = 685;
                DEVICE . SetLedState ( (ushort)( __iSplusRepeatIndex__241 ), (ushort)( 3 ), (ushort)( 1 ) ) ; 
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
        /// <summary>
        /// Toggles blue on the fired element's LED (joins 164–178).
        /// </summary>
        object LED_B_TOGGLE_OnPush_31 ( Object __EventInfo__ )
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort __iSplusRepeatIndex__242 = 0;
                
                __context__.SourceCodeLine = 691;
                __iSplusRepeatIndex__242 = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ;
                __context__.SourceCodeLine = 693;
                DEVICE . ToggleLedState ( (ushort)( __iSplusRepeatIndex__242 ), (ushort)( 3 ) ) ; 
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
        /// <summary>
        /// Fires on each change of the analog level and passes its raw ushort value, 0–65535, to
        /// DEVICE with no scaling or range check. The per-LED LED_R_BRIGHT_LEVEL outputs update
        /// only when ONLEDCHANGE reports back.
        /// </summary>
        object LED_R_ALL_BRIGHT_SET_OnChange_32 ( Object __EventInfo__ )
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 700;
                DEVICE . SetLedBrightAll ( (ushort)( 1 ) , (ushort)( LED_R_ALL_BRIGHT_SET  .UshortValue ) ) ; 
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
        /// <summary>
        /// Reads the level from the same element that fired. For example, element 4 (join 10, base
        /// 7 plus 3) changed to 200 gives SetLedBright(4, 1, 200).
        /// </summary>
        object LED_R_BRIGHT_SET_OnChange_33 ( Object __EventInfo__ )
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort __iSplusRepeatIndex__243 = 0;
                
                __context__.SourceCodeLine = 706;
                __iSplusRepeatIndex__243 = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ;
                __context__.SourceCodeLine = 708;
                DEVICE . SetLedBright ( (ushort)( __iSplusRepeatIndex__243 ), (ushort)( 1 ), (ushort)( LED_R_BRIGHT_SET[ __iSplusRepeatIndex__243 ]  .UshortValue ) ) ; 
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
        /// <summary>
        /// Same as the red all-LED brightness, with colour code 2.
        /// </summary>
        object LED_G_ALL_BRIGHT_SET_OnChange_34 ( Object __EventInfo__ )
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 713;
                DEVICE . SetLedBrightAll ( (ushort)( 2 ) , (ushort)( LED_G_ALL_BRIGHT_SET  .UshortValue ) ) ; 
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
        /// <summary>
        /// Green per-LED brightness uses joins 22–36; join 22 set to 500 gives SetLedBright(1, 2,
        /// 500).
        /// </summary>
        object LED_G_BRIGHT_SET_OnChange_35 ( Object __EventInfo__ )
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort __iSplusRepeatIndex__244 = 0;
                
                __context__.SourceCodeLine = 719;
                __iSplusRepeatIndex__244 = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ;
                __context__.SourceCodeLine = 721;
                DEVICE . SetLedBright ( (ushort)( __iSplusRepeatIndex__244 ), (ushort)( 2 ), (ushort)( LED_G_BRIGHT_SET[ __iSplusRepeatIndex__244 ]  .UshortValue ) ) ; 
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
        /// <summary>
        /// Sets blue brightness for all LEDs from LED_B_ALL_BRIGHT_SET, unscaled.
        /// </summary>
        object LED_B_ALL_BRIGHT_SET_OnChange_36 ( Object __EventInfo__ )
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 726;
                DEVICE . SetLedBrightAll ( (ushort)( 3 ) , (ushort)( LED_B_ALL_BRIGHT_SET  .UshortValue ) ) ; 
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
        /// <summary>
        /// Blue per-LED brightness uses joins 37–51; the element number is both the LED index and
        /// the index into LED_B_BRIGHT_SET.
        /// </summary>
        object LED_B_BRIGHT_SET_OnChange_37 ( Object __EventInfo__ )
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort __iSplusRepeatIndex__245 = 0;
                
                __context__.SourceCodeLine = 732;
                __iSplusRepeatIndex__245 = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ;
                __context__.SourceCodeLine = 734;
                DEVICE . SetLedBright ( (ushort)( __iSplusRepeatIndex__245 ), (ushort)( 3 ), (ushort)( LED_B_BRIGHT_SET[ __iSplusRepeatIndex__245 ]  .UshortValue ) ) ; 
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
        /// <summary>
        /// Converts the serial input's current contents to a .NET string and hands the whole text
        /// to DEVICE on each change.
        /// </summary>
        object PASSTHROUGH_TEXT_OnChange_38 ( Object __EventInfo__ )
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 741;
                DEVICE . Passthrough ( (string)( PASSTHROUGH_TEXT  .ToString() ) ) ; 
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
        /// <summary>
        /// Sends SetIdentify(0). IDENTIFY_UNIT_IS_ON is set to 0 by RESETALLINFO and is not written
        /// by any of the callbacks shown.
        /// </summary>
        object IDENTIFY_UNIT_OFF_OnPush_39 ( Object __EventInfo__ )
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 748;
                DEVICE . SetIdentify ( (ushort)( 0 ) ) ; 
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
        /// <summary>
        /// Sends SetIdentify(1).
        /// </summary>
        object IDENTIFY_UNIT_ON_OnPush_40 ( Object __EventInfo__ )
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 753;
                DEVICE . SetIdentify ( (ushort)( 1 ) ) ; 
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
        object IDENTIFY_UNIT_TOGGLE_OnPush_41 ( Object __EventInfo__ )
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
        /// <summary>
        /// Calls SetFind with no arguments on each push.
        /// </summary>
        object FIND_UNIT_OnPush_42 ( Object __EventInfo__ )
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 764;
                DEVICE . SetFind ( ) ; 
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
        /// <summary>
        /// Calls SetDefaults on each push. Any resulting state reaches the outputs only if the
        /// device raises the matching events.
        /// </summary>
        object DEFAULTS_OnPush_43 ( Object __EventInfo__ )
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 771;
                DEVICE . SetDefaults ( ) ; 
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
        /// <summary>
        /// Sends SetTracking(0). TRACKING_IS_ON follows the device through ONTRACKINGCHANGE.
        /// </summary>
        object TRACKING_OFF_OnPush_44 ( Object __EventInfo__ )
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 778;
                DEVICE . SetTracking ( (ushort)( 0 ) ) ; 
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
        /// <summary>
        /// Sends SetTracking(1).
        /// </summary>
        object TRACKING_ON_OnPush_45 ( Object __EventInfo__ )
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 783;
                DEVICE . SetTracking ( (ushort)( 1 ) ) ; 
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
        /// <summary>
        /// DEVICE.ToggleTracking decides the new state; this handler reads nothing.
        /// </summary>
        object TRACKING_TOGGLE_OnPush_46 ( Object __EventInfo__ )
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 788;
                DEVICE . ToggleTracking ( ) ; 
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
        /// <summary>
        /// Sends SetNoiseSup(0); feedback arrives through ONNOISESUPCHANGE.
        /// </summary>
        object NOISESUP_OFF_OnPush_47 ( Object __EventInfo__ )
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 795;
                DEVICE . SetNoiseSup ( (ushort)( 0 ) ) ; 
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
        /// <summary>
        /// Sends SetNoiseSup(1).
        /// </summary>
        object NOISESUP_ON_OnPush_48 ( Object __EventInfo__ )
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 800;
                DEVICE . SetNoiseSup ( (ushort)( 1 ) ) ; 
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
        /// <summary>
        /// Leaves the new noise-suppression state to DEVICE.ToggleNoiseSup.
        /// </summary>
        object NOISESUP_TOGGLE_OnPush_49 ( Object __EventInfo__ )
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 805;
                DEVICE . ToggleNoiseSup ( ) ; 
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
        /// <summary>
        /// Only the element number is sent. A push on join 29 (base 28 plus 1) is element 2, which
        /// gives SetApt(2). APT_IS_ACTIVE is then rebuilt by ONAPTCHANGE from the device's reported
        /// state.
        /// </summary>
        object APT_SET_OnPush_50 ( Object __EventInfo__ )
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort __iSplusRepeatIndex__246 = 0;
                
                __context__.SourceCodeLine = 813;
                __iSplusRepeatIndex__246 = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ;
                __context__.SourceCodeLine = 815;
                DEVICE . SetApt ( (ushort)( __iSplusRepeatIndex__246 ) ) ; 
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
        /// <summary>
        /// Sends the band index together with that element's current level. For example, element 3
        /// (join 6) moving to 40 gives SetEQ(3, 40). EQ_LEVEL feedback comes from ONEQCHANGE.
        /// </summary>
        object EQ_SET_OnChange_51 ( Object __EventInfo__ )
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                ushort __iSplusRepeatIndex__247 = 0;
                
                __context__.SourceCodeLine = 823;
                __iSplusRepeatIndex__247 = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ;
                __context__.SourceCodeLine = 825;
                DEVICE . SetEQ ( (ushort)( __iSplusRepeatIndex__247 ), (ushort)( EQ_SET[ __iSplusRepeatIndex__247 ]  .UshortValue ) ) ; 
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
        /// <summary>
        /// Drives every output to 0 or empty and zeroes the change caches, so each cache starts
        /// equal to its output. FunctionMain calls it before any device callback is attached, so no
        /// callback can interleave with the reset.
        /// </summary>
        private void RESETALLINFO (  SplusExecutionContext __context__ ) 
            { 
            // Each loop has its own start and end pair. The start is fixed at 1 here, and the end
            // is assigned just before its loop.
            ushort __FN_FOREND_VAL__1 = 0; 
            ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__2 = 0; 
            ushort __FN_FORSTART_VAL__2 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__3 = 0; 
            ushort __FN_FORSTART_VAL__3 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__4 = 0; 
            ushort __FN_FORSTART_VAL__4 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__5 = 0; 
            ushort __FN_FORSTART_VAL__5 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__6 = 0; 
            ushort __FN_FORSTART_VAL__6 = (ushort) ( 1 ) ;
            ushort __FN_FOREND_VAL__7 = 0; 
            ushort __FN_FORSTART_VAL__7 = (ushort) ( 1 ) ;
            ushort idx = 0;
            
            
            __context__.SourceCodeLine = 170;
            // Clears the ten single digital outputs one by one.
            IS_COMMUNICATING  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 171;
            IS_INITIALIZED  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 172;
            DEBUG_ENABLED  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 173;
            LATCHING_MICS_ENABLED  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 174;
            PASSBACK_ENABLED  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 175;
            ARM_C_MIC_IS_UP  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 176;
            PRESET_SAVED  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 177;
            IDENTIFY_UNIT_IS_ON  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 178;
            TRACKING_IS_ON  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 179;
            NOISESUP_IS_ON  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 181;
            __FN_FOREND_VAL__1 = (ushort)4; 
            int __FN_FORSTEP_VAL__1 = (int)1; 
            // The step is +1, so only the first branch of the condition applies: idx runs from
            // start to end inclusive. With an end of 4, idx takes 1, 2, 3, 4 and stops at 5.
            // Because idx is a ushort and ends are at most 15, the increment cannot wrap.
            for ( idx  = (ushort)(__FN_FORSTART_VAL__1); (__FN_FORSTEP_VAL__1 > 0)  ? ( (idx  >= __FN_FORSTART_VAL__1) && (idx  <= __FN_FOREND_VAL__1) ) : ( (idx  <= __FN_FORSTART_VAL__1) && (idx  >= __FN_FOREND_VAL__1) ) ; idx  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 183;
                APT_IS_ACTIVE [ (int)( idx ) ] . Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 181;
                } 
            
            __context__.SourceCodeLine = 186;
            __FN_FOREND_VAL__2 = (ushort)4; 
            int __FN_FORSTEP_VAL__2 = (int)1; 
            // Clears the four phantom feedback outputs, indexes 1–4.
            for ( idx  = (ushort)(__FN_FORSTART_VAL__2); (__FN_FORSTEP_VAL__2 > 0)  ? ( (idx  >= __FN_FORSTART_VAL__2) && (idx  <= __FN_FOREND_VAL__2) ) : ( (idx  <= __FN_FORSTART_VAL__2) && (idx  >= __FN_FOREND_VAL__2) ) ; idx  += (ushort)__FN_FORSTEP_VAL__2) 
                { 
                __context__.SourceCodeLine = 188;
                PHANTOM_IS_ON [ (int)( idx ) ] . Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 186;
                } 
            
            __context__.SourceCodeLine = 191;
            __FN_FOREND_VAL__3 = (ushort)15; 
            int __FN_FORSTEP_VAL__3 = (int)1; 
            // Clears all 45 LED state outputs, 15 per colour, in a single pass over the index.
            for ( idx  = (ushort)(__FN_FORSTART_VAL__3); (__FN_FORSTEP_VAL__3 > 0)  ? ( (idx  >= __FN_FORSTART_VAL__3) && (idx  <= __FN_FOREND_VAL__3) ) : ( (idx  <= __FN_FORSTART_VAL__3) && (idx  >= __FN_FOREND_VAL__3) ) ; idx  += (ushort)__FN_FORSTEP_VAL__3) 
                { 
                __context__.SourceCodeLine = 193;
                LED_R_IS_ON [ (int)( idx ) ] . Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 194;
                LED_G_IS_ON [ (int)( idx ) ] . Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 195;
                LED_B_IS_ON [ (int)( idx ) ] . Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 191;
                } 
            
            __context__.SourceCodeLine = 198;
            __FN_FOREND_VAL__4 = (ushort)3; 
            int __FN_FORSTEP_VAL__4 = (int)1; 
            // Four button channels with 3 outputs each give 12 cleared outputs.
            for ( idx  = (ushort)(__FN_FORSTART_VAL__4); (__FN_FORSTEP_VAL__4 > 0)  ? ( (idx  >= __FN_FORSTART_VAL__4) && (idx  <= __FN_FOREND_VAL__4) ) : ( (idx  <= __FN_FORSTART_VAL__4) && (idx  >= __FN_FOREND_VAL__4) ) ; idx  += (ushort)__FN_FORSTEP_VAL__4) 
                { 
                __context__.SourceCodeLine = 200;
                BUTTON_CH1_IS_ON [ (int)( idx ) ] . Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 201;
                BUTTON_CH2_IS_ON [ (int)( idx ) ] . Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 202;
                BUTTON_CH3_IS_ON [ (int)( idx ) ] . Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 203;
                BUTTON_CH4_IS_ON [ (int)( idx ) ] . Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 198;
                } 
            
            __context__.SourceCodeLine = 207;
            __FN_FOREND_VAL__5 = (ushort)15; 
            int __FN_FORSTEP_VAL__5 = (int)1; 
            // Brightness outputs and their caches are zeroed in the same pass. After this,
            // ONLEDCHANGE writes a level only if the device reports something other than 0.
            for ( idx  = (ushort)(__FN_FORSTART_VAL__5); (__FN_FORSTEP_VAL__5 > 0)  ? ( (idx  >= __FN_FORSTART_VAL__5) && (idx  <= __FN_FOREND_VAL__5) ) : ( (idx  <= __FN_FORSTART_VAL__5) && (idx  >= __FN_FOREND_VAL__5) ) ; idx  += (ushort)__FN_FORSTEP_VAL__5) 
                { 
                __context__.SourceCodeLine = 209;
                LED_R_BRIGHT_LEVEL [ (int)( idx ) ] . Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 210;
                LED_G_BRIGHT_LEVEL [ (int)( idx ) ] . Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 211;
                LED_B_BRIGHT_LEVEL [ (int)( idx ) ] . Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 213;
                LEDREDLEVEL [ (int)( idx ) ]  = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 214;
                LEDGREENLEVEL [ (int)( idx ) ]  = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 215;
                LEDBLUELEVEL [ (int)( idx ) ]  = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 207;
                } 
            
            __context__.SourceCodeLine = 218;
            __FN_FOREND_VAL__6 = (ushort)3; 
            int __FN_FORSTEP_VAL__6 = (int)1; 
            // Indexes 1–3 cover both EQ_LEVEL and the EQLEVEL cache, whose index 0 stays unused.
            for ( idx  = (ushort)(__FN_FORSTART_VAL__6); (__FN_FORSTEP_VAL__6 > 0)  ? ( (idx  >= __FN_FORSTART_VAL__6) && (idx  <= __FN_FOREND_VAL__6) ) : ( (idx  <= __FN_FORSTART_VAL__6) && (idx  >= __FN_FOREND_VAL__6) ) ; idx  += (ushort)__FN_FORSTEP_VAL__6) 
                { 
                __context__.SourceCodeLine = 220;
                EQ_LEVEL [ (int)( idx ) ] . Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 221;
                EQLEVEL [ (int)( idx ) ]  = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 218;
                } 
            
            __context__.SourceCodeLine = 225;
            // Empties the passback text output; ONPASSBACKCHANGE refills it.
            PASSBACK_TEXT  .UpdateValue ( ""  ) ; 
            __context__.SourceCodeLine = 227;
            __FN_FOREND_VAL__7 = (ushort)15; 
            int __FN_FORSTEP_VAL__7 = (int)1; 
            for ( idx  = (ushort)(__FN_FORSTART_VAL__7); (__FN_FORSTEP_VAL__7 > 0)  ? ( (idx  >= __FN_FORSTART_VAL__7) && (idx  <= __FN_FOREND_VAL__7) ) : ( (idx  <= __FN_FORSTART_VAL__7) && (idx  >= __FN_FOREND_VAL__7) ) ; idx  += (ushort)__FN_FORSTEP_VAL__7) 
                { 
                __context__.SourceCodeLine = 229;
                // Both address outputs and their caches are emptied, so the next ONADDRESSCHANGE
                // writes any address that differs from an empty string.
                SWITCH_ADDRESS_TEXT  .UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 230;
                IP_ADDRESS_TEXT  .UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 232;
                SWITCHADDRESS  .UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 233;
                IPADDRESS  .UpdateValue ( ""  ) ; 
                __context__.SourceCodeLine = 227;
                } 
            
            }
            
        /// <summary>
        /// Every device callback has this shape: cast the sender, read its IP into a fresh
        /// 255-character ASCII string, and act only if that equals IP_ADDRESS. Events from a device
        /// reporting any other IP are ignored. There is no catch here; only the finally handler
        /// runs.
        /// </summary>
        public void ONDEBUGCHANGE ( Object __sender__ , TaltaRio.StringEventArgs ARGS ) 
            {
            // A direct cast, so a sender that is not a TaltaRioDevice throws before the try block
            // is entered.
            TaltaRioDevice SENDERDEVICE = (TaltaRioDevice)__sender__;
            CrestronString DEVICEIP;
            DEVICEIP  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 255, this );
            
            try {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 242;
            DEVICEIP  .UpdateValue ( SENDERDEVICE . GetIP ( )  ) ; 
            __context__.SourceCodeLine = 244;
            // Exact string comparison, so the parameter and GetIP() must match character for
            // character for the event to be handled.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (DEVICEIP  ==  IP_ADDRESS ))  ) ) 
                { 
                __context__.SourceCodeLine = 245;
                // Passing the payload as an argument to "{0}" means any braces in it are printed
                // as text, not read as format placeholders.
                Trace( "{0}" , ARGS.@payload ) ; 
                } 
            
            }
            finally { ObjectFinallyHandler(); }
            
            }
        
        /// <summary>
        /// Copies the integer payload straight onto IS_COMMUNICATING after the IP check.
        /// </summary>
        public void ONCOMMUNICATINGCHANGE ( Object __sender__ , TaltaRio.IntegerEventArgs ARGS ) 
            {
            TaltaRioDevice SENDERDEVICE = (TaltaRioDevice)__sender__;
            CrestronString DEVICEIP;
            DEVICEIP  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 255, this );
            
            try {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 251;
            DEVICEIP  .UpdateValue ( SENDERDEVICE . GetIP ( )  ) ; 
            __context__.SourceCodeLine = 253;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (DEVICEIP  ==  IP_ADDRESS ))  ) ) 
                { 
                __context__.SourceCodeLine = 254;
                IS_COMMUNICATING . Value = (ushort) ( ARGS.@payload ) ; 
                } 
            
            }
            finally { ObjectFinallyHandler(); }
            
            }
        
        /// <summary>
        /// Mirrors the device's initialized flag onto IS_INITIALIZED, written as a ushort.
        /// </summary>
        public void ONINITIALIZEDCHANGE ( Object __sender__ , TaltaRio.IntegerEventArgs ARGS ) 
            {
            TaltaRioDevice SENDERDEVICE = (TaltaRioDevice)__sender__;
            CrestronString DEVICEIP;
            DEVICEIP  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 255, this );
            
            try {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 260;
            DEVICEIP  .UpdateValue ( SENDERDEVICE . GetIP ( )  ) ; 
            __context__.SourceCodeLine = 262;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (DEVICEIP  ==  IP_ADDRESS ))  ) ) 
                { 
                __context__.SourceCodeLine = 263;
                IS_INITIALIZED . Value = (ushort) ( ARGS.@payload ) ; 
                } 
            
            }
            finally { ObjectFinallyHandler(); }
            
            }
        
        /// <summary>
        /// Drives DEBUG_ENABLED from the device, so this output shows what the device reports, not
        /// the level of the ENABLE_DEBUG input.
        /// </summary>
        public void ONDEBUGENABLECHANGE ( Object __sender__ , TaltaRio.IntegerEventArgs ARGS ) 
            {
            TaltaRioDevice SENDERDEVICE = (TaltaRioDevice)__sender__;
            CrestronString DEVICEIP;
            DEVICEIP  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 255, this );
            
            try {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 269;
            DEVICEIP  .UpdateValue ( SENDERDEVICE . GetIP ( )  ) ; 
            __context__.SourceCodeLine = 271;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (DEVICEIP  ==  IP_ADDRESS ))  ) ) 
                { 
                __context__.SourceCodeLine = 272;
                DEBUG_ENABLED . Value = (ushort) ( ARGS.@payload ) ; 
                } 
            
            }
            finally { ObjectFinallyHandler(); }
            
            }
        
        /// <summary>
        /// Drives LATCHING_MICS_ENABLED from the device's reported value.
        /// </summary>
        public void ONLATCHINGENABLECHANGE ( Object __sender__ , TaltaRio.IntegerEventArgs ARGS ) 
            {
            TaltaRioDevice SENDERDEVICE = (TaltaRioDevice)__sender__;
            CrestronString DEVICEIP;
            DEVICEIP  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 255, this );
            
            try {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 278;
            DEVICEIP  .UpdateValue ( SENDERDEVICE . GetIP ( )  ) ; 
            __context__.SourceCodeLine = 280;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (DEVICEIP  ==  IP_ADDRESS ))  ) ) 
                { 
                __context__.SourceCodeLine = 281;
                LATCHING_MICS_ENABLED . Value = (ushort) ( ARGS.@payload ) ; 
                } 
            
            }
            finally { ObjectFinallyHandler(); }
            
            }
        
        /// <summary>
        /// Drives PASSBACK_ENABLED from the device's reported value.
        /// </summary>
        public void ONPASSBACKENABLECHANGE ( Object __sender__ , TaltaRio.IntegerEventArgs ARGS ) 
            {
            TaltaRioDevice SENDERDEVICE = (TaltaRioDevice)__sender__;
            CrestronString DEVICEIP;
            DEVICEIP  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 255, this );
            
            try {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 287;
            DEVICEIP  .UpdateValue ( SENDERDEVICE . GetIP ( )  ) ; 
            __context__.SourceCodeLine = 289;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (DEVICEIP  ==  IP_ADDRESS ))  ) ) 
                { 
                __context__.SourceCodeLine = 290;
                PASSBACK_ENABLED . Value = (ushort) ( ARGS.@payload ) ; 
                } 
            
            }
            finally { ObjectFinallyHandler(); }
            
            }
        
        /// <summary>
        /// Reads the switch address and IP address from the payload into two local strings. Each
        /// output is written only when its text differs from the cached copy, and the cache is
        /// updated right after. For example, if the switch address stays the same and the IP
        /// changes, only IP_ADDRESS_TEXT is written.
        /// </summary>
        public void ONADDRESSCHANGE ( Object __sender__ , TaltaRio.AddressStateEventArgs ARGS ) 
            {
            TaltaRioDevice SENDERDEVICE = (TaltaRioDevice)__sender__;
            CrestronString DEVICEIP;
            CrestronString AS;
            CrestronString IP;
            DEVICEIP  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 255, this );
            AS  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 255, this );
            IP  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 255, this );
            
            try {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 297;
            DEVICEIP  .UpdateValue ( SENDERDEVICE . GetIP ( )  ) ; 
            __context__.SourceCodeLine = 299;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (DEVICEIP  ==  IP_ADDRESS ))  ) ) 
                { 
                __context__.SourceCodeLine = 301;
                AS  .UpdateValue ( ARGS . @payload . GetSwitchAddress ( )  ) ; 
                __context__.SourceCodeLine = 302;
                IP  .UpdateValue ( ARGS . @payload . GetIpAddress ( )  ) ; 
                __context__.SourceCodeLine = 304;
                // Compares with the last value written, not with the output itself, so this cache
                // must be updated whenever the output is.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (AS != SWITCHADDRESS))  ) ) 
                    { 
                    __context__.SourceCodeLine = 306;
                    // Formats with "{0}", so the address text is copied literally into the string
                    // output.
                    MakeString ( SWITCH_ADDRESS_TEXT , "{0}", ( CrestronString ) (  AS ) ) ; 
                    __context__.SourceCodeLine = 307;
                    SWITCHADDRESS  .UpdateValue ( AS  ) ; 
                    } 
                
                __context__.SourceCodeLine = 310;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (IP != IPADDRESS))  ) ) 
                    { 
                    __context__.SourceCodeLine = 312;
                    // Written before the IPADDRESS cache is updated; both change together inside
                    // this block.
                    MakeString ( IP_ADDRESS_TEXT , "{0}", ( CrestronString ) (  IP ) ) ; 
                    __context__.SourceCodeLine = 313;
                    IPADDRESS  .UpdateValue ( IP  ) ; 
                    } 
                
                } 
            
            }
            finally { ObjectFinallyHandler(); }
            
            }
        
        /// <summary>
        /// Copies the payload's GetState() value onto ARM_C_MIC_IS_UP. The input handlers use 1 for
        /// up and 0 for down.
        /// </summary>
        public void ONARMCCHANGE ( Object __sender__ , TaltaRio.ArmStateEventArgs ARGS ) 
            {
            TaltaRioDevice SENDERDEVICE = (TaltaRioDevice)__sender__;
            CrestronString DEVICEIP;
            DEVICEIP  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 255, this );
            
            try {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 322;
            DEVICEIP  .UpdateValue ( SENDERDEVICE . GetIP ( )  ) ; 
            __context__.SourceCodeLine = 324;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (DEVICEIP  ==  IP_ADDRESS ))  ) ) 
                { 
                __context__.SourceCodeLine = 325;
                ARM_C_MIC_IS_UP . Value = (ushort) ( ARGS . @payload . GetState( ) ) ; 
                } 
            
            }
            finally { ObjectFinallyHandler(); }
            
            }
        
        /// <summary>
        /// Keeps no cache: on each event, all four PHANTOM_IS_ON outputs are rewritten from
        /// GetState(idx) for idx 1–4.
        /// </summary>
        public void ONPHANTOMCHANGE ( Object __sender__ , TaltaRio.PhantomStateEventArgs ARGS ) 
            {
            TaltaRioDevice SENDERDEVICE = (TaltaRioDevice)__sender__;
            ushort idx = 0;
            CrestronString DEVICEIP;
            DEVICEIP  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 255, this );
            
            try {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 333;
            DEVICEIP  .UpdateValue ( SENDERDEVICE . GetIP ( )  ) ; 
            __context__.SourceCodeLine = 335;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (DEVICEIP  ==  IP_ADDRESS ))  ) ) 
                { 
                ushort __FN_FOREND_VAL__1 = 0; 
                ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
                __context__.SourceCodeLine = 337;
                __FN_FOREND_VAL__1 = (ushort)4; 
                int __FN_FORSTEP_VAL__1 = (int)1; 
                for ( idx  = (ushort)(__FN_FORSTART_VAL__1); (__FN_FORSTEP_VAL__1 > 0)  ? ( (idx  >= __FN_FORSTART_VAL__1) && (idx  <= __FN_FOREND_VAL__1) ) : ( (idx  <= __FN_FORSTART_VAL__1) && (idx  >= __FN_FOREND_VAL__1) ) ; idx  += (ushort)__FN_FORSTEP_VAL__1) 
                    { 
                    __context__.SourceCodeLine = 339;
                    PHANTOM_IS_ON [ (int)( idx ) ] . Value = (ushort) ( ARGS . @payload . GetState( (ushort)(idx)) ) ; 
                    __context__.SourceCodeLine = 337;
                    } 
                
                } 
            
            }
            finally { ObjectFinallyHandler(); }
            
            }
        
        /// <summary>
        /// On each event, walks LEDs 1–15. The three colour states are always written, while the
        /// three brightness levels are written only when they differ from the caches. The colour
        /// code is the second argument to both GetState and GetBrightness.
        /// </summary>
        public void ONLEDCHANGE ( Object __sender__ , TaltaRio.LedStateEventArgs ARGS ) 
            {
            TaltaRioDevice SENDERDEVICE = (TaltaRioDevice)__sender__;
            ushort idx = 0;
            ushort newRed = 0;
            ushort newGreen = 0;
            ushort newBlue = 0;
            CrestronString DEVICEIP;
            DEVICEIP  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 255, this );
            
            try {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 349;
            DEVICEIP  .UpdateValue ( SENDERDEVICE . GetIP ( )  ) ; 
            __context__.SourceCodeLine = 351;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (DEVICEIP  ==  IP_ADDRESS ))  ) ) 
                { 
                ushort __FN_FOREND_VAL__1 = 0; 
                ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
                __context__.SourceCodeLine = 353;
                __FN_FOREND_VAL__1 = (ushort)15; 
                int __FN_FORSTEP_VAL__1 = (int)1; 
                for ( idx  = (ushort)(__FN_FORSTART_VAL__1); (__FN_FORSTEP_VAL__1 > 0)  ? ( (idx  >= __FN_FORSTART_VAL__1) && (idx  <= __FN_FOREND_VAL__1) ) : ( (idx  <= __FN_FORSTART_VAL__1) && (idx  >= __FN_FOREND_VAL__1) ) ; idx  += (ushort)__FN_FORSTEP_VAL__1) 
                    { 
                    __context__.SourceCodeLine = 355;
                    // State outputs are assigned without comparison, so all 45 are set on every
                    // LED event.
                    LED_R_IS_ON [ (int)( idx ) ] . Value = (ushort) ( ARGS . @payload . GetState( (ushort)(idx), (ushort)(1) ) ) ; 
                    __context__.SourceCodeLine = 356;
                    LED_G_IS_ON [ (int)( idx ) ] . Value = (ushort) ( ARGS . @payload . GetState( (ushort)(idx), (ushort)(2) ) ) ; 
                    __context__.SourceCodeLine = 357;
                    LED_B_IS_ON [ (int)( idx ) ] . Value = (ushort) ( ARGS . @payload . GetState( (ushort)(idx), (ushort)(3) ) ) ; 
                    __context__.SourceCodeLine = 359;
                    // Each brightness value is read into a local first, so it can be compared with
                    // the cache before any output changes.
                    newRed = (ushort) ( ARGS . @payload . GetBrightness( (ushort)(idx), (ushort)(1) ) ) ; 
                    __context__.SourceCodeLine = 360;
                    newGreen = (ushort) ( ARGS . @payload . GetBrightness( (ushort)(idx), (ushort)(2) ) ) ; 
                    __context__.SourceCodeLine = 361;
                    newBlue = (ushort) ( ARGS . @payload . GetBrightness( (ushort)(idx), (ushort)(3) ) ) ; 
                    __context__.SourceCodeLine = 363;
                    // For example, if LED 5 reports red 120 while LEDREDLEVEL[5] holds 0, the
                    // output and the cache both become 120. A later event that still reports 120
                    // writes nothing.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (newRed  !=  LEDREDLEVEL [ (int)( idx ) ] ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 365;
                        LED_R_BRIGHT_LEVEL [ (int)( idx ) ]  .Value = (ushort) ( newRed ) ; 
                        __context__.SourceCodeLine = 366;
                        LEDREDLEVEL [ (int)( idx ) ]  = (ushort) ( newRed ) ; 
                        } 
                    
                    __context__.SourceCodeLine = 369;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (newGreen  !=  LEDGREENLEVEL [ (int)( idx ) ] ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 371;
                        LED_G_BRIGHT_LEVEL [ (int)( idx ) ]  .Value = (ushort) ( newGreen ) ; 
                        __context__.SourceCodeLine = 372;
                        LEDGREENLEVEL [ (int)( idx ) ]  = (ushort) ( newGreen ) ; 
                        } 
                    
                    __context__.SourceCodeLine = 375;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (newBlue  !=  LEDBLUELEVEL [ (int)( idx ) ] ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 377;
                        LED_B_BRIGHT_LEVEL [ (int)( idx ) ]  .Value = (ushort) ( newBlue ) ; 
                        __context__.SourceCodeLine = 378;
                        LEDBLUELEVEL [ (int)( idx ) ]  = (ushort) ( newBlue ) ; 
                        } 
                    
                    __context__.SourceCodeLine = 353;
                    } 
                
                } 
            
            }
            finally { ObjectFinallyHandler(); }
            
            }
        
        /// <summary>
        /// GetState takes the channel first and the button second, the reverse of the LED payload's
        /// (index, colour) order. Each event rewrites all 12 button outputs.
        /// </summary>
        public void ONBUTTONCHANGE ( Object __sender__ , TaltaRio.ButtonStateEventArgs ARGS ) 
            {
            TaltaRioDevice SENDERDEVICE = (TaltaRioDevice)__sender__;
            ushort idx = 0;
            CrestronString DEVICEIP;
            DEVICEIP  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 255, this );
            
            try {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 389;
            DEVICEIP  .UpdateValue ( SENDERDEVICE . GetIP ( )  ) ; 
            __context__.SourceCodeLine = 391;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (DEVICEIP  ==  IP_ADDRESS ))  ) ) 
                { 
                ushort __FN_FOREND_VAL__1 = 0; 
                ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
                __context__.SourceCodeLine = 393;
                __FN_FOREND_VAL__1 = (ushort)3; 
                int __FN_FORSTEP_VAL__1 = (int)1; 
                for ( idx  = (ushort)(__FN_FORSTART_VAL__1); (__FN_FORSTEP_VAL__1 > 0)  ? ( (idx  >= __FN_FORSTART_VAL__1) && (idx  <= __FN_FOREND_VAL__1) ) : ( (idx  <= __FN_FORSTART_VAL__1) && (idx  >= __FN_FOREND_VAL__1) ) ; idx  += (ushort)__FN_FORSTEP_VAL__1) 
                    { 
                    __context__.SourceCodeLine = 395;
                    // For example, when idx is 2, this reads channel 1, button 2 into
                    // BUTTON_CH1_IS_ON[2]. Joins 63–65 hold that channel's buttons 1–3.
                    BUTTON_CH1_IS_ON [ (int)( idx ) ] . Value = (ushort) ( ARGS . @payload . GetState( (ushort)(1), (ushort)(idx) ) ) ; 
                    __context__.SourceCodeLine = 396;
                    BUTTON_CH2_IS_ON [ (int)( idx ) ] . Value = (ushort) ( ARGS . @payload . GetState( (ushort)(2), (ushort)(idx) ) ) ; 
                    __context__.SourceCodeLine = 397;
                    BUTTON_CH3_IS_ON [ (int)( idx ) ] . Value = (ushort) ( ARGS . @payload . GetState( (ushort)(3), (ushort)(idx) ) ) ; 
                    __context__.SourceCodeLine = 398;
                    BUTTON_CH4_IS_ON [ (int)( idx ) ] . Value = (ushort) ( ARGS . @payload . GetState( (ushort)(4), (ushort)(idx) ) ) ; 
                    __context__.SourceCodeLine = 393;
                    } 
                
                } 
            
            }
            finally { ObjectFinallyHandler(); }
            
            }
        
        /// <summary>
        /// The payload is read before the IP check. Only a payload of exactly 0 has an effect; any
        /// other value is ignored.
        /// </summary>
        public void ONPRESETCHANGE ( Object __sender__ , TaltaRio.IntegerEventArgs ARGS ) 
            {
            TaltaRioDevice SENDERDEVICE = (TaltaRioDevice)__sender__;
            ushort value = 0;
            CrestronString DEVICEIP;
            DEVICEIP  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 255, this );
            
            try {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 408;
            value = (ushort) ( ARGS.@payload ) ; 
            __context__.SourceCodeLine = 409;
            DEVICEIP  .UpdateValue ( SENDERDEVICE . GetIP ( )  ) ; 
            __context__.SourceCodeLine = 411;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (DEVICEIP  ==  IP_ADDRESS ))  ) ) 
                { 
                __context__.SourceCodeLine = 412;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (value  ==  0))  ) ) 
                    { 
                    __context__.SourceCodeLine = 413;
                    // Raises PRESET_SAVED for 10 hundredths of a second (0.1 s) and then drops it,
                    // giving a one-shot signal instead of a held state.
                    Functions.Pulse ( 10, PRESET_SAVED ) ; 
                    } 
                
                } 
            
            }
            finally { ObjectFinallyHandler(); }
            
            }
        
        /// <summary>
        /// Writes the payload text to PASSBACK_TEXT each time; there is no cache, so repeated
        /// identical text is written again.
        /// </summary>
        public void ONPASSBACKCHANGE ( Object __sender__ , TaltaRio.StringEventArgs ARGS ) 
            {
            TaltaRioDevice SENDERDEVICE = (TaltaRioDevice)__sender__;
            CrestronString DEVICEIP;
            DEVICEIP  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 255, this );
            
            try {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 421;
            DEVICEIP  .UpdateValue ( SENDERDEVICE . GetIP ( )  ) ; 
            __context__.SourceCodeLine = 423;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (DEVICEIP  ==  IP_ADDRESS ))  ) ) 
                { 
                __context__.SourceCodeLine = 424;
                MakeString ( PASSBACK_TEXT , "{0}", ARGS.@payload ) ; 
                } 
            
            }
            finally { ObjectFinallyHandler(); }
            
            }
        
        /// <summary>
        /// Copies the payload onto TRACKING_IS_ON as a ushort.
        /// </summary>
        public void ONTRACKINGCHANGE ( Object __sender__ , TaltaRio.IntegerEventArgs ARGS ) 
            {
            TaltaRioDevice SENDERDEVICE = (TaltaRioDevice)__sender__;
            CrestronString DEVICEIP;
            DEVICEIP  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 255, this );
            
            try {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 430;
            DEVICEIP  .UpdateValue ( SENDERDEVICE . GetIP ( )  ) ; 
            __context__.SourceCodeLine = 432;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (DEVICEIP  ==  IP_ADDRESS ))  ) ) 
                { 
                __context__.SourceCodeLine = 433;
                TRACKING_IS_ON . Value = (ushort) ( ARGS.@payload ) ; 
                } 
            
            }
            finally { ObjectFinallyHandler(); }
            
            }
        
        /// <summary>
        /// The payload names a single active input. Each of the four outputs is set to 1 only when
        /// its index equals that number, so at most one is high.
        /// </summary>
        public void ONAPTCHANGE ( Object __sender__ , TaltaRio.AptStateEventArgs ARGS ) 
            {
            TaltaRioDevice SENDERDEVICE = (TaltaRioDevice)__sender__;
            ushort idx = 0;
            ushort activeInput = 0;
            CrestronString DEVICEIP;
            DEVICEIP  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 255, this );
            
            try {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 441;
            DEVICEIP  .UpdateValue ( SENDERDEVICE . GetIP ( )  ) ; 
            __context__.SourceCodeLine = 443;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (DEVICEIP  ==  IP_ADDRESS ))  ) ) 
                { 
                ushort __FN_FOREND_VAL__1 = 0; 
                ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
                __context__.SourceCodeLine = 445;
                // Read once, before the loop, so all four comparisons use the same value.
                activeInput = (ushort) ( ARGS . @payload . GetState( ) ) ; 
                __context__.SourceCodeLine = 447;
                __FN_FOREND_VAL__1 = (ushort)4; 
                int __FN_FORSTEP_VAL__1 = (int)1; 
                for ( idx  = (ushort)(__FN_FORSTART_VAL__1); (__FN_FORSTEP_VAL__1 > 0)  ? ( (idx  >= __FN_FORSTART_VAL__1) && (idx  <= __FN_FOREND_VAL__1) ) : ( (idx  <= __FN_FORSTART_VAL__1) && (idx  >= __FN_FOREND_VAL__1) ) ; idx  += (ushort)__FN_FORSTEP_VAL__1) 
                    { 
                    __context__.SourceCodeLine = 449;
                    // For example, activeInput 2 gives outputs 0, 1, 0, 0. A value of 0 or
                    // anything above 4 leaves all four at 0.
                    APT_IS_ACTIVE [ (int)( idx ) ] . Value = (ushort) ( Functions.BoolToInt( activeInput  ==  idx ) ) ; 
                    __context__.SourceCodeLine = 447;
                    } 
                
                } 
            
            }
            finally { ObjectFinallyHandler(); }
            
            }
        
        /// <summary>
        /// Walks bands 1–3 and writes EQ_LEVEL only where the reported level differs from the
        /// EQLEVEL cache, updating the cache in the same step.
        /// </summary>
        public void ONEQCHANGE ( Object __sender__ , TaltaRio.EQStateEventArgs ARGS ) 
            {
            TaltaRioDevice SENDERDEVICE = (TaltaRioDevice)__sender__;
            ushort idx = 0;
            ushort newValue = 0;
            CrestronString DEVICEIP;
            DEVICEIP  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 255, this );
            
            try {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 459;
            DEVICEIP  .UpdateValue ( SENDERDEVICE . GetIP ( )  ) ; 
            __context__.SourceCodeLine = 461;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (DEVICEIP  ==  IP_ADDRESS ))  ) ) 
                { 
                ushort __FN_FOREND_VAL__1 = 0; 
                ushort __FN_FORSTART_VAL__1 = (ushort) ( 1 ) ;
                __context__.SourceCodeLine = 463;
                __FN_FOREND_VAL__1 = (ushort)3; 
                int __FN_FORSTEP_VAL__1 = (int)1; 
                for ( idx  = (ushort)(__FN_FORSTART_VAL__1); (__FN_FORSTEP_VAL__1 > 0)  ? ( (idx  >= __FN_FORSTART_VAL__1) && (idx  <= __FN_FOREND_VAL__1) ) : ( (idx  <= __FN_FORSTART_VAL__1) && (idx  >= __FN_FOREND_VAL__1) ) ; idx  += (ushort)__FN_FORSTEP_VAL__1) 
                    { 
                    __context__.SourceCodeLine = 465;
                    // Reads the band's level; the index passed to GetLevel is the same 1-based
                    // band number used by SetEQ.
                    newValue = (ushort) ( ARGS . @payload . GetLevel( (ushort)(idx) ) ) ; 
                    __context__.SourceCodeLine = 467;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (newValue  !=  EQLEVEL [ (int)( idx ) ] ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 469;
                        EQ_LEVEL [ (int)( idx ) ]  .Value = (ushort) ( newValue ) ; 
                        __context__.SourceCodeLine = 470;
                        EQLEVEL [ (int)( idx ) ]  = (ushort) ( newValue ) ; 
                        } 
                    
                    __context__.SourceCodeLine = 463;
                    } 
                
                } 
            
            }
            finally { ObjectFinallyHandler(); }
            
            }
        
        /// <summary>
        /// Startup sequence: wait for initialization, reset outputs, attach all callbacks, wait 5
        /// seconds, then configure. Callbacks are attached before Configure runs, so any event the
        /// device raises from that point on reaches them. Any exception in the sequence goes to
        /// ObjectCatchHandler, and the remaining steps are skipped.
        /// </summary>
        public override object FunctionMain (  object __obj__ ) 
            { 
            try
            {
                SplusExecutionContext __context__ = SplusFunctionMainStartCode();
                
                __context__.SourceCodeLine = 834;
                // Blocks until the module's initialization is complete, which comes before any
                // output is touched.
                WaitForInitializationComplete ( ) ; 
                __context__.SourceCodeLine = 835;
                // Runs while no callback is attached yet, so the reset cannot be overwritten
                // partway through by a device event.
                RESETALLINFO (  __context__  ) ; 
                __context__.SourceCodeLine = 837;
                // Each subscription holds the shared static lock; the finally block releases it
                // even if the += throws, so later instances are not left blocked.
                try { g_criticalSection.Enter() ; DEVICE . OnDebugChange  += ONDEBUGCHANGE; } 
                finally { g_criticalSection.Leave(); }
                
                __context__.SourceCodeLine = 838;
                try { g_criticalSection.Enter() ; DEVICE . OnCommunicatingChange  += ONCOMMUNICATINGCHANGE; } 
                finally { g_criticalSection.Leave(); }
                
                __context__.SourceCodeLine = 839;
                try { g_criticalSection.Enter() ; DEVICE . OnInitializedChange  += ONINITIALIZEDCHANGE; } 
                finally { g_criticalSection.Leave(); }
                
                __context__.SourceCodeLine = 840;
                try { g_criticalSection.Enter() ; DEVICE . OnDebugEnableChange  += ONDEBUGENABLECHANGE; } 
                finally { g_criticalSection.Leave(); }
                
                __context__.SourceCodeLine = 841;
                try { g_criticalSection.Enter() ; DEVICE . OnLatchingEnableChange  += ONLATCHINGENABLECHANGE; } 
                finally { g_criticalSection.Leave(); }
                
                __context__.SourceCodeLine = 842;
                try { g_criticalSection.Enter() ; DEVICE . OnPassbackEnableChange  += ONPASSBACKENABLECHANGE; } 
                finally { g_criticalSection.Leave(); }
                
                __context__.SourceCodeLine = 843;
                try { g_criticalSection.Enter() ; DEVICE . OnAddressChange  += ONADDRESSCHANGE; } 
                finally { g_criticalSection.Leave(); }
                
                __context__.SourceCodeLine = 844;
                try { g_criticalSection.Enter() ; DEVICE . OnArmCChange  += ONARMCCHANGE; } 
                finally { g_criticalSection.Leave(); }
                
                __context__.SourceCodeLine = 845;
                try { g_criticalSection.Enter() ; DEVICE . OnPhantomChange  += ONPHANTOMCHANGE; } 
                finally { g_criticalSection.Leave(); }
                
                __context__.SourceCodeLine = 846;
                try { g_criticalSection.Enter() ; DEVICE . OnLedChange  += ONLEDCHANGE; } 
                finally { g_criticalSection.Leave(); }
                
                __context__.SourceCodeLine = 847;
                try { g_criticalSection.Enter() ; DEVICE . OnButtonChange  += ONBUTTONCHANGE; } 
                finally { g_criticalSection.Leave(); }
                
                __context__.SourceCodeLine = 848;
                try { g_criticalSection.Enter() ; DEVICE . OnPresetChange  += ONPRESETCHANGE; } 
                finally { g_criticalSection.Leave(); }
                
                __context__.SourceCodeLine = 849;
                try { g_criticalSection.Enter() ; DEVICE . OnPassbackChange  += ONPASSBACKCHANGE; } 
                finally { g_criticalSection.Leave(); }
                
                __context__.SourceCodeLine = 850;
                try { g_criticalSection.Enter() ; DEVICE . OnTrackingChange  += ONTRACKINGCHANGE; } 
                finally { g_criticalSection.Leave(); }
                
                __context__.SourceCodeLine = 851;
                try { g_criticalSection.Enter() ; DEVICE . OnAptChange  += ONAPTCHANGE; } 
                finally { g_criticalSection.Leave(); }
                
                __context__.SourceCodeLine = 852;
                try { g_criticalSection.Enter() ; DEVICE . OnEQChange  += ONEQCHANGE; } 
                finally { g_criticalSection.Leave(); }
                
                __context__.SourceCodeLine = 853;
                // ONNOISESUPCHANGE is declared after this method; the order of declaration has no
                // effect on the subscription.
                try { g_criticalSection.Enter() ; DEVICE . OnNoiseSupChange  += ONNOISESUPCHANGE; } 
                finally { g_criticalSection.Leave(); }
                
                __context__.SourceCodeLine = 855;
                // The argument is in hundredths of a second, so 500 means 5 seconds between
                // attaching the callbacks and configuring the device.
                Functions.Delay ( (int)( 500 ) ) ; 
                __context__.SourceCodeLine = 857;
                // Parameters are converted to ushort and string here. The same IP_ADDRESS value is
                // what every callback compares the sender's GetIP() against.
                DEVICE . Configure ( (ushort)( DEVICE_TYPE  .Value ), (string)( IP_ADDRESS  .ToString() ), (ushort)( IP_PORT  .Value ), (ushort)( ADAPTER_TYPE  .Value ), (ushort)( BRIGHTNESS_TYPE  .Value ) ) ; 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
            return __obj__;
            }
        
        /// <summary>
        /// Copies the noise-suppression payload onto NOISESUP_IS_ON after the IP check.
        /// </summary>
        public void ONNOISESUPCHANGE ( Object __sender__ , TaltaRio.IntegerEventArgs ARGS ) 
            {
            TaltaRioDevice SENDERDEVICE = (TaltaRioDevice)__sender__;
            CrestronString DEVICEIP;
            DEVICEIP  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 255, this );
            
            try {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 479;
            DEVICEIP  .UpdateValue ( SENDERDEVICE . GetIP ( )  ) ; 
            __context__.SourceCodeLine = 481;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (DEVICEIP  ==  IP_ADDRESS ))  ) ) 
                { 
                __context__.SourceCodeLine = 482;
                NOISESUP_IS_ON . Value = (ushort) ( ARGS.@payload ) ; 
                } 
            
            }
            finally { ObjectFinallyHandler(); }
            
            }
        
        /// <summary>
        /// Builds the caches, then every signal at its join and parameter, and finally attaches
        /// each input's handler. Signals must exist before handlers are added to them, and NVRAM is
        /// assigned last.
        /// </summary>
        public override void LogosSplusInitialize()
        {
            SocketInfo __socketinfo__ = new SocketInfo( 1, this );
            // Copies the ResolveHostName setting from a SocketInfo created for this module into
            // InitialParametersClass.
            InitialParametersClass.ResolveHostName = __socketinfo__.ResolveHostName;
            _SplusNVRAM = new SplusNVRAM( this );
            
            // Arrays are sized one larger than the channel count so the callbacks can index them
            // 1..N directly: 3 EQ bands, then 15 LEDs per colour.
            EQLEVEL  = new ushort[ 4 ];
            LEDREDLEVEL  = new ushort[ 16 ];
            LEDGREENLEVEL  = new ushort[ 16 ];
            LEDBLUELEVEL  = new ushort[ 16 ];
            // 255-character ASCII strings, the same size as the per-event DEVICEIP strings.
            SWITCHADDRESS  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 255, this );
            IPADDRESS  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 255, this );
            
            // Each single input is created with its join and registered in m_DigitalInputList
            // under that same join, which is how an incoming join finds its object.
            REINITIALIZE = new Crestron.Logos.SplusObjects.DigitalInput( REINITIALIZE__DigitalInput__, this );
            m_DigitalInputList.Add( REINITIALIZE__DigitalInput__, REINITIALIZE );
            
            ENABLE_DEBUG = new Crestron.Logos.SplusObjects.DigitalInput( ENABLE_DEBUG__DigitalInput__, this );
            m_DigitalInputList.Add( ENABLE_DEBUG__DigitalInput__, ENABLE_DEBUG );
            
            ENABLE_LATCHING_MICS = new Crestron.Logos.SplusObjects.DigitalInput( ENABLE_LATCHING_MICS__DigitalInput__, this );
            m_DigitalInputList.Add( ENABLE_LATCHING_MICS__DigitalInput__, ENABLE_LATCHING_MICS );
            
            ENABLE_PASSBACK = new Crestron.Logos.SplusObjects.DigitalInput( ENABLE_PASSBACK__DigitalInput__, this );
            m_DigitalInputList.Add( ENABLE_PASSBACK__DigitalInput__, ENABLE_PASSBACK );
            
            ARM_C_MIC_DOWN = new Crestron.Logos.SplusObjects.DigitalInput( ARM_C_MIC_DOWN__DigitalInput__, this );
            m_DigitalInputList.Add( ARM_C_MIC_DOWN__DigitalInput__, ARM_C_MIC_DOWN );
            
            ARM_C_MIC_UP = new Crestron.Logos.SplusObjects.DigitalInput( ARM_C_MIC_UP__DigitalInput__, this );
            m_DigitalInputList.Add( ARM_C_MIC_UP__DigitalInput__, ARM_C_MIC_UP );
            
            ARM_C_MIC_TOGGLE = new Crestron.Logos.SplusObjects.DigitalInput( ARM_C_MIC_TOGGLE__DigitalInput__, this );
            m_DigitalInputList.Add( ARM_C_MIC_TOGGLE__DigitalInput__, ARM_C_MIC_TOGGLE );
            
            PRESET_SAVE = new Crestron.Logos.SplusObjects.DigitalInput( PRESET_SAVE__DigitalInput__, this );
            m_DigitalInputList.Add( PRESET_SAVE__DigitalInput__, PRESET_SAVE );
            
            PRESET_LOAD = new Crestron.Logos.SplusObjects.DigitalInput( PRESET_LOAD__DigitalInput__, this );
            m_DigitalInputList.Add( PRESET_LOAD__DigitalInput__, PRESET_LOAD );
            
            PHANTOM_ALL_OFF = new Crestron.Logos.SplusObjects.DigitalInput( PHANTOM_ALL_OFF__DigitalInput__, this );
            m_DigitalInputList.Add( PHANTOM_ALL_OFF__DigitalInput__, PHANTOM_ALL_OFF );
            
            PHANTOM_ALL_ON = new Crestron.Logos.SplusObjects.DigitalInput( PHANTOM_ALL_ON__DigitalInput__, this );
            m_DigitalInputList.Add( PHANTOM_ALL_ON__DigitalInput__, PHANTOM_ALL_ON );
            
            LED_R_ALL_OFF = new Crestron.Logos.SplusObjects.DigitalInput( LED_R_ALL_OFF__DigitalInput__, this );
            m_DigitalInputList.Add( LED_R_ALL_OFF__DigitalInput__, LED_R_ALL_OFF );
            
            LED_R_ALL_ON = new Crestron.Logos.SplusObjects.DigitalInput( LED_R_ALL_ON__DigitalInput__, this );
            m_DigitalInputList.Add( LED_R_ALL_ON__DigitalInput__, LED_R_ALL_ON );
            
            LED_G_ALL_OFF = new Crestron.Logos.SplusObjects.DigitalInput( LED_G_ALL_OFF__DigitalInput__, this );
            m_DigitalInputList.Add( LED_G_ALL_OFF__DigitalInput__, LED_G_ALL_OFF );
            
            LED_G_ALL_ON = new Crestron.Logos.SplusObjects.DigitalInput( LED_G_ALL_ON__DigitalInput__, this );
            m_DigitalInputList.Add( LED_G_ALL_ON__DigitalInput__, LED_G_ALL_ON );
            
            LED_B_ALL_OFF = new Crestron.Logos.SplusObjects.DigitalInput( LED_B_ALL_OFF__DigitalInput__, this );
            m_DigitalInputList.Add( LED_B_ALL_OFF__DigitalInput__, LED_B_ALL_OFF );
            
            LED_B_ALL_ON = new Crestron.Logos.SplusObjects.DigitalInput( LED_B_ALL_ON__DigitalInput__, this );
            m_DigitalInputList.Add( LED_B_ALL_ON__DigitalInput__, LED_B_ALL_ON );
            
            IDENTIFY_UNIT_OFF = new Crestron.Logos.SplusObjects.DigitalInput( IDENTIFY_UNIT_OFF__DigitalInput__, this );
            m_DigitalInputList.Add( IDENTIFY_UNIT_OFF__DigitalInput__, IDENTIFY_UNIT_OFF );
            
            IDENTIFY_UNIT_ON = new Crestron.Logos.SplusObjects.DigitalInput( IDENTIFY_UNIT_ON__DigitalInput__, this );
            m_DigitalInputList.Add( IDENTIFY_UNIT_ON__DigitalInput__, IDENTIFY_UNIT_ON );
            
            IDENTIFY_UNIT_TOGGLE = new Crestron.Logos.SplusObjects.DigitalInput( IDENTIFY_UNIT_TOGGLE__DigitalInput__, this );
            m_DigitalInputList.Add( IDENTIFY_UNIT_TOGGLE__DigitalInput__, IDENTIFY_UNIT_TOGGLE );
            
            FIND_UNIT = new Crestron.Logos.SplusObjects.DigitalInput( FIND_UNIT__DigitalInput__, this );
            m_DigitalInputList.Add( FIND_UNIT__DigitalInput__, FIND_UNIT );
            
            DEFAULTS = new Crestron.Logos.SplusObjects.DigitalInput( DEFAULTS__DigitalInput__, this );
            m_DigitalInputList.Add( DEFAULTS__DigitalInput__, DEFAULTS );
            
            TRACKING_OFF = new Crestron.Logos.SplusObjects.DigitalInput( TRACKING_OFF__DigitalInput__, this );
            m_DigitalInputList.Add( TRACKING_OFF__DigitalInput__, TRACKING_OFF );
            
            TRACKING_ON = new Crestron.Logos.SplusObjects.DigitalInput( TRACKING_ON__DigitalInput__, this );
            m_DigitalInputList.Add( TRACKING_ON__DigitalInput__, TRACKING_ON );
            
            TRACKING_TOGGLE = new Crestron.Logos.SplusObjects.DigitalInput( TRACKING_TOGGLE__DigitalInput__, this );
            m_DigitalInputList.Add( TRACKING_TOGGLE__DigitalInput__, TRACKING_TOGGLE );
            
            NOISESUP_OFF = new Crestron.Logos.SplusObjects.DigitalInput( NOISESUP_OFF__DigitalInput__, this );
            m_DigitalInputList.Add( NOISESUP_OFF__DigitalInput__, NOISESUP_OFF );
            
            NOISESUP_ON = new Crestron.Logos.SplusObjects.DigitalInput( NOISESUP_ON__DigitalInput__, this );
            m_DigitalInputList.Add( NOISESUP_ON__DigitalInput__, NOISESUP_ON );
            
            NOISESUP_TOGGLE = new Crestron.Logos.SplusObjects.DigitalInput( NOISESUP_TOGGLE__DigitalInput__, this );
            m_DigitalInputList.Add( NOISESUP_TOGGLE__DigitalInput__, NOISESUP_TOGGLE );
            
            // Element i+1 gets join base+i, and it also receives the base join. For example, i = 2
            // creates APT_SET[3] on join 30 and registers it under 30.
            APT_SET = new InOutArray<DigitalInput>( 4, this );
            for( uint i = 0; i < 4; i++ )
            {
                APT_SET[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( APT_SET__DigitalInput__ + i, APT_SET__DigitalInput__, this );
                m_DigitalInputList.Add( APT_SET__DigitalInput__ + i, APT_SET[i+1] );
            }
            
            PHANTOM_OFF = new InOutArray<DigitalInput>( 4, this );
            for( uint i = 0; i < 4; i++ )
            {
                PHANTOM_OFF[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( PHANTOM_OFF__DigitalInput__ + i, PHANTOM_OFF__DigitalInput__, this );
                m_DigitalInputList.Add( PHANTOM_OFF__DigitalInput__ + i, PHANTOM_OFF[i+1] );
            }
            
            PHANTOM_ON = new InOutArray<DigitalInput>( 4, this );
            for( uint i = 0; i < 4; i++ )
            {
                PHANTOM_ON[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( PHANTOM_ON__DigitalInput__ + i, PHANTOM_ON__DigitalInput__, this );
                m_DigitalInputList.Add( PHANTOM_ON__DigitalInput__ + i, PHANTOM_ON[i+1] );
            }
            
            PHANTOM_TOGGLE = new InOutArray<DigitalInput>( 4, this );
            for( uint i = 0; i < 4; i++ )
            {
                PHANTOM_TOGGLE[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( PHANTOM_TOGGLE__DigitalInput__ + i, PHANTOM_TOGGLE__DigitalInput__, this );
                m_DigitalInputList.Add( PHANTOM_TOGGLE__DigitalInput__ + i, PHANTOM_TOGGLE[i+1] );
            }
            
            // With 15 LEDs per colour, the red OFF loop registers joins 44 through 58. Each
            // following LED array starts where the previous one ended.
            LED_R_OFF = new InOutArray<DigitalInput>( 15, this );
            for( uint i = 0; i < 15; i++ )
            {
                LED_R_OFF[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( LED_R_OFF__DigitalInput__ + i, LED_R_OFF__DigitalInput__, this );
                m_DigitalInputList.Add( LED_R_OFF__DigitalInput__ + i, LED_R_OFF[i+1] );
            }
            
            LED_R_ON = new InOutArray<DigitalInput>( 15, this );
            for( uint i = 0; i < 15; i++ )
            {
                LED_R_ON[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( LED_R_ON__DigitalInput__ + i, LED_R_ON__DigitalInput__, this );
                m_DigitalInputList.Add( LED_R_ON__DigitalInput__ + i, LED_R_ON[i+1] );
            }
            
            LED_R_TOGGLE = new InOutArray<DigitalInput>( 15, this );
            for( uint i = 0; i < 15; i++ )
            {
                LED_R_TOGGLE[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( LED_R_TOGGLE__DigitalInput__ + i, LED_R_TOGGLE__DigitalInput__, this );
                m_DigitalInputList.Add( LED_R_TOGGLE__DigitalInput__ + i, LED_R_TOGGLE[i+1] );
            }
            
            LED_G_OFF = new InOutArray<DigitalInput>( 15, this );
            for( uint i = 0; i < 15; i++ )
            {
                LED_G_OFF[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( LED_G_OFF__DigitalInput__ + i, LED_G_OFF__DigitalInput__, this );
                m_DigitalInputList.Add( LED_G_OFF__DigitalInput__ + i, LED_G_OFF[i+1] );
            }
            
            LED_G_ON = new InOutArray<DigitalInput>( 15, this );
            for( uint i = 0; i < 15; i++ )
            {
                LED_G_ON[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( LED_G_ON__DigitalInput__ + i, LED_G_ON__DigitalInput__, this );
                m_DigitalInputList.Add( LED_G_ON__DigitalInput__ + i, LED_G_ON[i+1] );
            }
            
            LED_G_TOGGLE = new InOutArray<DigitalInput>( 15, this );
            for( uint i = 0; i < 15; i++ )
            {
                LED_G_TOGGLE[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( LED_G_TOGGLE__DigitalInput__ + i, LED_G_TOGGLE__DigitalInput__, this );
                m_DigitalInputList.Add( LED_G_TOGGLE__DigitalInput__ + i, LED_G_TOGGLE[i+1] );
            }
            
            LED_B_OFF = new InOutArray<DigitalInput>( 15, this );
            for( uint i = 0; i < 15; i++ )
            {
                LED_B_OFF[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( LED_B_OFF__DigitalInput__ + i, LED_B_OFF__DigitalInput__, this );
                m_DigitalInputList.Add( LED_B_OFF__DigitalInput__ + i, LED_B_OFF[i+1] );
            }
            
            LED_B_ON = new InOutArray<DigitalInput>( 15, this );
            for( uint i = 0; i < 15; i++ )
            {
                LED_B_ON[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( LED_B_ON__DigitalInput__ + i, LED_B_ON__DigitalInput__, this );
                m_DigitalInputList.Add( LED_B_ON__DigitalInput__ + i, LED_B_ON[i+1] );
            }
            
            LED_B_TOGGLE = new InOutArray<DigitalInput>( 15, this );
            for( uint i = 0; i < 15; i++ )
            {
                LED_B_TOGGLE[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( LED_B_TOGGLE__DigitalInput__ + i, LED_B_TOGGLE__DigitalInput__, this );
                m_DigitalInputList.Add( LED_B_TOGGLE__DigitalInput__ + i, LED_B_TOGGLE[i+1] );
            }
            
            
            // Outputs are created and registered the same way in m_DigitalOutputList, keyed by
            // their join.
            IS_COMMUNICATING = new Crestron.Logos.SplusObjects.DigitalOutput( IS_COMMUNICATING__DigitalOutput__, this );
            m_DigitalOutputList.Add( IS_COMMUNICATING__DigitalOutput__, IS_COMMUNICATING );
            
            IS_INITIALIZED = new Crestron.Logos.SplusObjects.DigitalOutput( IS_INITIALIZED__DigitalOutput__, this );
            m_DigitalOutputList.Add( IS_INITIALIZED__DigitalOutput__, IS_INITIALIZED );
            
            DEBUG_ENABLED = new Crestron.Logos.SplusObjects.DigitalOutput( DEBUG_ENABLED__DigitalOutput__, this );
            m_DigitalOutputList.Add( DEBUG_ENABLED__DigitalOutput__, DEBUG_ENABLED );
            
            LATCHING_MICS_ENABLED = new Crestron.Logos.SplusObjects.DigitalOutput( LATCHING_MICS_ENABLED__DigitalOutput__, this );
            m_DigitalOutputList.Add( LATCHING_MICS_ENABLED__DigitalOutput__, LATCHING_MICS_ENABLED );
            
            PASSBACK_ENABLED = new Crestron.Logos.SplusObjects.DigitalOutput( PASSBACK_ENABLED__DigitalOutput__, this );
            m_DigitalOutputList.Add( PASSBACK_ENABLED__DigitalOutput__, PASSBACK_ENABLED );
            
            ARM_C_MIC_IS_UP = new Crestron.Logos.SplusObjects.DigitalOutput( ARM_C_MIC_IS_UP__DigitalOutput__, this );
            m_DigitalOutputList.Add( ARM_C_MIC_IS_UP__DigitalOutput__, ARM_C_MIC_IS_UP );
            
            PRESET_SAVED = new Crestron.Logos.SplusObjects.DigitalOutput( PRESET_SAVED__DigitalOutput__, this );
            m_DigitalOutputList.Add( PRESET_SAVED__DigitalOutput__, PRESET_SAVED );
            
            IDENTIFY_UNIT_IS_ON = new Crestron.Logos.SplusObjects.DigitalOutput( IDENTIFY_UNIT_IS_ON__DigitalOutput__, this );
            m_DigitalOutputList.Add( IDENTIFY_UNIT_IS_ON__DigitalOutput__, IDENTIFY_UNIT_IS_ON );
            
            TRACKING_IS_ON = new Crestron.Logos.SplusObjects.DigitalOutput( TRACKING_IS_ON__DigitalOutput__, this );
            m_DigitalOutputList.Add( TRACKING_IS_ON__DigitalOutput__, TRACKING_IS_ON );
            
            NOISESUP_IS_ON = new Crestron.Logos.SplusObjects.DigitalOutput( NOISESUP_IS_ON__DigitalOutput__, this );
            m_DigitalOutputList.Add( NOISESUP_IS_ON__DigitalOutput__, NOISESUP_IS_ON );
            
            APT_IS_ACTIVE = new InOutArray<DigitalOutput>( 4, this );
            for( uint i = 0; i < 4; i++ )
            {
                // Output elements are constructed with only their own join, unlike input elements,
                // which also receive the array's base join.
                APT_IS_ACTIVE[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( APT_IS_ACTIVE__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( APT_IS_ACTIVE__DigitalOutput__ + i, APT_IS_ACTIVE[i+1] );
            }
            
            PHANTOM_IS_ON = new InOutArray<DigitalOutput>( 4, this );
            for( uint i = 0; i < 4; i++ )
            {
                PHANTOM_IS_ON[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( PHANTOM_IS_ON__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( PHANTOM_IS_ON__DigitalOutput__ + i, PHANTOM_IS_ON[i+1] );
            }
            
            LED_R_IS_ON = new InOutArray<DigitalOutput>( 15, this );
            for( uint i = 0; i < 15; i++ )
            {
                LED_R_IS_ON[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( LED_R_IS_ON__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( LED_R_IS_ON__DigitalOutput__ + i, LED_R_IS_ON[i+1] );
            }
            
            LED_G_IS_ON = new InOutArray<DigitalOutput>( 15, this );
            for( uint i = 0; i < 15; i++ )
            {
                LED_G_IS_ON[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( LED_G_IS_ON__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( LED_G_IS_ON__DigitalOutput__ + i, LED_G_IS_ON[i+1] );
            }
            
            LED_B_IS_ON = new InOutArray<DigitalOutput>( 15, this );
            for( uint i = 0; i < 15; i++ )
            {
                LED_B_IS_ON[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( LED_B_IS_ON__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( LED_B_IS_ON__DigitalOutput__ + i, LED_B_IS_ON[i+1] );
            }
            
            // Three outputs per button channel; the four channel arrays together cover joins
            // 63–74.
            BUTTON_CH1_IS_ON = new InOutArray<DigitalOutput>( 3, this );
            for( uint i = 0; i < 3; i++ )
            {
                BUTTON_CH1_IS_ON[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( BUTTON_CH1_IS_ON__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( BUTTON_CH1_IS_ON__DigitalOutput__ + i, BUTTON_CH1_IS_ON[i+1] );
            }
            
            BUTTON_CH2_IS_ON = new InOutArray<DigitalOutput>( 3, this );
            for( uint i = 0; i < 3; i++ )
            {
                BUTTON_CH2_IS_ON[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( BUTTON_CH2_IS_ON__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( BUTTON_CH2_IS_ON__DigitalOutput__ + i, BUTTON_CH2_IS_ON[i+1] );
            }
            
            BUTTON_CH3_IS_ON = new InOutArray<DigitalOutput>( 3, this );
            for( uint i = 0; i < 3; i++ )
            {
                BUTTON_CH3_IS_ON[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( BUTTON_CH3_IS_ON__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( BUTTON_CH3_IS_ON__DigitalOutput__ + i, BUTTON_CH3_IS_ON[i+1] );
            }
            
            BUTTON_CH4_IS_ON = new InOutArray<DigitalOutput>( 3, this );
            for( uint i = 0; i < 3; i++ )
            {
                BUTTON_CH4_IS_ON[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( BUTTON_CH4_IS_ON__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( BUTTON_CH4_IS_ON__DigitalOutput__ + i, BUTTON_CH4_IS_ON[i+1] );
            }
            
            
            // Analog inputs go into m_AnalogInputList, whose numbering also contains the string
            // input at join 0.
            LED_R_ALL_BRIGHT_SET = new Crestron.Logos.SplusObjects.AnalogInput( LED_R_ALL_BRIGHT_SET__AnalogSerialInput__, this );
            m_AnalogInputList.Add( LED_R_ALL_BRIGHT_SET__AnalogSerialInput__, LED_R_ALL_BRIGHT_SET );
            
            LED_G_ALL_BRIGHT_SET = new Crestron.Logos.SplusObjects.AnalogInput( LED_G_ALL_BRIGHT_SET__AnalogSerialInput__, this );
            m_AnalogInputList.Add( LED_G_ALL_BRIGHT_SET__AnalogSerialInput__, LED_G_ALL_BRIGHT_SET );
            
            LED_B_ALL_BRIGHT_SET = new Crestron.Logos.SplusObjects.AnalogInput( LED_B_ALL_BRIGHT_SET__AnalogSerialInput__, this );
            m_AnalogInputList.Add( LED_B_ALL_BRIGHT_SET__AnalogSerialInput__, LED_B_ALL_BRIGHT_SET );
            
            EQ_SET = new InOutArray<AnalogInput>( 3, this );
            for( uint i = 0; i < 3; i++ )
            {
                // EQ elements get joins 4, 5 and 6 for bands 1–3, each also told its base of 4.
                EQ_SET[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( EQ_SET__AnalogSerialInput__ + i, EQ_SET__AnalogSerialInput__, this );
                m_AnalogInputList.Add( EQ_SET__AnalogSerialInput__ + i, EQ_SET[i+1] );
            }
            
            LED_R_BRIGHT_SET = new InOutArray<AnalogInput>( 15, this );
            for( uint i = 0; i < 15; i++ )
            {
                LED_R_BRIGHT_SET[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( LED_R_BRIGHT_SET__AnalogSerialInput__ + i, LED_R_BRIGHT_SET__AnalogSerialInput__, this );
                m_AnalogInputList.Add( LED_R_BRIGHT_SET__AnalogSerialInput__ + i, LED_R_BRIGHT_SET[i+1] );
            }
            
            LED_G_BRIGHT_SET = new InOutArray<AnalogInput>( 15, this );
            for( uint i = 0; i < 15; i++ )
            {
                LED_G_BRIGHT_SET[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( LED_G_BRIGHT_SET__AnalogSerialInput__ + i, LED_G_BRIGHT_SET__AnalogSerialInput__, this );
                m_AnalogInputList.Add( LED_G_BRIGHT_SET__AnalogSerialInput__ + i, LED_G_BRIGHT_SET[i+1] );
            }
            
            LED_B_BRIGHT_SET = new InOutArray<AnalogInput>( 15, this );
            for( uint i = 0; i < 15; i++ )
            {
                LED_B_BRIGHT_SET[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( LED_B_BRIGHT_SET__AnalogSerialInput__ + i, LED_B_BRIGHT_SET__AnalogSerialInput__, this );
                m_AnalogInputList.Add( LED_B_BRIGHT_SET__AnalogSerialInput__ + i, LED_B_BRIGHT_SET[i+1] );
            }
            
            EQ_LEVEL = new InOutArray<AnalogOutput>( 3, this );
            for( uint i = 0; i < 3; i++ )
            {
                // EQ outputs take joins 3–5, after the three string outputs at 0–2.
                EQ_LEVEL[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( EQ_LEVEL__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( EQ_LEVEL__AnalogSerialOutput__ + i, EQ_LEVEL[i+1] );
            }
            
            LED_R_BRIGHT_LEVEL = new InOutArray<AnalogOutput>( 15, this );
            for( uint i = 0; i < 15; i++ )
            {
                LED_R_BRIGHT_LEVEL[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( LED_R_BRIGHT_LEVEL__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( LED_R_BRIGHT_LEVEL__AnalogSerialOutput__ + i, LED_R_BRIGHT_LEVEL[i+1] );
            }
            
            LED_G_BRIGHT_LEVEL = new InOutArray<AnalogOutput>( 15, this );
            for( uint i = 0; i < 15; i++ )
            {
                LED_G_BRIGHT_LEVEL[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( LED_G_BRIGHT_LEVEL__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( LED_G_BRIGHT_LEVEL__AnalogSerialOutput__ + i, LED_G_BRIGHT_LEVEL[i+1] );
            }
            
            LED_B_BRIGHT_LEVEL = new InOutArray<AnalogOutput>( 15, this );
            for( uint i = 0; i < 15; i++ )
            {
                LED_B_BRIGHT_LEVEL[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( LED_B_BRIGHT_LEVEL__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( LED_B_BRIGHT_LEVEL__AnalogSerialOutput__ + i, LED_B_BRIGHT_LEVEL[i+1] );
            }
            
            
            // The 1024 argument caps how much text the passthrough input holds.
            PASSTHROUGH_TEXT = new Crestron.Logos.SplusObjects.StringInput( PASSTHROUGH_TEXT__AnalogSerialInput__, 1024, this );
            m_StringInputList.Add( PASSTHROUGH_TEXT__AnalogSerialInput__, PASSTHROUGH_TEXT );
            
            SWITCH_ADDRESS_TEXT = new Crestron.Logos.SplusObjects.StringOutput( SWITCH_ADDRESS_TEXT__AnalogSerialOutput__, this );
            m_StringOutputList.Add( SWITCH_ADDRESS_TEXT__AnalogSerialOutput__, SWITCH_ADDRESS_TEXT );
            
            IP_ADDRESS_TEXT = new Crestron.Logos.SplusObjects.StringOutput( IP_ADDRESS_TEXT__AnalogSerialOutput__, this );
            m_StringOutputList.Add( IP_ADDRESS_TEXT__AnalogSerialOutput__, IP_ADDRESS_TEXT );
            
            PASSBACK_TEXT = new Crestron.Logos.SplusObjects.StringOutput( PASSBACK_TEXT__AnalogSerialOutput__, this );
            m_StringOutputList.Add( PASSBACK_TEXT__AnalogSerialOutput__, PASSBACK_TEXT );
            
            
            // Parameters are registered in m_ParameterList under joins 10–14.
            DEVICE_TYPE = new Crestron.Logos.SplusObjects.UShortParameter( DEVICE_TYPE__Parameter__, this );
            m_ParameterList.Add( DEVICE_TYPE__Parameter__, DEVICE_TYPE );
            
            IP_PORT = new Crestron.Logos.SplusObjects.UShortParameter( IP_PORT__Parameter__, this );
            m_ParameterList.Add( IP_PORT__Parameter__, IP_PORT );
            
            ADAPTER_TYPE = new Crestron.Logos.SplusObjects.UShortParameter( ADAPTER_TYPE__Parameter__, this );
            m_ParameterList.Add( ADAPTER_TYPE__Parameter__, ADAPTER_TYPE );
            
            BRIGHTNESS_TYPE = new Crestron.Logos.SplusObjects.UShortParameter( BRIGHTNESS_TYPE__Parameter__, this );
            m_ParameterList.Add( BRIGHTNESS_TYPE__Parameter__, BRIGHTNESS_TYPE );
            
            IP_ADDRESS = new Crestron.Logos.SplusObjects.StringParameter( IP_ADDRESS__Parameter__, this );
            m_ParameterList.Add( IP_ADDRESS__Parameter__, IP_ADDRESS );
            
            
            // Single inputs each get their own handler. ENABLE_DEBUG, ENABLE_LATCHING_MICS and
            // ENABLE_PASSBACK also get a release handler, so they follow the input level.
            REINITIALIZE.OnDigitalPush.Add( new InputChangeHandlerWrapper( REINITIALIZE_OnPush_0, true ) );
            ENABLE_DEBUG.OnDigitalPush.Add( new InputChangeHandlerWrapper( ENABLE_DEBUG_OnPush_1, true ) );
            ENABLE_DEBUG.OnDigitalRelease.Add( new InputChangeHandlerWrapper( ENABLE_DEBUG_OnRelease_2, true ) );
            ENABLE_LATCHING_MICS.OnDigitalPush.Add( new InputChangeHandlerWrapper( ENABLE_LATCHING_MICS_OnPush_3, true ) );
            ENABLE_LATCHING_MICS.OnDigitalRelease.Add( new InputChangeHandlerWrapper( ENABLE_LATCHING_MICS_OnRelease_4, true ) );
            ENABLE_PASSBACK.OnDigitalPush.Add( new InputChangeHandlerWrapper( ENABLE_PASSBACK_OnPush_5, true ) );
            ENABLE_PASSBACK.OnDigitalRelease.Add( new InputChangeHandlerWrapper( ENABLE_PASSBACK_OnRelease_6, true ) );
            ARM_C_MIC_DOWN.OnDigitalPush.Add( new InputChangeHandlerWrapper( ARM_C_MIC_DOWN_OnPush_7, true ) );
            ARM_C_MIC_UP.OnDigitalPush.Add( new InputChangeHandlerWrapper( ARM_C_MIC_UP_OnPush_8, true ) );
            ARM_C_MIC_TOGGLE.OnDigitalPush.Add( new InputChangeHandlerWrapper( ARM_C_MIC_TOGGLE_OnPush_9, true ) );
            PRESET_SAVE.OnDigitalPush.Add( new InputChangeHandlerWrapper( PRESET_SAVE_OnPush_10, true ) );
            PRESET_LOAD.OnDigitalPush.Add( new InputChangeHandlerWrapper( PRESET_LOAD_OnPush_11, true ) );
            PHANTOM_ALL_OFF.OnDigitalPush.Add( new InputChangeHandlerWrapper( PHANTOM_ALL_OFF_OnPush_12, true ) );
            PHANTOM_ALL_ON.OnDigitalPush.Add( new InputChangeHandlerWrapper( PHANTOM_ALL_ON_OnPush_13, true ) );
            // The same handler method is added to every element of an array. The handler tells the
            // elements apart through GetLastModifiedArrayIndex.
            for( uint i = 0; i < 4; i++ )
                PHANTOM_OFF[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( PHANTOM_OFF_OnPush_14, true ) );
            for( uint i = 0; i < 4; i++ )
                PHANTOM_ON[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( PHANTOM_ON_OnPush_15, true ) );
            for( uint i = 0; i < 4; i++ )
                PHANTOM_TOGGLE[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( PHANTOM_TOGGLE_OnPush_16, true ) );
            LED_R_ALL_OFF.OnDigitalPush.Add( new InputChangeHandlerWrapper( LED_R_ALL_OFF_OnPush_17, true ) );
            LED_R_ALL_ON.OnDigitalPush.Add( new InputChangeHandlerWrapper( LED_R_ALL_ON_OnPush_18, true ) );
            for( uint i = 0; i < 15; i++ )
                LED_R_OFF[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( LED_R_OFF_OnPush_19, true ) );
            for( uint i = 0; i < 15; i++ )
                LED_R_ON[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( LED_R_ON_OnPush_20, true ) );
            for( uint i = 0; i < 15; i++ )
                LED_R_TOGGLE[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( LED_R_TOGGLE_OnPush_21, true ) );
            LED_G_ALL_OFF.OnDigitalPush.Add( new InputChangeHandlerWrapper( LED_G_ALL_OFF_OnPush_22, true ) );
            LED_G_ALL_ON.OnDigitalPush.Add( new InputChangeHandlerWrapper( LED_G_ALL_ON_OnPush_23, true ) );
            for( uint i = 0; i < 15; i++ )
                LED_G_OFF[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( LED_G_OFF_OnPush_24, true ) );
            for( uint i = 0; i < 15; i++ )
                LED_G_ON[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( LED_G_ON_OnPush_25, true ) );
            for( uint i = 0; i < 15; i++ )
                LED_G_TOGGLE[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( LED_G_TOGGLE_OnPush_26, true ) );
            LED_B_ALL_OFF.OnDigitalPush.Add( new InputChangeHandlerWrapper( LED_B_ALL_OFF_OnPush_27, true ) );
            LED_B_ALL_ON.OnDigitalPush.Add( new InputChangeHandlerWrapper( LED_B_ALL_ON_OnPush_28, true ) );
            for( uint i = 0; i < 15; i++ )
                LED_B_OFF[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( LED_B_OFF_OnPush_29, true ) );
            for( uint i = 0; i < 15; i++ )
                LED_B_ON[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( LED_B_ON_OnPush_30, true ) );
            for( uint i = 0; i < 15; i++ )
                LED_B_TOGGLE[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( LED_B_TOGGLE_OnPush_31, true ) );
            // Analog inputs use OnAnalogChange, so these handlers run on value changes, not on
            // push.
            LED_R_ALL_BRIGHT_SET.OnAnalogChange.Add( new InputChangeHandlerWrapper( LED_R_ALL_BRIGHT_SET_OnChange_32, true ) );
            for( uint i = 0; i < 15; i++ )
                LED_R_BRIGHT_SET[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( LED_R_BRIGHT_SET_OnChange_33, true ) );
            LED_G_ALL_BRIGHT_SET.OnAnalogChange.Add( new InputChangeHandlerWrapper( LED_G_ALL_BRIGHT_SET_OnChange_34, true ) );
            for( uint i = 0; i < 15; i++ )
                LED_G_BRIGHT_SET[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( LED_G_BRIGHT_SET_OnChange_35, true ) );
            LED_B_ALL_BRIGHT_SET.OnAnalogChange.Add( new InputChangeHandlerWrapper( LED_B_ALL_BRIGHT_SET_OnChange_36, true ) );
            for( uint i = 0; i < 15; i++ )
                LED_B_BRIGHT_SET[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( LED_B_BRIGHT_SET_OnChange_37, true ) );
            // The string input uses OnSerialChange to reach the passthrough handler.
            PASSTHROUGH_TEXT.OnSerialChange.Add( new InputChangeHandlerWrapper( PASSTHROUGH_TEXT_OnChange_38, true ) );
            IDENTIFY_UNIT_OFF.OnDigitalPush.Add( new InputChangeHandlerWrapper( IDENTIFY_UNIT_OFF_OnPush_39, true ) );
            IDENTIFY_UNIT_ON.OnDigitalPush.Add( new InputChangeHandlerWrapper( IDENTIFY_UNIT_ON_OnPush_40, true ) );
            IDENTIFY_UNIT_TOGGLE.OnDigitalPush.Add( new InputChangeHandlerWrapper( IDENTIFY_UNIT_TOGGLE_OnPush_41, true ) );
            FIND_UNIT.OnDigitalPush.Add( new InputChangeHandlerWrapper( FIND_UNIT_OnPush_42, true ) );
            DEFAULTS.OnDigitalPush.Add( new InputChangeHandlerWrapper( DEFAULTS_OnPush_43, true ) );
            TRACKING_OFF.OnDigitalPush.Add( new InputChangeHandlerWrapper( TRACKING_OFF_OnPush_44, true ) );
            TRACKING_ON.OnDigitalPush.Add( new InputChangeHandlerWrapper( TRACKING_ON_OnPush_45, true ) );
            TRACKING_TOGGLE.OnDigitalPush.Add( new InputChangeHandlerWrapper( TRACKING_TOGGLE_OnPush_46, true ) );
            NOISESUP_OFF.OnDigitalPush.Add( new InputChangeHandlerWrapper( NOISESUP_OFF_OnPush_47, true ) );
            NOISESUP_ON.OnDigitalPush.Add( new InputChangeHandlerWrapper( NOISESUP_ON_OnPush_48, true ) );
            NOISESUP_TOGGLE.OnDigitalPush.Add( new InputChangeHandlerWrapper( NOISESUP_TOGGLE_OnPush_49, true ) );
            for( uint i = 0; i < 4; i++ )
                APT_SET[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( APT_SET_OnPush_50, true ) );
            // Attaches the EQ handler to all three band inputs.
            for( uint i = 0; i < 3; i++ )
                EQ_SET[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( EQ_SET_OnChange_51, true ) );
            
            // Builds the attribute list for the empty NVRAM structure before it is exposed through
            // the base NVRAM property.
            _SplusNVRAM.PopulateCustomAttributeList( true );
            
            NVRAM = _SplusNVRAM;
            
        }
        
        public override void LogosSimplSharpInitialize()
            {
            // Creates the device object that the input handlers call and FunctionMain subscribes
            // to. It has no configuration until FunctionMain calls Configure.
            DEVICE  = new TaltaRio.TaltaRioDevice();
            }
            
        /// <summary>
        /// Passes the instance name, reference ID and string encoding to the base constructor; all
        /// setup happens in the two initialize overrides.
        /// </summary>
        public UserModuleClass_TALTARIO_DEVICE_V3_1 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
        /// <summary>
        /// Returns 1 for a null reference and 0 otherwise, matching the integer truth values used
        /// elsewhere in this class.
        /// </summary>
        public int IsNull( object obj ){ return (obj == null) ? 1 : 0; } 
        
    }

}
