// A stand-in for a device on TCP: no device exists here. It listens on 127.0.0.1 only, speaks what
// CMTCPCom and Client speak (one AESCrypto chunk a command, ending with ';'), and answers each
// command with what the offline stub of the family plug-in answers. Only the parameter pages are its
// own, kept as a device keeps them: the data a WRITE_PARAM[sid](page)=<hex>,<crc>; sets comes back
// to READ_PARAM[sid](page); as READ_PARAM[sid](page)=<hex>;. A page nobody wrote goes to the stub.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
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
            Dictionary<string, string> pages = new Dictionary<string, string>();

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
                            Match write = Regex.Match(command, @"^WRITE_PARAM\[\w+\]\((\d+)\)=([0-9A-Fa-f]*),");
                            Match read = Regex.Match(command, @"^READ_PARAM\[\w+\]\((\d+)\);$");
                            if (read.Success && pages.ContainsKey(read.Groups[1].Value))
                                answer = command.TrimEnd(';') + "=" + pages[read.Groups[1].Value] + ";\r\n";
                            else
                            {
                                // A failed command still has its answer (KO;, UNKNOWN_CMD; ...): the device sends it.
                                stub.SendCmd(command, out answer, true);
                                if (write.Success)
                                    pages[write.Groups[1].Value] = write.Groups[2].Value;
                            }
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
