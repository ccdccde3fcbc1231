/*
 * Runs a hidden cmd.exe with redirected input and output, so a caller can send command lines and
 * collect what the shell prints. StartCmd must be called first, because it creates both the buffer
 * and the process. An output handler appends each line to the shared buffer under a lock, and
 * ReadOutput drains that buffer under the same lock. StartCmd and WriteInput return 1 on success
 * or -1 on failure.
 */
using System.Diagnostics;
using System.Text;

namespace CmdInGM
{
    public class Cmd
    {

        private StringBuilder _builder;
        private Process _console;




        public double StartCmd()
        {
            try
            {
                _builder = new StringBuilder();

                _console = new Process();
                _console.StartInfo.UseShellExecute = false;
                _console.StartInfo.RedirectStandardOutput = true;
                _console.StartInfo.RedirectStandardInput = true;
                _console.StartInfo.CreateNoWindow = true;
                _console.StartInfo.FileName = "cmd.exe";

                // The handler runs off the caller's thread, so it locks the same object that
                // ReadOutput locks.
                _console.OutputDataReceived += (sender, e) =>
                {
                    lock (_builder)
                    {
                        _builder.AppendLine(e.Data);
                    }
                };

                _console.Start();
                // Without this call, asynchronous reading never starts and OutputDataReceived
                // never fires.
                _console.BeginOutputReadLine();
            }
            catch
            { return -1; }

            return 1;
        }


        public double StopCmd()
        {
            _console.Close();
            return 1;
        }


        public string ReadOutput()
        {
            lock (_builder)
            {
                string output = _builder.ToString();
                // Clearing inside the lock means each line is returned by only one ReadOutput
                // call.
                _builder.Clear();
                return output;
            }
        }

        public double WriteInput(string input)
        {
            try
            {
                _console.StandardInput.WriteLine(input);
            }
            catch
            { return -1; }

            return 1;
        }
    }
}
