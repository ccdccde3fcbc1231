/*
 * Relays console input lines to a Cmd session, printing each call's status code and its output.
 */
using System;
using System.Threading;

namespace CmdInGM
{
    public class Program
    {
        public static void Main()
        {
            Cmd cmd = new Cmd();
            Console.WriteLine(cmd.StartCmd());
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                Console.WriteLine(cmd.WriteInput(line));
                // Pause so output has time to arrive before reading.
                Thread.Sleep(500);
                Console.Write(cmd.ReadOutput());
            }
            Console.WriteLine(cmd.StopCmd());
        }
    }
}
