/*
 * Checks the FRAME_LOGO module. A refresh asks each frame and logo whether it is valid and asks
 * the size of valid ones only, and the check buttons reread the size of one valid element.
 * FrameLogo.Refreshed seeds the device answers and runs the refresh, and AssertRereads runs one
 * shared sequence for frames and logos.
 */
using Xunit;

namespace MidraTests
{
    static class FrameLogo
    {
        /// <summary>Frame 2 and logo 10 (element 3 of each) are valid; frame 4 has a size but is not.</summary>
        public static Rig Refreshed()
        {
            Rig rig = new Rig();
            // Frame 4's width is seeded so that a zero FRAME_WIDTH_FB at element 5 shows the size
            // is never asked for an element that is not valid.
            rig.Run("device PSfrv2,1", "device PSfsh2,1920", "device PSfsv2,1080", "device PSfsh4,640",
                "device PSlov10,1", "device PSlsh10,300", "device PSlsv10,200");
            rig.Run("push frame REFRESH_ALL");
            return rig;
        }
    }

    public class FrameLogoRefreshTests
    {
        [Fact]
        public void RefreshAllReadsValidityAndTheSizeOfValidOnes()
        {
            Rig rig = FrameLogo.Refreshed();

            Assert.Equal("1", rig.Get("frame", "FRAME_VALID_FB", 3));
            Assert.Equal("0", rig.Get("frame", "FRAME_VALID_FB", 5));
            Assert.Equal("1920", rig.Get("frame", "FRAME_WIDTH_FB", 3));
            Assert.Equal("1080", rig.Get("frame", "FRAME_HEIGHT_FB", 3));
            Assert.Equal("0", rig.Get("frame", "FRAME_WIDTH_FB", 5));
            Assert.Equal("1", rig.Get("frame", "LOGO_VALID_FB", 3));
            Assert.Equal("0", rig.Get("frame", "LOGO_VALID_FB", 1));
            Assert.Equal("300", rig.Get("frame", "LOGO_WIDTH_FB", 3));
            Assert.Equal("200", rig.Get("frame", "LOGO_HEIGHT_FB", 3));
            Assert.Equal("Module frame/logo initialized", rig.Get("frame", "MESSAGE_TXT", 1));
            // The size request for frame 2 comes right after its valid answer, before frame 3 is
            // asked.
            Assert.Equal(new[] { "0,PSfrv", "1,PSfrv", "2,PSfrv", "2,PSfsh2,PSfsv" }, rig.Sent("frame").GetRange(0, 4));
        }
    }

    public class FrameLogoCheckTests
    {
        // Before the first refresh the button is refused; after it, element 3 is asked its size
        // again and an element that is not valid is refused.
        static void AssertRereads(string button, string seed, string sent, string size, string value, string notValid)
        {
            Rig rig = new Rig();
            rig.Run($"push frame {button} 3");
            Assert.Equal("Module not initialized", rig.Get("frame", "MESSAGE_TXT", 1));

            rig = FrameLogo.Refreshed();
            rig.Forget();
            // The seeded new size lets the reread show a changed value, 1280 or 240, rather than
            // the refresh's value.
            rig.Run("device " + seed, $"push frame {button} 3");
            Assert.Equal(new[] { sent }, rig.Sent("frame"));
            Assert.Equal(value, rig.Get("frame", size, 3));

            rig.Run($"push frame {button} 1");
            Assert.Equal(notValid, rig.Get("frame", "MESSAGE_TXT", 1));
            // The refused element 1 adds nothing, so only the one reread command remains.
            Assert.Single(rig.Sent("frame"));
        }

        [Fact]
        public void CheckFrameInfosRereadsAValidFrame() =>
            AssertRereads("CHECK_FRAME_INFOS_PB", "PSfsh2,1280", "2,PSfsh2,PSfsv", "FRAME_WIDTH_FB", "1280", "Frame not valid");

        [Fact]
        public void CheckLogoInfosRereadsAValidLogo() =>
            AssertRereads("CHECK_LOGO_INFOS_PB", "PSlsv10,240", "10,PSlsh10,PSlsv", "LOGO_HEIGHT_FB", "240", "Logo not valid");
    }
}
