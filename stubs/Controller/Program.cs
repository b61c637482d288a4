// Stand-in for the pump/IO controller device, not the real device: it answers from its register bank only.
// Usage: dotnet run --project stubs/Controller -- [--tcp PORT] [--folder DIR] [--serial DEVICE] [--baud N]
//        [--registers FILE] [--modem]
// FILE: one "address=value" per line, decimal or 0x hex, # starts a comment.
// --modem puts a modem (AT commands, atd... connects) in front of the serial side.
// Runs until Ctrl+C or SIGTERM.
using System;
using System.Linq;
using System.Threading;

namespace Dorderex.InstrumentLink.Stubs.Controller
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int tcpPort = -1;
            int baudRate = 9600;
            string folder = null;
            string serialPort = null;
            ControllerStandIn controller = new ControllerStandIn();
            controller.Modem = args.Contains("--modem");
            args = args.Where(arg => arg != "--modem").ToArray();
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--tcp": tcpPort = int.Parse(args[i + 1]); break;
                    case "--folder": folder = args[i + 1]; break;
                    case "--serial": serialPort = args[i + 1]; break;
                    case "--baud": baudRate = int.Parse(args[i + 1]); break;
                    case "--registers": controller.LoadRegisters(args[i + 1]); break;
                    default:
                        Console.Error.WriteLine("Unknown option " + args[i]);
                        return 2;
                }
            }

            ManualResetEventSlim stop = new ManualResetEventSlim();
            Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Set(); };
            controller.Start(tcpPort, folder, serialPort, baudRate);
            Console.WriteLine("Controller stand-in ready:"
                + (tcpPort >= 0 ? " tcp 127.0.0.1:" + controller.TcpPort : "")
                + (folder != null ? " folder " + folder : "")
                + (serialPort != null ? " serial " + serialPort : "")
                + (controller.Modem ? " (modem)" : ""));
            stop.Wait();
            controller.Stop();
            return 0;
        }
    }
}
