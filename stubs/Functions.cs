// Replacement of the control-system runtime, which cannot be had here: the library functions that
// the five modules call. Positions are counted from 1; times are in hundredths of a second.
using System;
using System.Globalization;
using System.Threading;
using Crestron.Logos.SplusObjects;

namespace Crestron.Logos.SplusLibrary
{
    public static class Functions
    {
        public static bool TestForTrue(int value) => value != 0;

        public static int BoolToInt(bool value) => value ? 1 : 0;

        /// <summary>The 1-based position of what in text, 0 when absent.</summary>
        public static int Find(string what, CrestronString text) => Find(what, (ITextValue)text);

        public static int Find(string what, BufferInput text) => Find(what, (ITextValue)text);

        /// <summary>Cuts everything up to and including the first what out of text and returns it;
        /// when what is absent, returns "" and leaves text alone.</summary>
        public static string Remove(string what, CrestronString text) => Remove(what, (ITextValue)text);

        public static string Remove(string what, BufferInput text) => Remove(what, (ITextValue)text);

        /// <summary>Cuts the first count characters out of text and returns them.</summary>
        public static string Remove(int count, CrestronString text)
        {
            ITextValue value = text;
            string current = value.Text;
            int cut = Math.Clamp(count, 0, current.Length);
            value.Text = current.Substring(cut);
            return current.Substring(0, cut);
        }

        public static int Length(BufferInput text) => text.ToString().Length;

        public static int Length(CrestronString text) => text.ToString().Length;

        /// <summary>The first run of decimal digits as a number, 0 when there is none.</summary>
        public static int Atoi(CrestronString text)
        {
            string s = text.ToString();
            int start = 0;
            while (start < s.Length && !char.IsAsciiDigit(s[start]))
                start++;
            long number = 0;
            for (int i = start; i < s.Length && char.IsAsciiDigit(s[i]); i++)
                number = unchecked(number * 10 + (s[i] - '0'));
            return unchecked((int)number);
        }

        public static string ItoA(int value) => value.ToString(CultureInfo.InvariantCulture);

        public static string Chr(int code) => ((char)code).ToString();

        public static string Left(CrestronString text, int count)
        {
            string s = text.ToString();
            return s.Substring(0, Math.Clamp(count, 0, s.Length));
        }

        /// <summary>count characters of text from the 1-based position start.</summary>
        public static string Mid(CrestronString text, int start, int count)
        {
            string s = text.ToString();
            int from = Math.Clamp(start - 1, 0, s.Length);
            return s.Substring(from, Math.Clamp(count, 0, s.Length - from));
        }

        public static ushort HighWord(uint value) => (ushort)(value >> 16);

        public static ushort LowWord(uint value) => (ushort)(value & 0xFFFF);

        public static void ClearBuffer(BufferInput buffer) => ((ITextValue)buffer).Text = "";

        public static void Delay(int hundredths) => Thread.Sleep(hundredths * 10);

        /// <summary>Drives output to 1 for the given hundredths of a second, then back to 0.</summary>
        public static void Pulse(int hundredths, DigitalOutput output)
        {
            output.Value = 1;
            Delay(hundredths);
            output.Value = 0;
        }

        /// <summary>The 1-based position, within its array, of the input that fired.</summary>
        public static int GetLastModifiedArrayIndex(SignalEventArgs args) =>
            (int)(args.Input.Index - args.Input.BaseIndex + 1);

        static int Find(string what, ITextValue text) =>
            text.Text.IndexOf(what, StringComparison.Ordinal) + 1;

        static string Remove(string what, ITextValue text)
        {
            string current = text.Text;
            int at = current.IndexOf(what, StringComparison.Ordinal);
            if (at < 0)
                return "";
            int end = at + what.Length;
            text.Text = current.Substring(end);
            return current.Substring(0, end);
        }
    }
}
