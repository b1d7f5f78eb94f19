/*
 * Stands in for one unit (a video matrix switcher of the model given on the command line) that the program
 * reads, writes, backs up and restores over LAN or RS-232C.
 *   LAN:      mono UnitStandIn.exe <model> --lan <port>      listens on 127.0.0.1:<port>
 *   RS-232C:  mono UnitStandIn.exe <model> --com <n>         links a pseudo-terminal as ./COM<n> (socat)
 * It answers every line with one line (see Unit.cs) and keeps its state until it is stopped.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace CmdEditProgram.Stubs
{
    public static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length != 3 || (args[1] != "--lan" && args[1] != "--com"))
            {
                Console.Error.WriteLine("usage: UnitStandIn <model> --lan <port> | --com <n>");
                return 2;
            }
            int number = int.Parse(args[2]);
            if (args[1] == "--lan")
            {
                var listener = new TcpListener(IPAddress.Loopback, number);
                listener.Start();
                var unit = new Unit(args[0], number);
                Console.WriteLine("unit " + args[0] + " listening on 127.0.0.1:" + number);
                ServeLan(listener, unit);
            }
            else
            {
                Process socat = StartCom(".", number, new Unit(args[0], 0));
                Console.WriteLine("unit " + args[0] + " on " + Path.GetFullPath("COM" + number));
                socat.WaitForExit();
            }
            return 0;
        }

        /// <summary>Accepts a connection at any time; every connection talks to the same unit.</summary>
        public static void ServeLan(TcpListener listener, Unit unit)
        {
            while (true)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (Exception) { return; }   // stopped
                new Thread(() => { using (client) Serve(client.GetStream(), client.GetStream(), unit); }) { IsBackground = true }.Start();
            }
        }

        /// <summary>Links a pseudo-terminal as COM&lt;n&gt; in <paramref name="folder"/> with socat, which hands on what comes and
        /// goes through its standard input and output (and ends when this unit does, or when it is killed).</summary>
        public static Process StartCom(string folder, int number, Unit unit)
        {
            string link = Path.Combine(Path.GetFullPath(folder), "COM" + number);
            var socat = Process.Start(new ProcessStartInfo("socat", "pty,link=" + link + ",raw,echo=0 STDIO")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            });
            while (!File.Exists(link) && !socat.HasExited) Thread.Sleep(50);
            new Thread(() => Serve(socat.StandardOutput.BaseStream, socat.StandardInput.BaseStream, unit)) { IsBackground = true }.Start();
            return socat;
        }

        /// <summary>Splits what comes in on CR and LF and answers each non-empty line with one line.</summary>
        public static void Serve(Stream input, Stream output, Unit unit)
        {
            var buffer = new byte[4096];
            var line = new StringBuilder();
            try
            {
                int size;
                while ((size = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    foreach (char c in Encoding.ASCII.GetString(buffer, 0, size))
                    {
                        if (c != '\r' && c != '\n') { line.Append(c); continue; }
                        if (line.Length == 0) continue;
                        byte[] reply = Encoding.ASCII.GetBytes(unit.Answer(line.ToString()) + "\r\n");
                        line.Clear();
                        output.Write(reply, 0, reply.Length);
                        output.Flush();
                    }
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
        }
    }
}
