// Stand-in for the control processor's module runtime (Crestron.Logos.SplusObjects), which no
// registry serves. It holds a module's signals and runs its handlers; a host program (the
// processor's part) sets parameters and inputs and hears of output changes and trace lines.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Crestron.Logos.SplusObjects
{
    public enum CrestronStringEncoding
    {
        eEncodingASCII
    }

    /// <summary>
    /// Base of a generated module. Its handlers run one at a time: each execution context takes
    /// the module's lock, which the same thread may take again (a device event raised inside an
    /// input handler), and the finally handlers give it back.
    /// </summary>
    public abstract class SplusObject
    {
        private readonly object executionLock = new object();

        protected Dictionary<uint, DigitalInput> m_DigitalInputList = new Dictionary<uint, DigitalInput>();
        protected Dictionary<uint, DigitalOutput> m_DigitalOutputList = new Dictionary<uint, DigitalOutput>();
        protected Dictionary<uint, AnalogInput> m_AnalogInputList = new Dictionary<uint, AnalogInput>();
        protected Dictionary<uint, AnalogOutput> m_AnalogOutputList = new Dictionary<uint, AnalogOutput>();
        protected Dictionary<uint, StringInput> m_StringInputList = new Dictionary<uint, StringInput>();
        protected Dictionary<uint, StringOutput> m_StringOutputList = new Dictionary<uint, StringOutput>();
        protected Dictionary<uint, object> m_ParameterList = new Dictionary<uint, object>();
        protected SplusStructureBase NVRAM;

        /// <summary>
        /// Raised with the output whose value changed (for a serial output: was written).
        /// </summary>
        public event Action<object> OutputChanged;
        public event Action<string> TraceWritten;

        private readonly string instanceName;

        protected SplusObject(string instanceName, string referenceId, CrestronStringEncoding encoding)
        {
            this.instanceName = instanceName;
        }

        public virtual void LogosSplusInitialize() { }

        public virtual void LogosSimplSharpInitialize() { }

        public virtual object FunctionMain(object obj) { return obj; }

        internal void RaiseOutputChanged(object output)
        {
            Action<object> changed = this.OutputChanged;
            if (changed != null)
                changed(output);
        }

        protected void Trace(string format, params object[] args)
        {
            Action<string> trace = this.TraceWritten;
            if (trace != null)
                trace(string.Format(format, args));
        }

        protected void MakeString(StringOutput output, string format, params object[] args)
        {
            output.UpdateValue(string.Format(format, args));
        }

        protected void ObjectCatchHandler(Exception e)
        {
            this.Trace("{0}: {1}", this.instanceName, e);
        }

        protected void ObjectFinallyHandler(SignalEventArgs args)
        {
            this.ObjectFinallyHandler();
        }

        protected void ObjectFinallyHandler()
        {
            if (Monitor.IsEntered(this.executionLock))
                Monitor.Exit(this.executionLock);
        }

        protected SplusExecutionContext SplusThreadStartCode(SignalEventArgs args)
        {
            Monitor.Enter(this.executionLock);
            return new SplusExecutionContext();
        }

        protected SplusExecutionContext SplusSimplSharpDelegateThreadStartCode()
        {
            Monitor.Enter(this.executionLock);
            return new SplusExecutionContext();
        }

        /// <summary>
        /// FunctionMain runs on the processor's start-up thread and takes no lock, so that its
        /// Delay does not hold back the handlers.
        /// </summary>
        protected SplusExecutionContext SplusFunctionMainStartCode()
        {
            return new SplusExecutionContext();
        }

        /// <summary>
        /// The host has finished starting this module before FunctionMain runs.
        /// </summary>
        protected void WaitForInitializationComplete() { }
    }

    public class SplusExecutionContext
    {
        public int SourceCodeLine { get; set; }
    }

    public class SignalEventArgs : EventArgs
    {
        public Signal Signal { get; private set; }

        public SignalEventArgs(Signal signal)
        {
            this.Signal = signal;
        }
    }

    public class InputChangeHandlerWrapper
    {
        private readonly Func<object, object> handler;

        /// <summary>
        /// The generated code passes true for runOnOwnThread; this stand-in runs every handler on
        /// the thread that changed the input.
        /// </summary>
        public InputChangeHandlerWrapper(Func<object, object> handler, bool runOnOwnThread)
        {
            this.handler = handler;
        }

        internal static void Run(List<InputChangeHandlerWrapper> handlers, Signal signal)
        {
            foreach (InputChangeHandlerWrapper wrapper in handlers)
                wrapper.handler(new SignalEventArgs(signal));
        }
    }

    /// <summary>
    /// A module signal with its number; an array element also knows the number of its array's
    /// first element.
    /// </summary>
    public abstract class Signal
    {
        protected readonly SplusObject owner;

        public uint Number { get; private set; }
        public uint ArrayBase { get; private set; }

        protected Signal(uint number, uint arrayBase, SplusObject owner)
        {
            this.Number = number;
            this.ArrayBase = arrayBase;
            this.owner = owner;
        }
    }

    public class DigitalInput : Signal
    {
        public List<InputChangeHandlerWrapper> OnDigitalPush = new List<InputChangeHandlerWrapper>();
        public List<InputChangeHandlerWrapper> OnDigitalRelease = new List<InputChangeHandlerWrapper>();

        private bool high;

        public DigitalInput(uint number, SplusObject owner) : base(number, number, owner) { }

        public DigitalInput(uint number, uint arrayBase, SplusObject owner) : base(number, arrayBase, owner) { }

        /// <summary>
        /// From the host: 0 to 1 runs the push handlers, 1 to 0 the release handlers.
        /// </summary>
        public void SetValue(bool high)
        {
            if (high == this.high)
                return;
            this.high = high;
            InputChangeHandlerWrapper.Run(high ? this.OnDigitalPush : this.OnDigitalRelease, this);
        }
    }

    public class AnalogInput : Signal
    {
        public List<InputChangeHandlerWrapper> OnAnalogChange = new List<InputChangeHandlerWrapper>();

        public ushort UshortValue { get; private set; }

        public AnalogInput(uint number, SplusObject owner) : base(number, number, owner) { }

        public AnalogInput(uint number, uint arrayBase, SplusObject owner) : base(number, arrayBase, owner) { }

        /// <summary>
        /// From the host: stores the value, then runs the change handlers.
        /// </summary>
        public void SetValue(ushort value)
        {
            this.UshortValue = value;
            InputChangeHandlerWrapper.Run(this.OnAnalogChange, this);
        }
    }

    public class StringInput : Signal
    {
        private readonly int maxLength;
        private string value = string.Empty;

        public List<InputChangeHandlerWrapper> OnSerialChange = new List<InputChangeHandlerWrapper>();

        public StringInput(uint number, int maxLength, SplusObject owner) : base(number, number, owner)
        {
            this.maxLength = maxLength;
        }

        /// <summary>
        /// From the host: stores the text, cut to the input's length, then runs the change
        /// handlers.
        /// </summary>
        public void SetValue(string text)
        {
            this.value = text.Length > this.maxLength ? text.Substring(0, this.maxLength) : text;
            InputChangeHandlerWrapper.Run(this.OnSerialChange, this);
        }

        public override string ToString()
        {
            return this.value;
        }
    }

    /// <summary>
    /// An output that keeps a 16-bit value and tells the host when it changes.
    /// </summary>
    public abstract class UShortOutput : Signal
    {
        private ushort value;

        protected UShortOutput(uint number, SplusObject owner) : base(number, number, owner) { }

        public ushort Value
        {
            get { return this.value; }
            set
            {
                if (this.value == value)
                    return;
                this.value = value;
                this.owner.RaiseOutputChanged(this);
            }
        }
    }

    public class DigitalOutput : UShortOutput
    {
        public DigitalOutput(uint number, SplusObject owner) : base(number, owner) { }
    }

    public class AnalogOutput : UShortOutput
    {
        public AnalogOutput(uint number, SplusObject owner) : base(number, owner) { }
    }

    public class StringOutput : Signal
    {
        private string value = string.Empty;

        public StringOutput(uint number, SplusObject owner) : base(number, number, owner) { }

        public void UpdateValue(string text)
        {
            this.value = text;
            this.owner.RaiseOutputChanged(this);
        }

        public override string ToString()
        {
            return this.value;
        }
    }

    /// <summary>
    /// A signal array, indexed from 1.
    /// </summary>
    public class InOutArray<T>
    {
        private readonly T[] items;

        public InOutArray(int count, SplusObject owner)
        {
            this.items = new T[count];
        }

        public int Count
        {
            get { return this.items.Length; }
        }

        public T this[int index]
        {
            get { return this.items[index - 1]; }
            set { this.items[index - 1] = value; }
        }

        public T this[uint index]
        {
            get { return this.items[index - 1]; }
            set { this.items[index - 1] = value; }
        }
    }

    public class UShortParameter : Signal
    {
        public UShortParameter(uint number, SplusObject owner) : base(number, number, owner) { }

        /// <summary>
        /// Set by the host before the module starts.
        /// </summary>
        public ushort Value { get; set; }
    }

    public class StringParameter : Signal
    {
        private string value = string.Empty;

        public StringParameter(uint number, SplusObject owner) : base(number, number, owner) { }

        /// <summary>
        /// Set by the host before the module starts.
        /// </summary>
        public void SetValue(string text)
        {
            this.value = text;
        }

        public override string ToString()
        {
            return this.value;
        }
    }

    /// <summary>
    /// A module's own text variable; == and != compare the text.
    /// </summary>
    public class CrestronString
    {
        private readonly int maxLength;
        private string value = string.Empty;

        public CrestronString(CrestronStringEncoding encoding, int maxLength, SplusObject owner)
        {
            this.maxLength = maxLength;
        }

        public void UpdateValue(string text)
        {
            text = text ?? string.Empty;
            this.value = text.Length > this.maxLength ? text.Substring(0, this.maxLength) : text;
        }

        public void UpdateValue(CrestronString text)
        {
            this.UpdateValue(text.value);
        }

        public override string ToString()
        {
            return this.value;
        }

        public static bool operator ==(CrestronString a, StringParameter b)
        {
            return a.value == b.ToString();
        }

        public static bool operator !=(CrestronString a, StringParameter b)
        {
            return !(a == b);
        }

        public static bool operator ==(CrestronString a, CrestronString b)
        {
            return a.value == b.value;
        }

        public static bool operator !=(CrestronString a, CrestronString b)
        {
            return !(a == b);
        }
    }

    /// <summary>
    /// Host-name resolution setting of a module's sockets; this stand-in resolves none.
    /// </summary>
    public class SocketInfo
    {
        public bool ResolveHostName { get; private set; }

        public SocketInfo(int count, SplusObject owner) { }
    }

    public static class InitialParametersClass
    {
        public static bool ResolveHostName { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class SplusStructAttribute : Attribute
    {
        public SplusStructAttribute(int index, bool isNonVolatile, bool isInternal) { }
    }

    /// <summary>
    /// A module structure; the non-volatile one keeps no values in this stand-in.
    /// </summary>
    public class SplusStructureBase
    {
        public SplusStructureBase(SplusObject caller) { }

        public void PopulateCustomAttributeList(bool flag) { }
    }
}
