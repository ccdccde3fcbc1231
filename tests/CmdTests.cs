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
            Assert.Equal(1, cmd.WriteInput("echo hello"));
            string output = "";
            for (int i = 0; i < 50 && !output.Contains("hello"); i++)
            {
                Thread.Sleep(100);
                output += cmd.ReadOutput();
            }
            Assert.Contains("hello", output);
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
