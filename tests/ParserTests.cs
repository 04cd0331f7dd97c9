using System.Threading.Tasks;
using Xunit;

namespace MidraTests
{
    /// <summary>The reply parsers of GENERAL, IN_VIDEO, AUDIO and FRAME_LOGO keep parsing after a
    /// reply they cannot finish.</summary>
    public class ParserRecoveryTests
    {
        // PROC passes at most 50 characters of a line, so a longer reply reaches the module
        // without its "\r\n". The module waits for the rest: the next reply completes the cut
        // one, and the one after it is read on its own.
        [Theory]
        [InlineData("DFmix1,", "DFmix0", "general", "MIXER_MODE_AVAILABLE_FB", 0, "0")]
        [InlineData("INava0,0,", "INava1,1", "invideo", "IN_AVAILABLE_FB", 2, "1")]
        [InlineData("AUomu0,0,", "AUomu1,1", "audio", "OUT_AUDIO_MUTE_FB", 2, "1")]
        [InlineData("PSfrv0,0,", "PSfrv1,1", "frame", "FRAME_VALID_FB", 2, "1")]
        public async Task ALineWithoutItsEndWaitsForTheRest(string cut, string reply, string module, string signal, int index, string value)
        {
            Rig rig = new Rig();
            Task sent = Task.Run(() => rig.Run("rx " + cut + new string('0', 50)));
            Assert.Same(sent, await Task.WhenAny(sent, Task.Delay(5000)));
            rig.Run("rx " + reply, "rx " + reply);
            Assert.Equal(value, rig.Get(module, signal, index));
        }

        // A reply whose number lies outside a feedback array stops that reply's parse; the next
        // reply is parsed as usual.
        [Theory]
        [InlineData("DFbda5,1", "DFmix1", "general", "MIXER_MODE_AVAILABLE_FB", 0)]
        [InlineData("INava10,1", "INava0,1", "invideo", "IN_AVAILABLE_FB", 1)]
        [InlineData("ISaud10,0,1", "AUomu0,1", "audio", "OUT_AUDIO_MUTE_FB", 1)]
        [InlineData("PSfrv8,1", "PSfrv0,1", "frame", "FRAME_VALID_FB", 1)]
        public void AReplyOutOfRangeDoesNotStopTheParser(string outOfRange, string reply, string module, string signal, int index)
        {
            Rig rig = new Rig();
            rig.Run("rx " + outOfRange, "rx " + reply);
            Assert.Equal("1", rig.Get(module, signal, index));
        }
    }
}
