/*
 * Drives the AUDIO module through a Rig. Tests seed device answers with "device", deliver replies
 * with "rx", press buttons with "push" and set levels with "set", then read feedback with Get and
 * the commands sent with Sent. Most tests start from Audio.Refreshed, which refreshes once and
 * then forgets that traffic, so a later Sent holds only the commands under test. The cases cover
 * the refresh, rereading one input, the mute toggles, the three audio modes, volume scaling in
 * both directions, output selection gated by the audio and video modes, and refusal before the
 * first refresh.
 */
using System.Linq;
using Xunit;

namespace MidraTests
{
    static class Audio
    {
        /// <summary>A refreshed AUDIO module; the device answers the audio mode with mode.</summary>
        public static Rig Refreshed(int mode)
        {
            Rig rig = new Rig();
            // The device answers "SGsam" with the given mode. 0 gives No Audio, 1 gives Preset and
            // 2 gives Routing, which the mode and select tests rely on.
            rig.Run("device SGsam" + mode, "push audio REFRESH_ALL");
            // Dropping the refresh traffic leaves Sent("audio") holding only the caller's own
            // commands.
            rig.Forget();
            return rig;
        }
    }

    public class AudioRefreshTests
    {
        [Fact]
        public void RefreshAllReadsInputsChannelsOutputsAndMode()
        {
            Rig rig = new Rig();
            // IN_VIDEO learns that input 2 uses plug 3; AUDIO reads it through the joined feedback.
            rig.Run("rx INplg2,3");
            // Outputs and ISaud-family inputs are numbered from zero on the device and land one
            // element higher: input 2 fills element 3 and output 1 fills element 2. AUimu and
            // AUile keep their numbers, so input 5 is element 5.
            rig.Run("device ISaud2,3,1", "device ISaus2,3,1", "device ISaut2,3,4", "device AUimu5,1",
                "device AUile5,128", "device AUomu1,1", "device AUomv0,192", "device AUomv1,96", "device SGsam2");

            rig.Run("push audio REFRESH_ALL");

            // The plug that IN_VIDEO learned becomes the second argument, so input 2 is asked
            // "2,3,ISaud" on plug 3.
            Assert.Contains("2,3,ISaud2,3,ISaus2,3,ISaut", rig.Sent("audio"));
            Assert.Contains("18,AUimu18,AUile", rig.Sent("audio"));
            Assert.Equal("1", rig.Get("audio", "IN_AUDIO_DETECTED_FB", 3));
            Assert.Equal("1", rig.Get("audio", "IN_AUDIO_SUPPORTED_FB", 3));
            Assert.Equal("4", rig.Get("audio", "IN_AUDIO_TYPE_FB", 3));
            Assert.Equal("0", rig.Get("audio", "IN_AUDIO_DETECTED_FB", 1));
            Assert.Equal("1", rig.Get("audio", "IN_AUDIO_MUTE_FB", 5));
            // Input levels come back multiplied by 257: 128 × 257 = 32896.
            Assert.Equal("32896", rig.Get("audio", "IN_VOLUME_FB", 5));
            Assert.Equal("0", rig.Get("audio", "OUT_AUDIO_MUTE_FB", 1));
            Assert.Equal("1", rig.Get("audio", "OUT_AUDIO_MUTE_FB", 2));
            // Output levels run from 0 to 192 and come back multiplied by 341, except full scale,
            // which shows as 65535. Output 1 gives 96 × 341 = 32736.
            Assert.Equal("65535", rig.Get("audio", "OUT_VOLUME_FB", 1));
            Assert.Equal("32736", rig.Get("audio", "OUT_VOLUME_FB", 2));
            // SGsam2 sets the Routing feedback and leaves Preset at 0.
            Assert.Equal("1", rig.Get("audio", "AUDIO_MODE_ROUTING_FB"));
            Assert.Equal("0", rig.Get("audio", "AUDIO_MODE_PRESET_FB"));
            Assert.Equal("Module audio initialized", rig.Get("audio", "MESSAGE_TXT", 1));
        }
    }

    public class AudioCheckTests
    {
        [Fact]
        public void CheckInputInfosRereadsTheSameNumberedInput()
        {
            Rig rig = Audio.Refreshed(2);
            rig.Run("device AUimu18,1", "device AUile18,200", "push audio CHECK_INPUT_INFOS_PB 18");

            // Only input 18 is asked. Its level of 200 shows as 200 × 257 = 51400.
            Assert.Equal(new[] { "18,AUimu18,AUile" }, rig.Sent("audio"));
            Assert.Equal("1", rig.Get("audio", "IN_AUDIO_MUTE_FB", 18));
            Assert.Equal("51400", rig.Get("audio", "IN_VOLUME_FB", 18));
        }
    }

    public class AudioInputMuteTests
    {
        /// <summary>
        /// Refreshed(2) seeds no input mute, so feedback 5 starts at 0. The first press sends
        /// "5,1AUimu" and the second "5,0AUimu".
        /// </summary>
        [Fact]
        public void InputMuteTogglesByItsFeedback() =>
            Audio.Refreshed(2).AssertToggles("audio", "IN_AUDIO_MUTE_PB", 5, "IN_AUDIO_MUTE_FB", "5,1AUimu", "5,0AUimu");
    }

    public class AudioOutputMuteTests
    {
        /// <summary>
        /// Button element 2 addresses device output 1, hence "1,1AUomu".
        /// </summary>
        [Fact]
        public void OutputMuteTogglesByItsFeedback() =>
            Audio.Refreshed(2).AssertToggles("audio", "OUT_AUDIO_MUTE_PB", 2, "OUT_AUDIO_MUTE_FB", "1,1AUomu", "1,0AUomu");
    }

    public class AudioModeTests
    {
        [Fact]
        public void EachModeButtonSetsExactlyOneModeFeedback()
        {
            Rig rig = Audio.Refreshed(2);
            string[] modes = { "AUDIO_MODE_NO_AUDIO_FB", "AUDIO_MODE_ROUTING_FB", "AUDIO_MODE_PRESET_FB" };
            // The presses run in a different order from the feedback list, so each press must also
            // clear the mode set before it.
            foreach ((string button, string mode) in new[]
            {
                ("AUDIO_MODE_NO_AUDIO_PB", "AUDIO_MODE_NO_AUDIO_FB"),
                ("AUDIO_MODE_PRESET_PB", "AUDIO_MODE_PRESET_FB"),
                ("AUDIO_MODE_ROUTING_PB", "AUDIO_MODE_ROUTING_FB"),
            })
            {
                rig.Run("push audio " + button);
                foreach (string fb in modes)
                    Assert.Equal(fb == mode ? "1" : "0", rig.Get("audio", fb));
            }
            // Each press sends its mode number: No Audio 0, Preset 1, Routing 2.
            Assert.Equal(new[] { "0SGsam", "1SGsam", "2SGsam" }, rig.Sent("audio"));
        }
    }

    public class AudioInputVolumeTests
    {
        [Fact]
        public void InputVolumeSendsTheLevelAndReadsItBackScaled()
        {
            Rig rig = Audio.Refreshed(2);
            rig.Run("set audio IN_VOLUME 3 32896");
            // 32896 / 257 = 128 is sent as the input level.
            Assert.Equal(new[] { "3,128AUile" }, rig.Sent("audio"));
            Assert.Equal("32896", rig.Get("audio", "IN_VOLUME_FB", 3));
        }
    }

    public class AudioOutputVolumeTests
    {
        [Fact]
        public void OutputVolumeSendsTheLevelAndFullScaleComesBackWhole()
        {
            Rig rig = Audio.Refreshed(2);
            rig.Run("set audio OUT_VOLUME 1 65535", "set audio OUT_VOLUME 2 32768");
            // 65535 maps to 192, and 32768 maps to 96 because 32768 / 341 rounds down. Elements 1
            // and 2 go out as device outputs 0 and 1.
            Assert.Equal(new[] { "0,192AUomv", "1,96AUomv" }, rig.Sent("audio"));
            Assert.Equal("65535", rig.Get("audio", "OUT_VOLUME_FB", 1));
            // 96 × 341 = 32736, so the half level does not come back as the 32768 that was set.
            Assert.Equal("32736", rig.Get("audio", "OUT_VOLUME_FB", 2));
        }
    }

    public class AudioSelectTests
    {
        [Fact]
        public void SelectAudioForOutputFollowsTheAudioAndVideoModes()
        {
            // Starts in No Audio mode, where selection is refused before anything is sent.
            Rig rig = Audio.Refreshed(0);
            rig.Run("set audio SELECT_AUDIO_FOR_OUTPUT 1 3");
            Assert.Equal("Not available in No Audio mode", rig.Get("audio", "MESSAGE_TXT", 1));

            rig.Run("push audio AUDIO_MODE_ROUTING_PB", "set audio SELECT_AUDIO_FOR_OUTPUT 1 3");
            // In Routing mode the selection goes straight out as AUodi, with element 1 sent as
            // device output 0.
            Assert.Equal("0,3AUodi", rig.Sent("audio").Last());
            Assert.Equal("3", rig.Get("audio", "SELECTED_AUDIO_FOR_OUTPUT_FB", 1));
            rig.Run("set audio SELECT_AUDIO_FOR_OUTPUT 2 11");
            // Input 11 is refused and no command is sent.
            Assert.Equal("Value Not available", rig.Get("audio", "MESSAGE_TXT", 1));

            rig.Run("push audio AUDIO_MODE_PRESET_PB", "set audio SELECT_AUDIO_FOR_OUTPUT 2 4");
            // In Preset mode the selection needs the video mode that GENERAL reports, and none has
            // arrived yet.
            Assert.Equal("Video mode not initialized. Check video mode FB to audio module", rig.Get("audio", "MESSAGE_TXT", 1));

            // GENERAL's video-mode feedback reaches AUDIO; the PRinp answer comes back through PROC.
            rig.Run("rx SGswm2", "set audio SELECT_AUDIO_FOR_OUTPUT 2 4");
            // With video mode 2 the request goes out as a PRinp and PUscu pair.
            Assert.Equal("0,1,7,4PRinp0,1PUscu", rig.Sent("audio").Last());
            Assert.Equal("4", rig.Get("audio", "SELECTED_AUDIO_FOR_OUTPUT_FB", 2));

            rig.Run("rx SGswm1", "set audio SELECT_AUDIO_FOR_OUTPUT 2 6");
            // Video mode 1 changes the leading arguments of both PRinp and PUscu for the same
            // output.
            Assert.Equal("1,0,7,6PRinp1,1PUscu", rig.Sent("audio").Last());
            Assert.Equal("6", rig.Get("audio", "SELECTED_AUDIO_FOR_OUTPUT_FB", 2));
            // Five commands in all: the Routing and Preset mode presses, one AUodi and two PRinp
            // pairs. Each refused selection sends nothing.
            Assert.Equal(5, rig.Sent("audio").Count);
        }
    }

    public class AudioNotReadyTests
    {
        [Fact]
        public void EveryCommandWaitsForTheFirstRefresh()
        {
            Rig rig = new Rig();
            rig.Run("push audio CHECK_INPUT_INFOS_PB 1", "push audio IN_AUDIO_MUTE_PB 1", "push audio OUT_AUDIO_MUTE_PB 1",
                "push audio AUDIO_MODE_NO_AUDIO_PB", "push audio AUDIO_MODE_ROUTING_PB", "push audio AUDIO_MODE_PRESET_PB",
                "set audio IN_VOLUME 1 257", "set audio OUT_VOLUME 1 341", "set audio SELECT_AUDIO_FOR_OUTPUT 1 1");

            // Each of the nine commands writes its own refusal line, and none reaches the device.
            Assert.Equal(9, rig.Lines.Count(l => l == "audio MESSAGE_TXT[1] = \"Module not initialized\""));
            Assert.Empty(rig.Sent("audio"));
        }
    }
}
