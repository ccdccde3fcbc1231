/*
 * Checks that a started Cmd returns 1 from each call, returns each piece of output once, and
 * rejects a write before StartCmd with -1.
 */
using System.Threading;
using Xunit;

namespace CmdInGM
{
    public class CmdTests
    {
        [Fact]
        public void EchoIsReadOnce()
        {
            Cmd cmd = new Cmd();
            Assert.Equal(1, cmd.StartCmd());
            Assert.Equal(1, cmd.WriteInput("seq 99999; echo hello"));
            string output = "";
            for (int i = 0; i < 5000 && !output.Contains("hello"); i++)
            {
                Thread.Sleep(1);
                output += cmd.ReadOutput();
            }
            Assert.Contains("hello", output);
            // The 99999 seq lines plus hello make 100000 newlines, so the split yields 100001
            // parts.
            Assert.Equal(100001, output.Split('\n').Length);
            // Output already read is not returned again.
            Assert.Equal("", cmd.ReadOutput());
            Assert.Equal(1, cmd.StopCmd());
        }

        [Fact]
        public void WriteWithoutConsoleFails()
        {
            Assert.Equal(-1, new Cmd().WriteInput("echo hello"));
        }
    }
}
