// Game server stand-in: the console program; it reads the options, runs ScriptServer, and sends the `send` lines typed on standard input.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace GameServerStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 0;
            string script = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port")
                {
                    int.TryParse(args[i + 1], out port);
                }
                else if (args[i] == "--script")
                {
                    script = args[i + 1];
                }
            }
            if (port <= 0 || script == null)
            {
                Console.Error.WriteLine("usage: GameServer --port PORT --script FILE");
                return 2;
            }

            ScriptServer server = new ScriptServer();
            try
            {
                server.Start(port, File.ReadAllLines(script));
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("error " + ex.Message);
                return 1;
            }
            Console.WriteLine("listening on 127.0.0.1:" + server.Port);

            foreach (string statement in ScriptServer.Statements(StandardInput()))
            {
                try
                {
                    server.Send(ScriptServer.ParseSend(statement));
                }
                catch (Exception ex)
                {
                    Console.WriteLine("error " + ex.Message);
                }
            }
            // Standard input is closed: go on serving until the process is ended.
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        private static IEnumerable<string> StandardInput()
        {
            string line;
            while ((line = Console.In.ReadLine()) != null)
            {
                yield return line;
            }
        }
    }
}
