/*
 * Drives the GENERAL module. A refresh reads device identity, firmware, capabilities and state,
 * then starts the IN_VIDEO, AUDIO and FRAME_LOGO refreshes in turn. Further tests cover ping,
 * standby with its timed polls, video mode buttons whose feedback AUDIO mirrors, and the
 * all-screens buttons gated by readiness, command set and take availability. Others check how
 * several replies are shown. AllScreens holds the shared gate sequence so the toggle tests start
 * from a refreshed rig with command set 2.
 */
using System;
using System.Diagnostics;
using System.Linq;
using Xunit;

namespace MidraTests
{
    // Each class is run in parallel with the others: most jobs wait for a refresh of several seconds.

    public class GeneralRefreshTests
    {
        [Fact]
        public void RefreshAllReadsTheDeviceAndChainsTheOtherModules()
        {
            Rig rig = new Rig();
            // "device *1" answers the ready query. DFbda2,1, DFtra2,5,1 and OUhwa1,1 land one
            // element above their device numbers, at 3, 3 and 2.
            rig.Run("device DEV259", "device VEvar2", "device VEupd16908291", "device DIdsn123456",
                "device DFmix1", "device DFmat1", "device DFmmt1", "device DFbda2,1", "device DFlay1,3,1",
                "device DFtra2,5,1", "device SBsta1", "device SGswm1", "device GCtal1", "device CTqfl1",
                "device GCfra1", "device OUhwa1,1", "device *1");

            rig.Run("push general REFRESH_ALL");

            // DEV259 is shown as Pulse2. VEvar2 gives the command set both as a number and as
            // text.
            Assert.Equal("Pulse2", rig.Get("general", "DEVICE_TYPE__DOLLAR__"));
            Assert.Equal("2", rig.Get("general", "CMD_SET_VER"));
            Assert.Equal("2", rig.Get("general", "CMD_SET_VER__DOLLAR__"));
            Assert.Equal("Release 1.2.3", rig.Get("general", "UPDATER_VER__DOLLAR__"));
            Assert.Equal("123456", rig.Get("general", "SERIAL_NUM__DOLLAR__"));
            Assert.Equal("1", rig.Get("general", "MIXER_MODE_AVAILABLE_FB"));
            Assert.Equal("1", rig.Get("general", "MATRIX_MODE_AVAILABLE_FB"));
            // No quad answer is seeded, so quad availability stays 0.
            Assert.Equal("0", rig.Get("general", "QUAD_MODE_AVAILABLE_FB"));
            Assert.Equal("1", rig.Get("general", "MATRIX_MODE_TYPE_MEDIUM_FB"));
            Assert.Equal("0", rig.Get("general", "MATRIX_MODE_TYPE_BASIC_FB"));
            Assert.Equal("1", rig.Get("general", "BORDER_STYLE_AVAILABLE_FB", 3));
            Assert.Equal("0", rig.Get("general", "BORDER_STYLE_AVAILABLE_FB", 2));
            Assert.Equal("1", rig.Get("general", "MATRIX_MODE_LAYERS_AVAILABLE_FB", 4));
            Assert.Equal("1", rig.Get("general", "LOGO1_TRANSITION_AVAILABLE_FB", 3));
            Assert.Equal("1", rig.Get("general", "DEVICE_STANDBY_FB"));
            // SGswm1 sets the matrix feedback and clears mixer.
            Assert.Equal("1", rig.Get("general", "VIDEO_MODE_MATRIX_FB", 1));
            Assert.Equal("0", rig.Get("general", "VIDEO_MODE_MIXER_FB", 1));
            Assert.Equal("1", rig.Get("general", "TAKE_ALL_FB"));
            Assert.Equal("1", rig.Get("general", "QUICK_FRAME_ALL_FB"));
            Assert.Equal("1", rig.Get("general", "FREEZE_ALL_FB"));
            Assert.Equal("1", rig.Get("general", "OUTPUT_HDCP_WARNING_FB", 2));
            Assert.Equal("0", rig.Get("general", "OUTPUT_HDCP_WARNING_FB", 1));
            Assert.Equal("1", rig.Get("general", "DEVICE_READY_FB"));
            // The refresh flag is back to 0 once the whole chain has finished. Ready came from the
            // "*1" answer.
            Assert.Equal("0", rig.Get("general", "REFRESH_IN_PROGRESS_FB"));

            // Each module's refresh starts after the one before it has said it is initialized.
            string[] order =
            {
                "general MESSAGE_TXT[1] = \"Module general initialized\"",
                "invideo MESSAGE_TXT[1] = \"Module input initializing\"",
                "invideo MESSAGE_TXT[1] = \"Module input initialized\"",
                "audio MESSAGE_TXT[1] = \"Module audio initializing\"",
                "audio MESSAGE_TXT[1] = \"Module audio initialized\"",
                "frame MESSAGE_TXT[1] = \"Module frame/logo initializing\"",
                "frame MESSAGE_TXT[1] = \"Module frame/logo initialized\"",
            };
            // IndexOf returns -1 for a line never written, so the next two asserts show that all
            // seven lines appear and that their first appearances are in ascending order.
            int[] at = order.Select(line => rig.Lines.IndexOf(line)).ToArray();
            Assert.DoesNotContain(-1, at);
            Assert.Equal(at.OrderBy(i => i), at);
        }
    }

    public class GeneralPingTests
    {
        [Fact]
        public void PingAsksPingStandbyAndReadyOnlyOnceTheModuleIsReady()
        {
            Rig rig = new Rig();
            rig.Run("push general PING");
            // Before a refresh the ping sends nothing.
            Assert.Empty(rig.Sent("general"));

            rig.Run("push general REFRESH_ALL", "device *1");
            rig.Forget();
            rig.Run("push general PING");

            // The ping, standby and ready queries go out together as one line.
            Assert.Equal(new[] { "SYpigSBsta*" }, rig.Sent("general"));
            Assert.Equal("1", rig.Get("general", "DEVICE_READY_FB"));
        }
    }

    public class GeneralStandbyTests
    {
        [Fact]
        public void ShutdownRequestsStandbyThenPollsTwice()
        {
            Rig rig = new Rig();
            rig.Run("device SBsta1");
            // Run blocks until the shutdown sequence is done, so the elapsed time covers its
            // waits: at least 5.9 seconds here.
            Stopwatch clock = Stopwatch.StartNew();
            rig.Run("push general SHUTDOWN_PB");

            Assert.True(clock.Elapsed >= TimeSpan.FromSeconds(5.9), clock.Elapsed.ToString());
            // One request is followed by two SBsta polls, and the seeded SBsta1 answer sets the
            // feedback.
            Assert.Equal(new[] { "1SBreq", "SBsta", "SBsta" }, rig.Sent("general"));
            Assert.Equal("1", rig.Get("general", "DEVICE_STANDBY_FB"));
        }

        [Fact]
        public void WakeUpRequestsOnThenPollsTwice()
        {
            Rig rig = new Rig();
            // The reply sets the standby feedback to 1 directly, so waking has a state to clear.
            rig.Run("rx SBsta1");
            Stopwatch clock = Stopwatch.StartNew();
            rig.Run("push general WAKE_UP_PB");

            // Waking waits much longer than shutdown, at least 54.9 seconds before Run returns.
            Assert.True(clock.Elapsed >= TimeSpan.FromSeconds(54.9), clock.Elapsed.ToString());
            Assert.Equal(new[] { "0SBreq", "SBsta", "SBsta" }, rig.Sent("general"));
            Assert.Equal("0", rig.Get("general", "DEVICE_STANDBY_FB"));
        }
    }

    public class GeneralVideoModeTests
    {
        [Fact]
        public void EachVideoModeButtonSetsExactlyOneModeAndAudioFollows()
        {
            Rig rig = new Rig();
            rig.Run("push general VIDEO_MODE_MATRIX_PB");
            // Before a refresh the button is refused with a message and nothing is sent.
            Assert.Equal("Module not initialized", rig.Get("general", "MESSAGE_TXT", 1));
            Assert.Empty(rig.Sent("general"));

            rig.Run("push general REFRESH_ALL");
            rig.Forget();
            // Each row gives the button, the mode number it sends (1 matrix, 2 quad, 0 mixer), the
            // GENERAL feedback it sets and the AUDIO feedback that follows. AUDIO's mixer feedback
            // is named VIDEO_MODE_MIXEUR_FB.
            foreach ((string button, string sent, string mode, string audioMode) in new[]
            {
                ("VIDEO_MODE_MATRIX_PB", "1SGswm", "VIDEO_MODE_MATRIX_FB", "VIDEO_MODE_MATRIX_FB"),
                ("VIDEO_MODE_QUAD_PB", "2SGswm", "VIDEO_MODE_QUAD_FB", "VIDEO_MODE_QUAD_FB"),
                ("VIDEO_MODE_MIXER_PB", "0SGswm", "VIDEO_MODE_MIXER_FB", "VIDEO_MODE_MIXEUR_FB"),
            })
            {
                rig.Run("push general " + button);
                Assert.Equal(sent, rig.Sent("general").Last());
                foreach (string fb in new[] { "VIDEO_MODE_MIXER_FB", "VIDEO_MODE_MATRIX_FB", "VIDEO_MODE_QUAD_FB" })
                    Assert.Equal(fb == mode ? "1" : "0", rig.Get("general", fb, 1));
                foreach (string input in new[] { "VIDEO_MODE_MIXEUR_FB", "VIDEO_MODE_MATRIX_FB", "VIDEO_MODE_QUAD_FB" })
                    Assert.Equal(input == audioMode ? "1" : "0", rig.Get("audio", input, 1));
            }
        }
    }

    /// <summary>Take all, quick frame all and freeze all refuse before the first refresh, then with
    /// a command set of 1 or less; the rig returned has been refreshed and has command set 2.</summary>
    static class AllScreens
    {
        public static Rig PastTheChecks(string button, string firmwareMessage)
        {
            Rig rig = new Rig();
            rig.Run("push general " + button);
            Assert.Equal("Module not initialized", rig.Get("general", "MESSAGE_TXT", 1));

            // VEvar1 gives command set 1, so after the refresh the button passes the readiness
            // check and fails the firmware check.
            rig.Run("device VEvar1", "push general REFRESH_ALL", "push general " + button);
            Assert.Equal(firmwareMessage + " not available with this command set. Firmware upgrade needed.", rig.Get("general", "MESSAGE_TXT", 1));

            // Delivering VEvar2 as a reply raises the command set without another refresh.
            rig.Run("rx VEvar2");
            rig.Forget();
            return rig;
        }

        /// <summary>
        /// Toggles use element 0 and send the tag after a 1 or a 0, for example "1CTqfl" and then
        /// "0CTqfl".
        /// </summary>
        public static void AssertToggles(string button, string firmwareMessage, string feedback, string tag) =>
            PastTheChecks(button, firmwareMessage).AssertToggles("general", button, 0, feedback, "1" + tag, "0" + tag);
    }

    public class GeneralTakeAllTests
    {
        [Fact]
        public void TakeAllChecksReadinessThenFirmwareThenTakeAvailability()
        {
            Rig rig = AllScreens.PastTheChecks("TAKE_ALL_PB", "Take All");
            rig.Run("push general TAKE_ALL_PB");
            // With command set 2 the last gate is TAKE_AVAILABLE_FB, which is still 0 after this
            // rig's refresh, so nothing is sent.
            Assert.Equal("Take not available on one ore more screens", rig.Get("general", "MESSAGE_TXT", 1));
            Assert.Empty(rig.Sent("general"));

            // Setting TAKE_AVAILABLE_FB to 1 opens the gate, and the seeded GCtal1 answer sets
            // TAKE_ALL_FB.
            rig.Run("set general TAKE_AVAILABLE_FB 1", "device GCtal1", "push general TAKE_ALL_PB");
            Assert.Equal(new[] { "1GCtal" }, rig.Sent("general"));
            Assert.Equal("1", rig.Get("general", "TAKE_ALL_FB"));
        }
    }

    public class GeneralQuickFrameAllTests
    {
        [Fact]
        public void QuickFrameAllTogglesByItsFeedback() =>
            AllScreens.AssertToggles("QUICK_FRAME_ALL_PB", "Quick Frame All", "QUICK_FRAME_ALL_FB", "CTqfl");
    }

    public class GeneralFreezeAllTests
    {
        [Fact]
        public void FreezeAllTogglesByItsFeedback() =>
            AllScreens.AssertToggles("FREEZE_ALL_PB", "Freeze All", "FREEZE_ALL_FB", "GCfra");
    }

    public class GeneralParserTests
    {
        /// <summary>
        /// 2164391939 is 16908291 plus 2^31, the same version with the top bit set. 4294967295 is
        /// 2^32 − 1, one above the largest serial shown as a number. DEV263 follows DEV286, so the
        /// name stays QuickVu HDBT.
        /// </summary>
        [Theory]
        [InlineData("VEupd16908291", "Release 1.2.3", "VEupd2164391939", "Beta 1.2.3", "UPDATER_VER__DOLLAR__")]
        [InlineData("DIdsn4294967294", "4294967294", "DIdsn4294967295", "Unknown", "SERIAL_NUM__DOLLAR__")]
        [InlineData("DEV286", "QuickVu HDBT", "DEV263", "QuickVu HDBT", "DEVICE_TYPE__DOLLAR__")]
        public void ReplyIsShownByItsRule(string first, string shownFirst, string second, string shownSecond, string output)
        {
            // The top bit of the updater version marks a beta; the largest serial is unknown; an
            // unknown device code keeps the last name.
            Rig rig = new Rig();
            rig.Run("rx " + first);
            Assert.Equal(shownFirst, rig.Get("general", output));
            rig.Run("rx " + second);
            Assert.Equal(shownSecond, rig.Get("general", output));
        }

        [Fact]
        public void MatrixModeTypeDigitSetsOneTypeAndClearsTheOthers()
        {
            Rig rig = new Rig();
            string[] types = { "MATRIX_MODE_TYPE_BASIC_FB", "MATRIX_MODE_TYPE_MEDIUM_FB", "MATRIX_MODE_TYPE_COMPLEX_FB" };
            // Digits 0, 1 and 2 pick basic, medium and complex by array position, and digit 3
            // matches none, so every type reads 0. The order 2, 0, 1, 3 makes each step clear the
            // type set before it.
            foreach (int digit in new[] { 2, 0, 1, 3 })
            {
                rig.Run("rx DFmmt" + digit);
                for (int i = 0; i < types.Length; i++)
                    Assert.Equal(i == digit ? "1" : "0", rig.Get("general", types[i]));
            }
        }
    }
}
