/*
 * Checks the IN_VIDEO module. A refresh asks each input whether it is available, then asks
 * available inputs for their plugs and active plug, and asks for signal details only where a
 * signal is present; the active plug is also handed to AUDIO. Later tests reread one input, start
 * auto setting and auto centering and read their progress, toggle freeze and select a plug. Each
 * command is refused for an input that is not available or before the first refresh. Feedback
 * elements sit one above the device input numbers seeded in InVideo.Refreshed.
 */
using System.Linq;
using Xunit;

namespace MidraTests
{
    /// <summary>Device input 3 (element 4) has plugs 0 and 2, plug 2 active with a signal and a
    /// "HD" label; input 5 (element 6) is available with no signal and no label.</summary>
    static class InVideo
    {
        public static Rig Refreshed()
        {
            Rig rig = new Rig();
            // The two IScfn answers, at positions 0 and 1 on plug 2, supply the label. Input 5 is
            // seeded with availability only.
            rig.Run("device INava3,1", "device INpav3,0,1", "device INpav3,2,1", "device INplg3,2",
                "device ISsva3,2,1", "device IScfo3,2,5", "device ISiwi3,2,1920", "device ISihe3,2,1080",
                "device IShdc3,2,1", "device INfrz3,1", "device IScfn3,2,0,72", "device IScfn3,2,1,68",
                "device INava5,1");
            rig.Run("push invideo REFRESH_ALL");
            return rig;
        }
    }

    public class InVideoRefreshTests
    {
        [Fact]
        public void RefreshAllReadsAvailableInputsOnly()
        {
            Rig rig = InVideo.Refreshed();

            Assert.Equal("1", rig.Get("invideo", "IN_AVAILABLE_FB", 4));
            Assert.Equal("1", rig.Get("invideo", "IN_AVAILABLE_FB", 6));
            Assert.Equal("0", rig.Get("invideo", "IN_AVAILABLE_FB", 1));
            Assert.Equal("1", rig.Get("invideo", "IN_PLUG0_AVAILABLE_FB", 4));
            Assert.Equal("0", rig.Get("invideo", "IN_PLUG1_AVAILABLE_FB", 4));
            Assert.Equal("1", rig.Get("invideo", "IN_PLUG2_AVAILABLE_FB", 4));
            Assert.Equal("2", rig.Get("invideo", "IN_ACTIVE_PLUG_FB", 4));
            // The active plug is also written into AUDIO's feedback, which AUDIO uses as the plug
            // in its per-input queries.
            Assert.Equal("2", rig.Get("audio", "IN_ACTIVE_PLUG_FB", 4));
            Assert.Equal("1", rig.Get("invideo", "IN_SIGNAL_DETECTED_FB", 4));
            Assert.Equal("5", rig.Get("invideo", "IN_SIGNAL_FORMAT_FB", 4));
            Assert.Equal("1920", rig.Get("invideo", "IN_SIGNAL_WIDTH_FB", 4));
            Assert.Equal("1080", rig.Get("invideo", "IN_SIGNAL_HEIGHT_FB", 4));
            Assert.Equal("1", rig.Get("invideo", "IN_HDCP_FB", 4));
            Assert.Equal("1", rig.Get("invideo", "IN_FREEZE_FB", 4));
            Assert.Equal("HD", rig.Get("invideo", "IN_FORMAT_NAME_FB", 4));
            // Input 5 has no signal, so no label is read and the default text shows.
            Assert.Equal("No label", rig.Get("invideo", "IN_FORMAT_NAME_FB", 6));
            Assert.Equal("Module input initialized", rig.Get("invideo", "MESSAGE_TXT", 1));

            // Only available inputs are asked their plug, and only those with a signal their details.
            var sent = rig.Sent("invideo");
            // Plug queries go out for device inputs 3 and 5 only, in that order.
            Assert.Equal(new[] { "3,INplg", "5,INplg" }, sent.Where(s => s.Contains("INplg")));
            Assert.Contains("\\r3,2,IScfo3,2,ISiwi3,2,ISihe3,2,IShdc3,INfrz", sent);
            // No signal details are asked for any input other than 3.
            Assert.DoesNotContain(sent, s => s.Contains("IScfo") && !s.StartsWith("\\r3,"));
            // Device input 0 is asked only whether it is available, because it is not.
            Assert.DoesNotContain(sent, s => s.StartsWith("0,") && !s.Contains("INava"));
        }
    }

    public class InVideoCheckTests
    {
        [Fact]
        public void CheckInputInfosRereadsOneAvailableInput()
        {
            Rig rig = InVideo.Refreshed();
            // Dropping the refresh traffic makes sent[0] the check's own request.
            rig.Forget();
            rig.Run("device ISiwi3,2,1280", "push invideo CHECK_INPUT_INFOS_PB 4");

            Assert.Equal("1280", rig.Get("invideo", "IN_SIGNAL_WIDTH_FB", 4));
            // The reread uses the stored active plug 2 and has no label query, so the label stays
            // HD.
            Assert.Equal("3,2,ISsva3,2,IScfo3,2,ISiwi3,2,ISihe3,2,IShdc3,INfrz", rig.Sent("invideo")[0]);
            Assert.Equal("HD", rig.Get("invideo", "IN_FORMAT_NAME_FB", 4));

            rig.Forget();
            // Element 1 is device input 0, which was never available.
            rig.Run("push invideo CHECK_INPUT_INFOS_PB 1");
            Assert.Equal("Input not available", rig.Get("invideo", "MESSAGE_TXT", 1));
            Assert.Empty(rig.Sent("invideo"));
        }
    }

    public class InVideoAutoSettingTests
    {
        [Fact]
        public void AutoSettingStartsAndReportsItsOwnProgress()
        {
            Rig rig = InVideo.Refreshed();
            rig.Forget();
            rig.Run("push invideo IN_AUTO_SETTING_PB 4");
            // Element 4 goes out as device input 3.
            Assert.Equal(new[] { "3,1INasi" }, rig.Sent("invideo"));
            Assert.Equal("1", rig.Get("invideo", "IN_AUTO_SETTING_FB", 4));

            rig.Run("rx INapi3,0,50");
            // Progress comes back multiplied by 655: 50 × 655 = 32750. The auto-center progress is
            // kept separate and stays 0.
            Assert.Equal("32750", rig.Get("invideo", "AUTO_SETTING_PROGRESS_FB", 4));
            Assert.Equal("0", rig.Get("invideo", "AUTO_CENTER_PROGRESS_FB", 4));

            rig.Run("push invideo IN_AUTO_SETTING_PB 1");
            Assert.Equal("Input not available", rig.Get("invideo", "MESSAGE_TXT", 1));
        }
    }

    public class InVideoAutoCenterTests
    {
        [Fact]
        public void AutoCenterStartsReportsProgressAndClearsItWhenDone()
        {
            Rig rig = InVideo.Refreshed();
            rig.Forget();
            rig.Run("push invideo IN_AUTO_CENTER_PB 4");
            Assert.Equal(new[] { "3,2INain" }, rig.Sent("invideo"));
            Assert.Equal("1", rig.Get("invideo", "IN_AUTO_CENTER_FB", 4));

            rig.Run("rx INaip3,0,40");
            // 40 × 655 = 26200. Auto-setting progress is untouched.
            Assert.Equal("26200", rig.Get("invideo", "AUTO_CENTER_PROGRESS_FB", 4));
            Assert.Equal("0", rig.Get("invideo", "AUTO_SETTING_PROGRESS_FB", 4));

            // An INain reply ending in 0 clears both the button feedback and its progress.
            rig.Run("rx INain3,0,0");
            Assert.Equal("0", rig.Get("invideo", "IN_AUTO_CENTER_FB", 4));
            Assert.Equal("0", rig.Get("invideo", "AUTO_CENTER_PROGRESS_FB", 4));
        }
    }

    public class InVideoFreezeTests
    {
        [Fact]
        public void FreezeTogglesByItsFeedback()
        {
            Rig rig = InVideo.Refreshed();
            rig.Forget();
            // The seeded INfrz3,1 makes the freeze feedback 1, so the first press sends 0 and the
            // second sends 1.
            rig.AssertToggles("invideo", "IN_FREEZE_PB", 4, "IN_FREEZE_FB", "3,0INfrz", "3,1INfrz");
        }
    }

    public class InVideoPlugSelectTests
    {
        [Fact]
        public void PlugSelectSendsOnlyAvailablePlugsAndRereadsTheInput()
        {
            Rig rig = InVideo.Refreshed();
            rig.Forget();
            // Input 3 reported only plugs 0 and 2, so plug 1 is refused and nothing is sent.
            rig.Run("set invideo IN_PLUG_SELECT 4 1");
            Assert.Equal("Plug not available", rig.Get("invideo", "MESSAGE_TXT", 1));
            Assert.Empty(rig.Sent("invideo"));

            rig.Run("device ISiwi3,0,640", "set invideo IN_PLUG_SELECT 4 0");
            var sent = rig.Sent("invideo");
            // After the select, the signal details are reread on the new plug, followed by its
            // label from position 0 onward.
            Assert.Equal("3,0INplg", sent[0]);
            Assert.Equal("3,0,ISsva3,0,IScfo3,0,ISiwi3,0,ISihe3,0,IShdc3,INfrz", sent[1]);
            Assert.StartsWith("3,0,0,IScfn3,0,1,IScfn", sent[2]);
            Assert.Equal("0", rig.Get("invideo", "IN_ACTIVE_PLUG_FB", 4));
            // AUDIO's copy of the active plug follows the change.
            Assert.Equal("0", rig.Get("audio", "IN_ACTIVE_PLUG_FB", 4));
            Assert.Equal("640", rig.Get("invideo", "IN_SIGNAL_WIDTH_FB", 4));
            // No label answer is seeded for plug 0, so the label falls back to "No label".
            Assert.Equal("No label", rig.Get("invideo", "IN_FORMAT_NAME_FB", 4));
        }
    }

    public class InVideoNotReadyTests
    {
        [Fact]
        public void EveryCommandWaitsForTheFirstRefresh()
        {
            Rig rig = new Rig();
            rig.Run("push invideo CHECK_INPUT_INFOS_PB 1", "push invideo IN_AUTO_SETTING_PB 1",
                "push invideo IN_AUTO_CENTER_PB 1", "push invideo IN_FREEZE_PB 1", "set invideo IN_PLUG_SELECT 1 0");

            // Each of the five commands writes its own refusal, and none reaches the device.
            Assert.Equal(5, rig.Lines.Count(l => l == "invideo MESSAGE_TXT[1] = \"Module not initialized\""));
            Assert.Empty(rig.Sent("invideo"));
        }
    }
}
