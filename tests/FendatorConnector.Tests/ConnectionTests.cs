using DevSdkByCS;
using static FendatorConnectorTests.Connectors;

namespace FendatorConnectorTests
{
    public class ConnectionTests
    {
        [Fact]
        public void ConnectsWithTheRightCredentials()
        {
            using var camera = StartCamera();
            var connector = Create(camera.Port);
            try
            {
                Assert.True(connector.ConnectEthernet());
                Assert.True(connector.Connected);
            }
            finally { connector.Disconnect(); }
        }

        [Fact]
        public void FailedLoginsReturnFalseAndLogTheSdkError()
        {
            using var camera = StartCamera();
            var wrongPassword = Create(camera.Port, password: "wrong");
            // FreePort stops its listener before returning, so nothing listens on this port and
            // the login fails with a connect error instead of a password error.
            var nothingListening = Create(FreePort());
            var log = new StringWriter();
            TextWriter console = Console.Out;
            // Console is shared by the whole process, so it is restored in the finally block; the
            // assembly turns off parallel tests, so no other test writes into this log meanwhile.
            Console.SetOut(log);
            try
            {
                Assert.False(wrongPassword.ConnectEthernet());
                Assert.False(nothingListening.ConnectEthernet());
            }
            finally { Console.SetOut(console); }

            Assert.False(wrongPassword.Connected);
            Assert.False(nothingListening.Connected);
            // The camera answers a wrong password with ERR 1, and the test expects the connector
            // to log that as the SDK's password error number, cast from the enum, followed by a
            // newline.
            Assert.Contains($"Login failed. SDK error: {(int)NET_SDK_ERROR.NET_SDK_PASSWORD_ERROR}\n", log.ToString());
            Assert.Contains($"Login failed. SDK error: {(int)NET_SDK_ERROR.NET_SDK_NETWORK_FAIL_CONNECT}\n", log.ToString());
        }

        [Fact]
        public void DisconnectEndsTheSessionAndConnectingAgainWorks()
        {
            using var camera = StartCamera();
            var connector = Create(camera.Port);
            var counts = Counts(connector);
            try
            {
                Assert.True(connector.ConnectEthernet());
                Assert.True(connector.Disconnect());
                Assert.False(connector.Connected);
                // The camera drops a subscriber only after that connection closes on its side, so
                // the test polls until the count falls to zero.
                Assert.True(WaitUntil(() => camera.Subscribers == 0));

                Assert.True(connector.ConnectEthernet());
                // A crossing after logging in again must reach the same CountPeople handler, which
                // shows the new session subscribed again.
                camera.Cross(true);
                Assert.True(WaitUntil(() => counts.Count == 1));
            }
            finally { connector.Disconnect(); }
        }

        [Fact]
        public void AnotherConnectorsFailedLoginOrDisconnectLeavesTheSessionWorking()
        {
            using var camera = StartCamera();
            var connector = Create(camera.Port);
            var counts = Counts(connector);
            // This second connector has a different device id but the same camera, and no handler
            // is attached to its events.
            var other = Create(camera.Port, id: "8");
            try
            {
                Assert.True(connector.ConnectEthernet());
                // A throwaway connector with a wrong password; its refusal must not end the first
                // connector's session.
                Assert.False(Create(camera.Port, password: "wrong").ConnectEthernet());
                camera.Cross(true);
                Assert.True(WaitUntil(() => counts.Count == 1));

                Assert.True(other.ConnectEthernet());
                Assert.True(other.Disconnect());
                // After the other connector disconnects, a second crossing still gives the first
                // connector its second event.
                camera.Cross(true);
                Assert.True(WaitUntil(() => counts.Count == 2));
            }
            finally
            {
                other.Disconnect();
                connector.Disconnect();
            }
        }
    }
}
