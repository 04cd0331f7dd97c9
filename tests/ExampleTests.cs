/*
 * Hands the rig's system commands it cannot read and expects each one to return false and write no
 * line. The commands range from an unknown verb or module to a missing index, a word for a level,
 * or a level above 65535.
 */
using Xunit;

namespace MidraTests
{
    public class ExampleCommandTests
    {
        [Fact]
        public void UnreadableCommandsAreRefusedAndChangeNothing()
        {
            Rig rig = new Rig();
            rig.Forget();
            foreach (string command in new[]
            {
                "fly", "rx", "device SBsta", "push general NO_SUCH_SIGNAL", "push nobody REFRESH_ALL",
                "push invideo CHECK_INPUT_INFOS_PB", "push invideo CHECK_INPUT_INFOS_PB 11",
                "push general REFRESH_ALL 1", "push audio IN_VOLUME 1", "set audio IN_VOLUME 1 loud",
                "set audio IN_VOLUME 1 70000",
            })
                Assert.False(rig.System.Run(command), command);
            Assert.Empty(rig.Lines);
        }
    }
}
