// Stand-in for a Fendator IP camera (a device, not to be had): it checks logins, counts the people
// crossing its line and streams small frames, for the SDK stand-in (stubs/DVR_NET_SDK) on 127.0.0.1.
// Each connection carries one request line, then what that request asks for:
//   LOGIN user password              -> OK name; the session lasts until the connection closes
//   SUBSCRIBE user password command  -> OK address; then COUNT in out after each crossing (command 23 only)
//   LIVE user password channel       -> OK; then FRAME length and that many bytes every 100 ms, until it closes
// A refusal is ERR and the SDK's error number: 1 wrong user or password, 4 no such channel, 26 not supported.
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace FendatorCamera
{
    public sealed class Camera : IDisposable
    {
        public const string Name = "Fendator IPC";
        private const int PasslineCountCommand = 23;

        private readonly TcpListener _listener;
        private readonly string _user;
        private readonly string _password;
        private readonly int _channels;
        private readonly List<TcpClient> _clients = new List<TcpClient>();
        private readonly List<StreamWriter> _subscribers = new List<StreamWriter>();
        private int _peopleIn;
        private int _peopleOut;
        private int _subscriptionCount;
        private long _framesSent;

        public Camera(int port, string user, string password, int channels)
        {
            _listener = new TcpListener(IPAddress.Loopback, port);
            Port = port;
            _user = user;
            _password = password;
            _channels = channels;
        }

        public int Port { get; }

        public int Subscribers { get { lock (_subscribers) return _subscribers.Count; } }

        public long FramesSent => Interlocked.Read(ref _framesSent);

        public void Start()
        {
            _listener.Start();
            _ = AcceptAsync();
        }

        // One person crossing the line; pushes the totals to every subscribed session.
        public (int In, int Out) Cross(bool entering)
        {
            lock (_subscribers)
            {
                if (entering) _peopleIn++; else _peopleOut++;
                foreach (StreamWriter subscriber in _subscribers)
                {
                    try { subscriber.WriteLine($"COUNT {_peopleIn} {_peopleOut}"); } catch (IOException) { }
                }
                return (_peopleIn, _peopleOut);
            }
        }

        public void Dispose()
        {
            _listener.Stop();
            lock (_clients) _clients.ForEach(client => client.Dispose());
        }

        private async Task AcceptAsync()
        {
            while (true)
            {
                TcpClient client;
                try { client = await _listener.AcceptTcpClientAsync(); }
                catch (Exception) { return; }
                lock (_clients) _clients.Add(client);
                _ = Task.Run(() => Serve(client));
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            {
                NetworkStream stream = client.GetStream();
                var reader = new StreamReader(stream, Encoding.ASCII);
                var writer = new StreamWriter(stream, Encoding.ASCII) { AutoFlush = true, NewLine = "\n" };
                try
                {
                    string[] request = (reader.ReadLine() ?? "").Split(' ');
                    string refusal = Refusal(request);
                    Console.WriteLine($"{request[0]}: {(refusal == null ? "accepted" : "refused, error " + refusal)}");
                    if (refusal != null)
                        writer.WriteLine("ERR " + refusal);
                    else if (request[0] == "LOGIN")
                    {
                        writer.WriteLine("OK " + Name);
                        reader.ReadToEnd();
                    }
                    else if (request[0] == "SUBSCRIBE")
                        Subscribe(reader, writer);
                    else
                        StreamFrames(int.Parse(request[3]), reader, writer);
                }
                catch (Exception e) when (e is IOException || e is ObjectDisposedException) { }
                lock (_clients) _clients.Remove(client);
            }
        }

        private string Refusal(string[] request)
        {
            if (request.Length < 3 || request[1] != _user || request[2] != _password) return "1";
            if (request[0] == "LOGIN") return null;
            if (request.Length != 4 || !int.TryParse(request[3], out int value)) return "26";
            if (request[0] == "SUBSCRIBE") return value == PasslineCountCommand ? null : "26";
            if (request[0] == "LIVE") return value >= 1 && value <= _channels ? null : "4";
            return "26";
        }

        private void Subscribe(StreamReader reader, StreamWriter writer)
        {
            string address = $"127.0.0.1:{Port}/subscription/{Interlocked.Increment(ref _subscriptionCount)}";
            lock (_subscribers)
            {
                writer.WriteLine("OK " + address);
                _subscribers.Add(writer);
            }
            try { reader.ReadToEnd(); }
            finally
            {
                lock (_subscribers) _subscribers.Remove(writer);
                Console.WriteLine($"SUBSCRIBE: {address} ended");
            }
        }

        private void StreamFrames(int channel, StreamReader reader, StreamWriter writer)
        {
            writer.WriteLine("OK");
            Task<string> closing = reader.ReadLineAsync();
            for (int index = 0; !closing.Wait(100); index++)
            {
                byte[] frame = Encoding.ASCII.GetBytes($"channel {channel} frame {index}");
                writer.Write($"FRAME {frame.Length}\n");
                writer.BaseStream.Write(frame);
                Interlocked.Increment(ref _framesSent);
            }
            Console.WriteLine($"LIVE: channel {channel} ended");
        }
    }
}
