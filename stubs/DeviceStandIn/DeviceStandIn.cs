// A stand-in for a device on TCP: no device exists here. It listens on 127.0.0.1 only, speaks what
// CMTCPCom and Client speak (one AESCrypto chunk a command, ending with ';'), and answers each
// command with what the offline stub of the family plug-in answers. It has no answers of its own.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using CYMETRA;

namespace DeviceStandIn
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("usage: DeviceStandIn.exe <type> [port]   e.g. 4300 8000");
                return 2;
            }
            eModuleFamily family = Utilities.ConvertWithDefault("TORVALIX" + args[0].ToUpperInvariant(), eModuleFamily.Na);
            int port = args.Length > 1 ? int.Parse(args[1]) : 8000;

            // The plug-ins are loaded from the program's folder bin/ by the program's own loader.
            string pluginFolder = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "bin"));
            // The offline stubs open their files by a relative path, so work there as the program does.
            Environment.CurrentDirectory = pluginFolder;
            CMClient client = new CMClient(new Preferences("DeviceStandIn"), "DeviceStandIn", eUserMode.Standard);
            CMClientBase host = new CMClientBase("DeviceStandIn", false);
            foreach (string file in Directory.GetFiles(pluginFolder, "*.dll"))
            {
                try { host.LoadPlugIn(client, file); }
                catch (Exception) { }
            }
            ICMPlugIn plugIn = host.PlugInList.Find(p => !p.IsCommonPlugIn && p.SupportedFamily.Contains(family));
            if (family == eModuleFamily.Na || plugIn == null)
            {
                Console.WriteLine("No plug-in in {0} supports the type {1}", pluginFolder, args[0]);
                return 1;
            }
            ICMCom stub = plugIn.InstantiateComStub(1, family);
            AESCrypto aes = new AESCrypto();

            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("Stand-in for a {0} ({1}) on 127.0.0.1:{2}", family, plugIn.NamePlugIn, port);
            while (true)
            {
                using (Socket socket = listener.AcceptSocket())
                {
                    Console.WriteLine("Connected");
                    byte[] buffer = new byte[64 * 24];
                    int n;
                    try
                    {
                        while ((n = socket.Receive(buffer)) > 0)
                        {
                            string command = Encoding.ASCII.GetString(aes.Decrypt(buffer, n)).Replace("\0", string.Empty).Trim();
                            string answer;
                            // A failed command still has its answer (KO;, UNKNOWN_CMD; ...): the device sends it.
                            stub.SendCmd(command, out answer, true);
                            if (!string.IsNullOrEmpty(answer))
                                socket.Send(aes.Encrypt(answer));
                            Console.WriteLine("{0} -> {1}", command, answer);
                        }
                    }
                    catch (SocketException e)
                    {
                        Console.WriteLine(e.Message);
                    }
                    Console.WriteLine("Disconnected");
                }
            }
        }
    }
}
