/*
 * Checks PROC, which sorts device replies by tag and writes each whole line, with its "\r\n", to
 * the module outputs that handle it. Routed clears the recorded lines, delivers one reply and
 * keeps only PROC's output lines. The lock tests show "#1" stopping all routing until "#0" arrives
 * or until a wait of between 3 and 7.5 seconds ends.
 */
using System.Linq;
using System.Threading;
using Xunit;

namespace MidraTests
{
    public class ProcRoutingTests
    {
        static string[] Routed(Rig rig, string line)
        {
            rig.Forget();
            rig.Run("rx " + line);
            return rig.Lines.Where(l => l.StartsWith("proc ")).ToArray();
        }

        [Fact]
        public void EachReplyGoesToTheOutputsOfItsTag()
        {
            Rig rig = new Rig();
            // Tags carrying a screen digit go to that screen's layer or preset output. PRinp goes
            // to a screen or to AUDIO depending on its arguments, CTsto goes to both preset
            // outputs, and an unknown tag gives no line.
            foreach ((string line, string[] outputs) in new[]
            {
                ("SCmly0,1", new[] { "TO_MODULE_SCREEN0_LAYER" }),
                ("GCtak1,0", new[] { "TO_MODULE_SCREEN1_LAYER" }),
                ("PRinp1,0,3,2", new[] { "TO_MODULE_SCREEN1_LAYER" }),
                ("PRinp0,0,7,4", new[] { "TO_MODULE_AUDIO" }),
                ("GClrq0,1,1", new[] { "TO_MODULE_SCREEN1_PRESETS" }),
                ("CTsto3", new[] { "TO_MODULE_SCREEN0_PRESETS", "TO_MODULE_SCREEN1_PRESETS" }),
                ("DFmix1", new[] { "TO_MODULE_GENERAL" }),
                ("*1", new[] { "TO_MODULE_GENERAL" }),
                ("INava0,1", new[] { "TO_MODULE_IN_VIDEO" }),
                ("AUomu0,1", new[] { "TO_MODULE_AUDIO" }),
                ("PSfrv0,0", new[] { "TO_MODULE_FRAME" }),
                ("ZZabc1", new string[0]),
            })
                Assert.Equal(outputs.Select(o => $"proc {o} = \"{line}\\r\\n\""), Routed(rig, line));
        }

        [Fact]
        public void ScreenDigitOtherThanZeroOrOneGoesNowhere()
        {
            Rig rig = new Rig();
            // Screen digit 2, in the first or the third position, matches no output.
            Assert.Empty(Routed(rig, "GCfrl2,0"));
            Assert.Empty(Routed(rig, "GClrq0,1,2"));
        }
    }

    public class ProcLockTests
    {
        static string[] Routed(Rig rig) => rig.Lines.Where(l => l.StartsWith("proc ")).ToArray();

        [Fact]
        public void PoundDropsRepliesUntilPoundZero()
        {
            Rig rig = new Rig();
            rig.Run("rx #1", "rx DFmix1");
            Assert.Empty(Routed(rig));

            rig.Run("rx #0", "rx DFmix1");
            // Only one line shows, so the reply sent under the lock was dropped, not held back.
            Assert.Equal(new[] { "proc TO_MODULE_GENERAL = \"DFmix1\\r\\n\"" }, Routed(rig));
        }

        [Fact]
        public void WithoutPoundZeroRoutingResumesWhenTheWaitEnds()
        {
            Rig rig = new Rig();
            rig.Run("rx #1");
            Thread.Sleep(3000);
            rig.Run("rx DFmix1");
            // After 3 seconds the lock still holds, and by 7.5 seconds it has lapsed.
            Assert.Empty(Routed(rig));

            Thread.Sleep(4500);
            rig.Run("rx DFmix1");
            Assert.Equal(new[] { "proc TO_MODULE_GENERAL = \"DFmix1\\r\\n\"" }, Routed(rig));
        }

        [Fact]
        public void PoundZeroCancelsThePendingWait()
        {
            Rig rig = new Rig();
            // "#0" right after "#1" unlocks at once and cancels that lock's wait.
            rig.Run("rx #1", "rx #0");
            Thread.Sleep(3000);
            rig.Run("rx #1");
            // The cancelled wait would have ended by now and released the second lock early.
            Thread.Sleep(4000);
            rig.Run("rx DFmix1");
            Assert.Empty(Routed(rig));
        }
    }
}
