// Starts the stand-in enterprise server (see EnterpriseServer.cs): EnterpriseServer <port> <dataFolder> <user> <password>
using System;
using System.IO;
using System.Threading;

namespace DalveRio.Stubs.EnterpriseServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 4)
            {
                Console.Error.WriteLine("usage: EnterpriseServer <port> <dataFolder> <user> <password>");
                return 1;
            }
            Directory.CreateDirectory(args[1]);
            using (var server = new EnterpriseServer(int.Parse(args[0]), Path.GetFullPath(args[1]), args[2], args[3]))
            {
                server.Start();
                Console.WriteLine($"Enterprise server stand-in on {server.Url}, data in {Path.GetFullPath(args[1])}");
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }
    }
}
