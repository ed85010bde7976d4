// Stand-in for the CPDA device: plain replacement so the program's device code runs without the
// hardware. Console host: CPDADevice.exe [port], default 5001, on 127.0.0.1.
using System;
using System.Threading;

namespace CPDADevice
{
    static class Program
    {
        static int Main(string[] args)
        {
            int port = 5001;
            if (args.Length > 0 && !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: CPDADevice [port]");
                return 1;
            }
            DeviceServer server = new DeviceServer();
            server.Start(port);
            Console.WriteLine("CPDA device stand-in listening on 127.0.0.1:" + server.Port + " (Ctrl+C to stop)");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
