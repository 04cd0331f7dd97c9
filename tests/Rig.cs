using System.Collections.Generic;
using System.Linq;
using Example;
using Xunit;

namespace MidraTests
{
    /// <summary>The modules as the example program creates and joins them, with what it prints.</summary>
    sealed class Rig
    {
        readonly List<string> lines = new List<string>();

        public Rig()
        {
            System = new MidraSystem(line =>
            {
                lock (lines)
                    lines.Add(line);
            });
        }

        public MidraSystem System { get; }

        public List<string> Lines
        {
            get
            {
                lock (lines)
                    return lines.ToList();
            }
        }

        /// <summary>Runs typed commands, each of which must be read.</summary>
        public void Run(params string[] commands)
        {
            foreach (string command in commands)
                Assert.True(System.Run(command), command);
        }

        public string Get(string module, string signal, int index = 0) => System.Value(module, signal, index);

        /// <summary>What a module wrote on TO_MIDRA, as printed ("\r" shown as \r).</summary>
        public List<string> Sent(string module)
        {
            string prefix = module + " TO_MIDRA[1] = \"";
            return Lines.Where(l => l.StartsWith(prefix)).Select(l => l.Substring(prefix.Length).TrimEnd('"')).ToList();
        }

        /// <summary>Pushes a toggle button twice: its feedback flips, then flips back, and the
        /// module sends what is given. Index 0 names a single signal.</summary>
        public void AssertToggles(string module, string button, int index, string feedback, params string[] sent)
        {
            string push = $"push {module} {button}" + (index == 0 ? "" : $" {index}");
            string before = Get(module, feedback, index);
            Run(push);
            Assert.Equal(before == "1" ? "0" : "1", Get(module, feedback, index));
            Run(push);
            Assert.Equal(before, Get(module, feedback, index));
            Assert.Equal(sent, Sent(module));
        }

        public void Forget()
        {
            lock (lines)
                lines.Clear();
        }
    }
}
