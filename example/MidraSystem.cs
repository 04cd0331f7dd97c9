/*
 * Creates five modules keyed by name, initializes each, attaches a console printer to every output
 * they hold, joins their signals to one another and to Device, and only then calls each
 * FunctionMain, so any output change made from FunctionMain is already printed and routed. Run
 * turns a typed line into a push or set on a module input, or into a seed or injected reply for
 * Device. Signals are found by reflection over each module's fields, with InOutArray fields
 * addressed from 1, and Run, Value and Join all go through that one lookup.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Crestron.Logos.SplusObjects;
using Stubs;
using UserModule_MIDRA_AUDIO_V1_11;
using UserModule_MIDRA_FRAME_LOGO_V1_11;
using UserModule_MIDRA_GENERAL_V1_11;
using UserModule_MIDRA_IN_VIDEO_V1_11;
using UserModule_MIDRA_PROC_V1_11;

namespace Example
{
    /// <summary>
    /// The processor program's part: creates the five modules, starts them, joins their signals to
    /// each other and to the stand-in for the video processor, prints every output change, and
    /// drives their inputs from typed commands.
    /// </summary>
    public sealed class MidraSystem
    {
        public const string Usage =
            "usage: push MODULE SIGNAL [INDEX] | set MODULE SIGNAL [INDEX] VALUE | device LINE | rx TEXT" +
            " (MODULE: proc, general, invideo, audio, frame)";

        // The modules that talk to the video processor, in the order of the refresh chain.
        static readonly string[] Chain = { "general", "invideo", "audio", "frame" };

        readonly Dictionary<string, SplusObject> modules;
        readonly Action<string> print;

        public MidraSystem(Action<string> print)
        {
            this.print = print;
            const CrestronStringEncoding ascii = CrestronStringEncoding.eEncodingASCII;
            modules = new Dictionary<string, SplusObject>
            {
                ["proc"] = new UserModuleClass_MIDRA_PROC_V1_11("proc", "1", ascii),
                ["general"] = new UserModuleClass_MIDRA_GENERAL_V1_11("general", "2", ascii),
                ["invideo"] = new UserModuleClass_MIDRA_IN_VIDEO_V1_11("invideo", "3", ascii),
                ["audio"] = new UserModuleClass_MIDRA_AUDIO_V1_11("audio", "4", ascii),
                ["frame"] = new UserModuleClass_MIDRA_FRAME_LOGO_V1_11("frame", "5", ascii),
            };
            foreach (SplusObject module in modules.Values)
            {
                // Both initializers run on every module before any field is read by reflection
                // below; a field that is still null when read gets no printer.
                module.LogosSplusInitialize();
                module.LogosSimplSharpInitialize();
            }
            foreach (KeyValuePair<string, SplusObject> module in modules)
                PrintOutputs(module.Key, module.Value);
            Join();
            foreach (SplusObject module in modules.Values)
                module.FunctionMain(null);
        }

        public VideoProcessorStandIn Device { get; } = new VideoProcessorStandIn();

        /// <summary>Runs one typed command; false when it cannot be read.</summary>
        public bool Run(string line)
        {
            // Empty words from repeated spaces are dropped, so "push  proc  X" still has three
            // words; a blank line returns true and prints no usage.
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
                return true;
            // The text after the first word, with its inner spaces kept; for "rx INava3,1" rest is
            // "INava3,1".
            string rest = line.Trim().Substring(words[0].Length).Trim();
            switch (words[0])
            {
                case "device":
                    return Device.Seed(rest);
                case "rx":
                    if (rest.Length == 0)
                        return false;
                    Device.Send(rest);
                    return true;
                // Setting 1 then 0 gives one rising edge, which fires OnDigitalPush, and leaves
                // the input low for the next push.
                case "push" when Input(words, 3) is DigitalInput button:
                    button.SetValue(1);
                    button.SetValue(0);
                    return true;
                // The value is always the last word: "set audio IN_ACTIVE_PLUG_FB 3 7" sets
                // element 3 to 7; a value outside 0 to 65535 fails TryParse and the line is
                // rejected.
                case "set" when Input(words, 4) is InputSignal input && ushort.TryParse(words[^1], out ushort value):
                    if (input is DigitalInput digital)
                        digital.SetValue(value);
                    else if (input is AnalogInput analog)
                        analog.SetValue(value);
                    else
                        return false;
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>The value of a module's signal, or null when it has no such signal.</summary>
        public string Value(string module, string signal, int index = 0)
        {
            // Serial inputs and any other field type also give null here.
            switch (Signal(module, signal, index))
            {
                case LevelOutput level: return level.Value.ToString(CultureInfo.InvariantCulture);
                case StringOutput s: return s.Value;
                case DigitalInput d: return d.Value.ToString(CultureInfo.InvariantCulture);
                case AnalogInput a: return a.UshortValue.ToString(CultureInfo.InvariantCulture);
                default: return null;
            }
        }

        void Join()
        {
            // Every chain module's first TO_MIDRA output goes to Device, and every reply Device
            // sends is appended to proc's FROM_MIDRA buffer.
            foreach (string module in Chain)
                Signal<StringOutput>(module, "TO_MIDRA", 1).Changed += Device.Receive;
            Device.Sent += Signal<BufferInput>("proc", "FROM_MIDRA").SetValue;
            string[] routes = { "TO_MODULE_GENERAL", "TO_MODULE_IN_VIDEO", "TO_MODULE_AUDIO", "TO_MODULE_FRAME" };
            // routes must stay in the same order as Chain, because element i of one is joined to
            // element i of the other.
            for (int i = 0; i < routes.Length; i++)
                Signal<StringOutput>("proc", routes[i]).Changed += Signal<BufferInput>(Chain[i], "FROM_MIDRA", 1).SetValue;
            // The audio field names are used as the modules spell them; a name that matches no
            // field makes Signal return null and the += throw.
            Signal<DigitalOutput>("general", "VIDEO_MODE_MIXER_FB", 1).Changed += Signal<DigitalInput>("audio", "VIDEO_MODE_MIXEUR_FB", 1).SetValue;
            Signal<DigitalOutput>("general", "VIDEO_MODE_MATRIX_FB", 1).Changed += Signal<DigitalInput>("audio", "VIDEO_MODE_MATRIX_FB", 1).SetValue;
            Signal<DigitalOutput>("general", "VIDEO_MODE_QUAD_FB", 1).Changed += Signal<DigitalInput>("audio", "VIDEO_MODE_QUAD_FB", 1).SetValue;
            // Indices 1 to 10 must fit both arrays, since an index outside an array also yields
            // null.
            for (int i = 1; i <= 10; i++)
                Signal<AnalogOutput>("invideo", "IN_ACTIVE_PLUG_FB", i).Changed += Signal<AnalogInput>("audio", "IN_ACTIVE_PLUG_FB", i).SetValue;
            // Three links for four modules: general drives invideo, invideo drives audio, and
            // audio drives frame, each output feeding the next module's REFRESH_ALL.
            for (int i = 0; i + 1 < Chain.Length; i++)
                Signal<DigitalOutput>(Chain[i], "NEXT_MODULE_REFRESH_OS").Changed += Signal<DigitalInput>(Chain[i + 1], "REFRESH_ALL").SetValue;
        }

        /// <summary>Prints each output change as "MODULE SIGNAL[INDEX] = value".</summary>
        void PrintOutputs(string name, SplusObject module)
        {
            // Every field is passed on, but PrintOutput attaches only to LevelOutput and
            // StringOutput values and ignores the rest.
            foreach (FieldInfo field in module.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                object value = field.GetValue(module);
                if (IsArray(value))
                {
                    // Labels count from 1, matching InOutArray's indexer.
                    int index = 1;
                    foreach (object element in (IEnumerable)value)
                        PrintOutput($"{name} {field.Name}[{index++}]", element);
                }
                else
                    PrintOutput($"{name} {field.Name}", value);
            }
        }

        void PrintOutput(string label, object output)
        {
            // last is kept per output and starts at 0, so an assignment that repeats the previous
            // level prints nothing; a pulse prints "= 1" then "= 0".
            ushort last = 0;
            void Level(ushort value)
            {
                if (value != last)
                    print($"{label} = {value}");
                last = value;
            }
            switch (output)
            {
                case LevelOutput level: level.Changed += Level; break;
                // Serial outputs print on every update, with CR and LF escaped, so "INava3,1\r\n"
                // shows as "INava3,1\r\n" in literal backslash form.
                case StringOutput s: s.Changed += text => print($"{label} = \"{text.Replace("\r", "\\r").Replace("\n", "\\n")}\""); break;
            }
        }

        // The input that a push (3 words) or set (4 words) command names, with an optional index.
        InputSignal Input(string[] words, int count)
        {
            // An index word that is not a number makes the command unreadable rather than
            // defaulting to 0.
            if (words.Length == count)
                return Signal(words[1], words[2], 0) as InputSignal;
            if (words.Length == count + 1 && int.TryParse(words[3], out int index))
                return Signal(words[1], words[2], index) as InputSignal;
            return null;
        }

        /// <summary>
        /// A field of another type throws InvalidCastException, while a missing signal passes
        /// through as null.
        /// </summary>
        T Signal<T>(string module, string signal, int index = 0) => (T)Signal(module, signal, index);

        // A module's field by name; for an array, its element at the 1-based index, which a single
        // signal does not take.
        object Signal(string module, string signal, int index)
        {
            if (!modules.TryGetValue(module, out SplusObject owner))
                return null;
            object value = owner.GetType().GetField(signal, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.GetValue(owner);
            if (!IsArray(value))
                return index == 0 ? value : null;
            // The elements are copied into a list so the 1-based index can be checked against the
            // count before reading.
            List<object> elements = ((IEnumerable)value).Cast<object>().ToList();
            return index >= 1 && index <= elements.Count ? elements[index - 1] : null;
        }

        /// <summary>
        /// Only fields whose runtime type is exactly a constructed InOutArray count as arrays.
        /// </summary>
        static bool IsArray(object value) =>
            value != null && value.GetType().IsGenericType && value.GetType().GetGenericTypeDefinition() == typeof(InOutArray<>);
    }
}
