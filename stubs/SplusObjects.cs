// Replacement of the control-system runtime, which cannot be had here: the module base class, its
// signals and strings, in the Crestron.Logos.SplusObjects namespace that the five modules name.
// Handlers run on the thread that set the input; each module has one gate, so the thread of a
// timed wait and the host never run the same module's code at once.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Crestron.Logos.SplusObjects
{
    public enum CrestronStringEncoding
    {
        eEncodingASCII
    }

    /// <summary>Text that the runtime's string functions read and cut.</summary>
    internal interface ITextValue
    {
        string Text { get; set; }
    }

    /// <summary>A string variable of fixed capacity: longer text is cut.</summary>
    public class CrestronString : ITextValue
    {
        readonly int capacity;
        string text = "";

        public CrestronString(CrestronStringEncoding encoding, int capacity, SplusObject owner)
        {
            this.capacity = capacity;
        }

        string ITextValue.Text
        {
            get => text;
            set => text = Fit(value, capacity);
        }

        public void UpdateValue(string value) => ((ITextValue)this).Text = value;

        public override string ToString() => text;

        internal static string Fit(string value, int capacity) =>
            value.Length > capacity ? value.Substring(0, capacity) : value;
    }

    /// <summary>Wraps a module's handler for one input event.</summary>
    public class InputChangeHandlerWrapper
    {
        readonly Func<object, object> handler;

        // The flag is part of the generated call; this runtime gives it no meaning.
        public InputChangeHandlerWrapper(Func<object, object> handler, bool flag)
        {
            this.handler = handler;
        }

        internal void Invoke(SignalEventArgs args) => handler(args);
    }

    /// <summary>Names the input whose change runs a handler.</summary>
    public class SignalEventArgs : EventArgs
    {
        internal SignalEventArgs(InputSignal input)
        {
            Input = input;
        }

        internal InputSignal Input { get; }
    }

    /// <summary>An input of a module: its index, the first index of its array, and its owner.</summary>
    public abstract class InputSignal
    {
        protected InputSignal(uint index, uint baseIndex, SplusObject owner)
        {
            Index = index;
            BaseIndex = baseIndex;
            Owner = owner;
        }

        internal uint Index { get; }
        internal uint BaseIndex { get; }
        protected SplusObject Owner { get; }

        /// <summary>Runs the handlers in the order they were added.</summary>
        protected void Run(List<InputChangeHandlerWrapper> handlers)
        {
            foreach (InputChangeHandlerWrapper handler in handlers.ToArray())
                handler.Invoke(new SignalEventArgs(this));
        }
    }

    public class DigitalInput : InputSignal
    {
        public DigitalInput(uint index, SplusObject owner) : this(index, index, owner)
        {
        }

        public DigitalInput(uint index, uint baseIndex, SplusObject owner) : base(index, baseIndex, owner)
        {
        }

        public ushort Value { get; private set; }

        public List<InputChangeHandlerWrapper> OnDigitalPush { get; } = new List<InputChangeHandlerWrapper>();

        /// <summary>Sets the level (any non-zero value is 1); a change from 0 to 1 runs OnDigitalPush.</summary>
        public void SetValue(ushort level)
        {
            lock (Owner.Gate)
            {
                bool rising = Value == 0 && level != 0;
                Value = (ushort)(level != 0 ? 1 : 0);
                if (rising)
                    Run(OnDigitalPush);
            }
        }
    }

    public class AnalogInput : InputSignal
    {
        public AnalogInput(uint index, uint baseIndex, SplusObject owner) : base(index, baseIndex, owner)
        {
        }

        public ushort UshortValue { get; private set; }

        public List<InputChangeHandlerWrapper> OnAnalogChange { get; } = new List<InputChangeHandlerWrapper>();

        /// <summary>Sets the value and runs OnAnalogChange.</summary>
        public void SetValue(ushort value)
        {
            lock (Owner.Gate)
            {
                UshortValue = value;
                Run(OnAnalogChange);
            }
        }
    }

    /// <summary>A serial input of fixed capacity: setting it replaces its text.</summary>
    public class StringInput : InputSignal, ITextValue
    {
        readonly int capacity;
        string text = "";

        protected StringInput(uint index, uint baseIndex, int capacity, SplusObject owner) : base(index, baseIndex, owner)
        {
            this.capacity = capacity;
        }

        public List<InputChangeHandlerWrapper> OnSerialChange { get; } = new List<InputChangeHandlerWrapper>();

        string ITextValue.Text
        {
            get => text;
            set => text = CrestronString.Fit(value, capacity);
        }

        public override string ToString() => text;

        /// <summary>Takes the text that the host delivers, then runs OnSerialChange.</summary>
        public void SetValue(string value)
        {
            lock (Owner.Gate)
            {
                ((ITextValue)this).Text = Receive(text, value);
                Run(OnSerialChange);
            }
        }

        protected virtual string Receive(string current, string value) => value;
    }

    /// <summary>A serial input that keeps what it receives: each delivery is appended.</summary>
    public class BufferInput : StringInput
    {
        public BufferInput(uint index, int capacity, SplusObject owner) : this(index, index, capacity, owner)
        {
        }

        public BufferInput(uint index, uint baseIndex, int capacity, SplusObject owner) : base(index, baseIndex, capacity, owner)
        {
        }

        protected override string Receive(string current, string value) => current + value;
    }

    /// <summary>A digital or analog output; each assignment is told to what is joined.</summary>
    public abstract class LevelOutput
    {
        ushort value;

        public event Action<ushort> Changed;

        public ushort Value
        {
            get => value;
            set
            {
                this.value = Level(value);
                Changed?.Invoke(this.value);
            }
        }

        protected abstract ushort Level(ushort value);
    }

    /// <summary>A digital output: any non-zero value is 1.</summary>
    public class DigitalOutput : LevelOutput
    {
        public DigitalOutput(uint index, SplusObject owner)
        {
        }

        protected override ushort Level(ushort value) => (ushort)(value != 0 ? 1 : 0);
    }

    public class AnalogOutput : LevelOutput
    {
        public AnalogOutput(uint index, SplusObject owner)
        {
        }

        protected override ushort Level(ushort value) => value;
    }

    /// <summary>A serial output; each update is told to what is joined.</summary>
    public class StringOutput
    {
        public StringOutput(uint index, SplusObject owner)
        {
        }

        public event Action<string> Changed;

        public string Value { get; private set; } = "";

        public void UpdateValue(string value)
        {
            Value = value;
            Changed?.Invoke(value);
        }

        public void UpdateValue(CrestronString value) => UpdateValue(value.ToString());
    }

    /// <summary>An array of signals, indexed from 1.</summary>
    public class InOutArray<T> : IEnumerable<T>
    {
        readonly T[] items;

        public InOutArray(int size, SplusObject owner)
        {
            items = new T[size];
        }

        public T this[int index]
        {
            get => items[index - 1];
            set => items[index - 1] = value;
        }

        public T this[uint index]
        {
            get => items[index - 1];
            set => items[index - 1] = value;
        }

        public IEnumerator<T> GetEnumerator() => ((IEnumerable<T>)items).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class SplusExecutionContext
    {
        public int SourceCodeLine { get; set; }
    }

    public delegate void WaitFunction(object stateInfo);

    /// <summary>A timed wait: its callback runs once, unless the module cancels it first.</summary>
    public class Wait
    {
        readonly SplusObject owner;
        Timer timer;
        bool cancelled;

        internal Wait(SplusObject owner)
        {
            this.owner = owner;
        }

        internal void Start(int milliseconds, WaitFunction callback)
        {
            timer = new Timer(_ =>
            {
                lock (owner.Gate)
                {
                    if (!cancelled)
                        callback(this);
                }
            }, null, milliseconds, Timeout.Infinite);
        }

        internal void Cancel()
        {
            cancelled = true;
            timer.Dispose();
        }

        /// <summary>Drops this wait from the module's pending waits.</summary>
        public void RemoveFromList() => owner.Forget(this);
    }

    /// <summary>The structure a module keeps across restarts.</summary>
    public class SplusStructureBase
    {
        public SplusStructureBase(SplusObject owner)
        {
        }

        // The modules' structures declare no fields, so there is nothing to record.
        public void PopulateCustomAttributeList(bool isNvram)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class SplusStructAttribute : Attribute
    {
        public SplusStructAttribute(int index, bool isStruct, bool isArray)
        {
        }
    }

    /// <summary>The module's socket settings; PROC uses it for host-name resolution only.</summary>
    public class SocketInfo
    {
        public SocketInfo(int socketCount, SplusObject owner)
        {
        }

        /// <summary>The first IPv4 address of the host, or "" when it cannot be resolved.</summary>
        public string ResolveHostName(string hostName)
        {
            try
            {
                IPAddress address = Dns.GetHostAddresses(hostName)
                    .FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork);
                return address == null ? "" : address.ToString();
            }
            catch (SocketException)
            {
                return "";
            }
        }
    }

    /// <summary>Base of every module: its signal registries, waits and runtime services.</summary>
    public abstract class SplusObject
    {
        readonly string instanceName;
        readonly List<Wait> waits = new List<Wait>();

        protected SplusObject(string InstanceName, string ReferenceID, CrestronStringEncoding nEncodingType)
        {
            instanceName = InstanceName;
        }

        internal object Gate { get; } = new object();

        protected Dictionary<uint, DigitalInput> m_DigitalInputList { get; } = new Dictionary<uint, DigitalInput>();
        protected Dictionary<uint, DigitalOutput> m_DigitalOutputList { get; } = new Dictionary<uint, DigitalOutput>();
        protected Dictionary<uint, AnalogInput> m_AnalogInputList { get; } = new Dictionary<uint, AnalogInput>();
        protected Dictionary<uint, AnalogOutput> m_AnalogOutputList { get; } = new Dictionary<uint, AnalogOutput>();
        protected Dictionary<uint, StringInput> m_StringInputList { get; } = new Dictionary<uint, StringInput>();
        protected Dictionary<uint, StringOutput> m_StringOutputList { get; } = new Dictionary<uint, StringOutput>();

        protected SplusStructureBase NVRAM { get; set; }

        public virtual void LogosSplusInitialize()
        {
        }

        public virtual void LogosSimplSharpInitialize()
        {
        }

        public virtual object FunctionMain(object obj) => obj;

        protected SplusExecutionContext SplusThreadStartCode(SignalEventArgs args) => new SplusExecutionContext();

        protected SplusExecutionContext SplusThreadStartCode(Wait wait) => new SplusExecutionContext();

        protected SplusExecutionContext SplusFunctionMainStartCode() => new SplusExecutionContext();

        /// <summary>Writes the exception to the error log, here the console.</summary>
        protected void ObjectCatchHandler(Exception e) => Console.WriteLine($"Error in {instanceName}: {e}");

        protected void ObjectFinallyHandler(SignalEventArgs args)
        {
        }

        protected void ObjectFinallyHandler()
        {
        }

        /// <summary>The character code at 1-based position n, 0 past the end.</summary>
        protected int Byte(CrestronString text, int n) => CodeAt(text.ToString(), n);

        protected int Byte(BufferInput text, int n) => CodeAt(text.ToString(), n);

        protected void Trace(string text) => Console.WriteLine(text);

        /// <summary>Runs callback once after time hundredths of a second, with its Wait as argument.</summary>
        protected void CreateWait(string name, int time, WaitFunction callback)
        {
            Wait wait = new Wait(this);
            lock (waits)
                waits.Add(wait);
            wait.Start(time * 10, callback);
        }

        protected void CancelAllWait()
        {
            lock (waits)
            {
                foreach (Wait wait in waits)
                    wait.Cancel();
                waits.Clear();
            }
        }

        internal void Forget(Wait wait)
        {
            lock (waits)
                waits.Remove(wait);
        }

        static int CodeAt(string text, int n) => n >= 1 && n <= text.Length ? text[n - 1] : 0;
    }
}
