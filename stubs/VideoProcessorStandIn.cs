// A plain stand-in for the video processor, which cannot be had here. It answers the command text
// that the modules write on TO_MIDRA from a store of registers, in the forms that their reply
// parsers read; it runs none of the device's own behaviour.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Stubs
{
    public sealed class VideoProcessorStandIn
    {
        // A command: comma-separated decimal fields, then a tag of two capitals and three small
        // letters, or "?" or "*".
        static readonly Regex Command = new Regex(@"(?<fields>[0-9,]*)(?<tag>[A-Z]{2}[a-z]{3}|\?|\*)");

        // A reply line: the tag ("DEV" answers "?"), then the address fields and the value.
        static readonly Regex Reply = new Regex(@"^(?<tag>[A-Z]{2}[a-z]{3}|DEV|\*)(?<fields>[0-9]+(,[0-9]+)*)$");

        readonly Dictionary<string, string> registers = new Dictionary<string, string>();

        /// <summary>Text on its way to the control processor, as the link delivers it.</summary>
        public event Action<string> Sent;

        /// <summary>Takes command text, which may hold several commands, and answers each in turn.</summary>
        public void Receive(string text)
        {
            foreach (Match command in Command.Matches(text.Replace("\r", "")).ToList())
            {
                string tag = command.Groups["tag"].Value == "?" ? "DEV" : command.Groups["tag"].Value;
                string fields = command.Groups["fields"].Value;
                bool read = fields.Length == 0 || fields.EndsWith(',');
                List<string> address = fields.TrimEnd(',').Split(',', StringSplitOptions.RemoveEmptyEntries).ToList();
                if (!read)
                {
                    string value = address[^1];
                    address.RemoveAt(address.Count - 1);
                    registers[Key(tag, address)] = value;
                }
                Send(tag + string.Join(",", address.Append(Read(tag, address))));
            }
        }

        /// <summary>Seeds a register with a reply line such as "INava3,1"; false when the line is not one.</summary>
        public bool Seed(string replyLine)
        {
            Match reply = Reply.Match(replyLine);
            if (!reply.Success)
                return false;
            List<string> fields = reply.Groups["fields"].Value.Split(',').ToList();
            registers[Key(reply.Groups["tag"].Value, fields.Take(fields.Count - 1))] = fields[^1];
            return true;
        }

        /// <summary>Sends text, ended by "\r\n", at once.</summary>
        public void Send(string text) => Sent?.Invoke(text + "\r\n");

        string Read(string tag, IEnumerable<string> address) =>
            registers.TryGetValue(Key(tag, address), out string value) ? value : "0";

        static string Key(string tag, IEnumerable<string> address) => tag + ":" + string.Join(",", address);
    }
}
