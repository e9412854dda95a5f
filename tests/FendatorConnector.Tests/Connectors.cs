using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using DeviceConnections;
using FendatorCamera;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FendatorConnectorTests
{
    static class Connectors
    {
        // Makes a connector as the host does: an id, a name, a location, the camera's address and credentials, the other settings off.
        public static FendatorConnector.FendatorConnector Create(int port, string password = "123456", string id = "7", string name = "Door camera")
        {
            // The default password "123456" matches the one StartCamera gives its camera, so a
            // connector made with the defaults logs in, and password: "wrong" gets ERR 1.
            return new FendatorConnector.FendatorConnector(id, name, "Lobby", "127.0.0.1", port, "", 0, "", "", true, "admin", password,
                false, false, false, false, false, false, 0, false, 0, 0, 0, false, false, 0, false);
        }

        public static int FreePort()
        {
            // Port 0 lets the system choose an unused port; the listener is stopped at once so the
            // camera can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public static Camera StartCamera()
        {
            // One channel only, so a live feed on channel 2 is refused with error 4.
            var camera = new Camera(FreePort(), "admin", "123456", 1);
            camera.Start();
            return camera;
        }

        public static ConcurrentQueue<CountPeopleReceived> Counts(DeviceConnection connector)
        {
            // A ConcurrentQueue lets the handler add events on another thread while the test polls
            // Count from its own.
            var counts = new ConcurrentQueue<CountPeopleReceived>();
            connector.CountPeople += (sender, e) => counts.Enqueue(e);
            return counts;
        }

        // Polls the condition for at most ten seconds.
        public static bool WaitUntil(Func<bool> condition)
        {
            DateTime deadline = DateTime.UtcNow.AddSeconds(10);
            while (!condition())
            {
                // The condition is checked before the deadline, so a condition already true
                // returns at once; a false result after ten seconds returns false, and the
                // caller's Assert.True then fails.
                if (DateTime.UtcNow > deadline) return false;
                Thread.Sleep(20);
            }
            return true;
        }
    }
}
