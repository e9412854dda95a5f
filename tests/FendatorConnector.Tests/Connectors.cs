using DeviceConnections;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FendatorConnectorTests
{
    // Makes connectors as the host does: an id, a name, a location, the camera's address and credentials, the other settings off.
    static class Connectors
    {
        public static FendatorConnector.FendatorConnector Create(int port, string password = "123456", string id = "7", string name = "Door camera")
        {
            return new FendatorConnector.FendatorConnector(id, name, "Lobby", "127.0.0.1", port, "", 0, "", "", true, "admin", password,
                false, false, false, false, false, false, 0, false, 0, 0, 0, false, false, 0, false);
        }
    }
}
