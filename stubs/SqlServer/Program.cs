// Stand-in for SQL Server: starts the TDS listener on 127.0.0.1 and prints the batches it gets.
// Usage: mono SqlServerStub.exe --port 14330 --user sa --password <pw>
using System;
using System.Threading;

namespace SqlServerStub
{
    static class Program
    {
        static int Main(string[] args)
        {
            int port = 14330;
            string kullanici = null, sifre = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--user": kullanici = args[i + 1]; break;
                    case "--password": sifre = args[i + 1]; break;
                }
            }
            if (kullanici == null || sifre == null)
            {
                Console.Error.WriteLine("usage: SqlServerStub.exe --port <port> --user <user> --password <password>");
                return 2;
            }
            TdsSunucu sunucu = new TdsSunucu(port, kullanici, sifre, Console.Out);
            sunucu.Baslat();
            // Listens on loopback only, unlike SQL Server, which can accept remote TCP
            // connections.
            Console.WriteLine("SQL Server stand-in on 127.0.0.1," + sunucu.Port + ", user " + kullanici);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
