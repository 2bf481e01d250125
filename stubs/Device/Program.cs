// Stand-in for the scanner/printer device: starts DeviceServer on 127.0.0.1 (ports 80 and 81).
// Usage: mono Device.exe <N610 folder> <M612 folder> [user:password ...]
using System;
using System.Linq;
using System.Threading;

namespace Device
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var accounts = args.Skip(2).Select(account => account.Split(new[] { ':' }, 2)).ToDictionary(parts => parts[0], parts => parts[1]);
            new DeviceServer(args[0], args[1], accounts);
            Console.WriteLine("Device stand-in on http://127.0.0.1:80 (login CGI, N610 /boxroot/) and http://127.0.0.1:81 (M612 /)");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
