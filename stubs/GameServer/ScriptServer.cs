// Game server stand-in: a TCP server that decodes the game's frames and answers as a script says; it computes nothing of the game.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Thrift.Protocol;
using Thrift.Transport;

namespace GameServerStandIn
{
    /// <summary>
    /// Listens on 127.0.0.1, reads each frame with ThriftCodec.DecodeTLV, writes `recv Type(fields)`
    /// to Log, and sends the script's answers with ThriftCodec.EncodeTLV.
    ///
    /// Script, one statement a line; blank lines and lines starting with # are skipped, and a JSON
    /// body whose braces are still open goes on over the next lines:
    ///   at connect send S2CType {thrift-json}    sent to each client as soon as it connects
    ///   on C2SType send S2CType {thrift-json}    sent each time a C2SType frame arrives
    ///   once on C2SType send S2CType {json}      sent for one arrival only (the first unused one)
    /// The answers to one C2S type go out in script order. A body is the Thrift JSON of the named
    /// class of the protocol namespace, read with that class through TJSONProtocol.
    /// </summary>
    public class ScriptServer
    {
        private class Rule
        {
            public string On;
            public bool Once;
            public bool Used;
            public TBase Message;
        }

        private class Client
        {
            public TcpClient Tcp;
            public NetworkStream Stream;
            public string Name;
        }

        private readonly object lockObj = new object();
        private List<Rule> rules = new List<Rule>();
        private List<Client> clients = new List<Client>();
        private List<TBase> received = new List<TBase>();
        private TcpListener listener;
        private Thread acceptThread;
        private volatile bool stopping;

        /// <summary>
        /// Where the recv/send/connect lines go, one line each, flushed.
        /// </summary>
        public TextWriter Log = Console.Out;

        /// <summary>
        /// Raised on the client's thread for each decoded message, before the script's answers.
        /// </summary>
        public event Action<TBase> MessageReceived;

        /// <summary>
        /// The port listened on (the one the system chose when Start was given 0).
        /// </summary>
        public int Port { get; private set; }

        /// <summary>
        /// A copy of the messages decoded so far, in arrival order.
        /// </summary>
        public List<TBase> Received
        {
            get
            {
                lock (lockObj)
                {
                    return new List<TBase>(received);
                }
            }
        }

        public void Start(int port, IEnumerable<string> scriptLines)
        {
            List<Rule> parsed = new List<Rule>();
            foreach (string statement in Statements(scriptLines))
            {
                parsed.Add(ParseRule(statement));
            }
            rules = parsed;
            stopping = false;
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            acceptThread = new Thread(AcceptLoop);
            acceptThread.IsBackground = true;
            acceptThread.Start();
        }

        /// <summary>
        /// Sends msg to every connected client.
        /// </summary>
        public void Send(TBase msg)
        {
            List<Client> targets;
            lock (lockObj)
            {
                targets = new List<Client>(clients);
            }
            if (targets.Count == 0)
            {
                WriteLog("drop " + msg.GetType().Name + ": no client connected");
                return;
            }
            foreach (Client client in targets)
            {
                SendTo(client, msg);
            }
        }

        public void Stop()
        {
            stopping = true;
            if (listener != null)
            {
                listener.Stop();
            }
            List<Client> open;
            lock (lockObj)
            {
                open = new List<Client>(clients);
                clients.Clear();
            }
            foreach (Client client in open)
            {
                client.Tcp.Close();
            }
            if (acceptThread != null)
            {
                acceptThread.Join();
            }
        }

        /// <summary>
        /// Reads the Thrift JSON body into a new instance of the protocol class named typeName.
        /// </summary>
        public static TBase ReadMessage(string typeName, string json)
        {
            TBase msg = (TBase)Activator.CreateInstance(ProtocolType(typeName));
            protocol.ProtocolFactory.GetProcolType(msg);
            MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(json));
            msg.Read(new TJSONProtocol(new TStreamTransport(stream, null)));
            return msg;
        }

        /// <summary>
        /// Parses a statement `send S2CType {thrift-json}` into its message.
        /// </summary>
        public static TBase ParseSend(string statement)
        {
            string rest;
            if (!TakeWord(statement, "send", out rest))
            {
                throw new FormatException("expected `send S2CType {json}`: " + Shorten(statement));
            }
            rest = rest.TrimStart();
            int space = IndexOfSpace(rest);
            if (space < 0)
            {
                throw new FormatException("no JSON body: " + Shorten(statement));
            }
            string typeName = rest.Substring(0, space);
            try
            {
                return ReadMessage(typeName, rest.Substring(space + 1));
            }
            catch (Exception ex)
            {
                throw new FormatException(typeName + ": " + ex.Message + ": " + Shorten(statement), ex);
            }
        }

        /// <summary>
        /// Joins lines into statements: skips blank lines and # comments, and carries a statement on
        /// while its braces are open.
        /// </summary>
        public static IEnumerable<string> Statements(IEnumerable<string> lines)
        {
            StringBuilder pending = null;
            foreach (string line in lines)
            {
                if (pending == null)
                {
                    string trimmed = line.Trim();
                    if (trimmed.Length == 0 || trimmed.StartsWith("#"))
                    {
                        continue;
                    }
                    pending = new StringBuilder(trimmed);
                }
                else
                {
                    pending.Append('\n').Append(line);
                }
                if (OpenBraces(pending.ToString()) <= 0)
                {
                    yield return pending.ToString();
                    pending = null;
                }
            }
            if (pending != null)
            {
                yield return pending.ToString();
            }
        }

        private static Rule ParseRule(string statement)
        {
            Rule rule = new Rule();
            string rest;
            if (TakeWord(statement, "at", out rest))
            {
                if (!TakeWord(rest.TrimStart(), "connect", out rest))
                {
                    throw new FormatException("expected `at connect send ...`: " + Shorten(statement));
                }
            }
            else
            {
                if (TakeWord(statement, "once", out rest))
                {
                    rule.Once = true;
                    statement = rest.TrimStart();
                }
                if (!TakeWord(statement, "on", out rest))
                {
                    throw new FormatException("expected `on`, `once on` or `at connect`: " + Shorten(statement));
                }
                rest = rest.TrimStart();
                int space = IndexOfSpace(rest);
                if (space < 0)
                {
                    throw new FormatException("expected `on C2SType send ...`: " + Shorten(statement));
                }
                rule.On = rest.Substring(0, space);
                ProtocolType(rule.On);
                rest = rest.Substring(space + 1);
            }
            rule.Message = ParseSend(rest.TrimStart());
            return rule;
        }

        private static Type ProtocolType(string typeName)
        {
            Type type = typeof(protocol.ProtocolFactory).Assembly.GetType("protocol." + typeName);
            if (type == null || !typeof(TBase).IsAssignableFrom(type) || type.IsAbstract)
            {
                throw new FormatException("no protocol class " + typeName);
            }
            return type;
        }

        private static bool TakeWord(string text, string word, out string rest)
        {
            rest = null;
            if (!text.StartsWith(word, StringComparison.Ordinal))
            {
                return false;
            }
            if (text.Length > word.Length && !char.IsWhiteSpace(text[word.Length]))
            {
                return false;
            }
            rest = text.Substring(word.Length);
            return true;
        }

        private static int IndexOfSpace(string text)
        {
            for (int i = 0; i < text.Length; i++)
            {
                if (char.IsWhiteSpace(text[i]))
                {
                    return i;
                }
            }
            return -1;
        }

        private static int OpenBraces(string text)
        {
            int depth = 0;
            bool inString = false;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (inString)
                {
                    if (c == '\\')
                    {
                        i++;
                    }
                    else if (c == '"')
                    {
                        inString = false;
                    }
                }
                else if (c == '"')
                {
                    inString = true;
                }
                else if (c == '{')
                {
                    depth++;
                }
                else if (c == '}')
                {
                    depth--;
                }
            }
            return depth;
        }

        private static string Shorten(string text)
        {
            text = text.Replace('\n', ' ');
            return text.Length > 120 ? text.Substring(0, 120) + "..." : text;
        }

        private void AcceptLoop()
        {
            while (!stopping)
            {
                TcpClient tcp;
                try
                {
                    tcp = listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                Client client = new Client();
                client.Tcp = tcp;
                client.Stream = tcp.GetStream();
                client.Name = tcp.Client.RemoteEndPoint.ToString();
                lock (lockObj)
                {
                    clients.Add(client);
                }
                Thread thread = new Thread(delegate() { Serve(client); });
                thread.IsBackground = true;
                thread.Start();
            }
        }

        private void Serve(Client client)
        {
            WriteLog("connect " + client.Name);
            foreach (TBase msg in Answers(null))
            {
                SendTo(client, msg);
            }
            try
            {
                while (true)
                {
                    TBase msg;
                    int type;
                    ThriftCodec.DecodeTLV(client.Stream, out msg, out type);
                    WriteLog("recv " + msg);
                    lock (lockObj)
                    {
                        received.Add(msg);
                    }
                    Action<TBase> handler = MessageReceived;
                    if (handler != null)
                    {
                        handler(msg);
                    }
                    foreach (TBase answer in Answers(msg.GetType().Name))
                    {
                        SendTo(client, answer);
                    }
                }
            }
            catch (Exception ex)
            {
                if (!stopping)
                {
                    WriteLog("disconnect " + client.Name + " (" + ex.Message + ")");
                }
            }
            lock (lockObj)
            {
                clients.Remove(client);
            }
            client.Tcp.Close();
        }

        /// <summary>
        /// The script's answers to a message of type name (null: to a connection), marking the
        /// once line taken.
        /// </summary>
        private List<TBase> Answers(string name)
        {
            List<TBase> answers = new List<TBase>();
            lock (lockObj)
            {
                bool onceTaken = false;
                foreach (Rule rule in rules)
                {
                    if (rule.On != name)
                    {
                        continue;
                    }
                    if (rule.Once)
                    {
                        if (rule.Used || onceTaken)
                        {
                            continue;
                        }
                        rule.Used = true;
                        onceTaken = true;
                    }
                    answers.Add(rule.Message);
                }
            }
            return answers;
        }

        private void SendTo(Client client, TBase msg)
        {
            byte[] bytes;
            ThriftCodec.EncodeTLV(msg, out bytes);
            try
            {
                lock (client)
                {
                    client.Stream.Write(bytes, 0, bytes.Length);
                    client.Stream.Flush();
                }
                WriteLog("send " + msg);
            }
            catch (Exception ex)
            {
                WriteLog("send " + msg.GetType().Name + " failed: " + ex.Message);
            }
        }

        private void WriteLog(string line)
        {
            TextWriter log = Log;
            if (log == null)
            {
                return;
            }
            lock (log)
            {
                log.WriteLine(line);
                log.Flush();
            }
        }
    }
}
