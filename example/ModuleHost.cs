/*
 * Runs one generated module outside the processor: the constructor initializes it, finds its
 * signals by reflection, sets its parameters and wires its events, and Start launches
 * FunctionMain. Inputs are then set by field name, and output changes and trace lines come back as
 * text on the thread that raised them.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using Crestron.Logos.SplusObjects;
using UserModule_TALTARIO_DEVICE_V3_1;

namespace Example
{
    /// <summary>
    /// Does the control processor's part for one module: builds and starts it as the processor
    /// does, sets its inputs by their signal names, and reports its output changes and trace
    /// lines.
    /// </summary>
    public class ModuleHost
    {
        private readonly UserModuleClass_TALTARIO_DEVICE_V3_1 module;
        /// <summary>
        /// Each single signal or signal array, keyed by field name, for Find.
        /// </summary>
        private readonly Dictionary<string, object> signals = new Dictionary<string, object>();
        /// <summary>
        /// Display name of every signal and array element, inputs included, keyed by the signal
        /// object.
        /// </summary>
        private readonly Dictionary<object, string> outputNames = new Dictionary<object, string>();

        /// <summary>
        /// "NAME = value" or "NAME[k] = value" for each output change.
        /// </summary>
        public event Action<string> OutputChanged;
        public event Action<string> TraceWritten;

        public ModuleHost(ushort deviceType, string unitAddress, ushort unitPort, ushort brightnessType)
        {
            this.module = new UserModuleClass_TALTARIO_DEVICE_V3_1("TALTARIO_DEVICE_V3_1", "1", CrestronStringEncoding.eEncodingASCII);
            this.module.LogosSplusInitialize();
            // Fields holding neither a Signal nor a non-null InOutArray reach the continue and are
            // left out.
            foreach (FieldInfo field in this.module.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
            {
                object signal = field.GetValue(this.module);
                if (signal is Signal)
                    this.outputNames[signal] = field.Name;
                else if (signal != null && field.FieldType.IsGenericType && field.FieldType.GetGenericTypeDefinition() == typeof(InOutArray<>))
                    for (int k = 1; k <= ((dynamic)signal).Count; k++)
                        this.outputNames[((dynamic)signal)[k]] = string.Format("{0}[{1}]", field.Name, k);
                else
                    continue;
                this.signals[field.Name] = signal;
            }
            ((UShortParameter)this.Find("DEVICE_TYPE", 0)).Value = deviceType;
            ((StringParameter)this.Find("IP_ADDRESS", 0)).SetValue(unitAddress);
            ((UShortParameter)this.Find("IP_PORT", 0)).Value = unitPort;
            ((UShortParameter)this.Find("ADAPTER_TYPE", 0)).Value = 0;
            ((UShortParameter)this.Find("BRIGHTNESS_TYPE", 0)).Value = brightnessType;
            // Attached before LogosSimplSharpInitialize, so output changes made while it runs are
            // reported.
            this.module.OutputChanged += output => this.Raise(this.OutputChanged, string.Format("{0} = {1}", this.outputNames[output], Value(output)));
            this.module.TraceWritten += line => this.Raise(this.TraceWritten, line);
            this.module.LogosSimplSharpInitialize();
        }

        /// <summary>
        /// Runs FunctionMain on its own thread, as the processor does.
        /// </summary>
        public void Start()
        {
            // A background thread lets the process exit while FunctionMain is still running.
            new Thread(() => this.module.FunctionMain(null)) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Push handlers run only on a change from released to pushed; a second Push without a
        /// Release does nothing.
        /// </summary>
        public void Push(string name, int k)
        {
            ((DigitalInput)this.Find(name, k)).SetValue(true);
        }

        public void Release(string name, int k)
        {
            ((DigitalInput)this.Find(name, k)).SetValue(false);
        }

        public void Analog(string name, int k, ushort value)
        {
            ((AnalogInput)this.Find(name, k)).SetValue(value);
        }

        public void Serial(string name, string text)
        {
            ((StringInput)this.Find(name, 0)).SetValue(text);
        }

        /// <summary>
        /// The signal NAME, or element k (from 1) of the array NAME; k 0 for a single signal.
        /// </summary>
        private object Find(string name, int k)
        {
            object signal;
            // A single signal needs k 0 and an array needs k nonzero, so X with k 0 fails when X
            // is an array.
            if (!this.signals.TryGetValue(name, out signal) || (signal is Signal) != (k == 0))
                throw new ArgumentException(string.Format("no signal {0}{1}", name, k == 0 ? "" : "[" + k + "]"));
            // k 2 reads the second element; a k past the end throws from the indexer.
            return k == 0 ? signal : ((dynamic)signal)[k];
        }

        private static string Value(object output)
        {
            // Digital and analog outputs print their number; serial outputs print their text.
            return output is UShortOutput ? ((UShortOutput)output).Value.ToString() : output.ToString();
        }

        private void Raise(Action<string> handler, string line)
        {
            if (handler != null)
                handler(line);
        }
    }
}
