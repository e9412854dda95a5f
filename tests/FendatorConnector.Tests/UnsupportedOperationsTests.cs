/*
 * Checks that an unsupported operation returns its failure value and raises ErrorConnectingDevice
 * with the device fields and the error name.
 */
using DeviceConnections;

namespace FendatorConnectorTests
{
    public class UnsupportedOperationsTests
    {
        [Fact]
        public void UnsupportedOperationReturnsItsFailureValueAndTellsTheHost()
        {
            // No camera listens here and the connector never logs in; GetDeviceInfo fails without
            // any network call being needed.
            var connector = Connectors.Create(6036);
            var errors = new List<DeviceConnErrorEventArgs>();
            connector.ErrorConnectingDevice += (sender, e) => errors.Add(e);

            Assert.Equal(-1, connector.GetDeviceInfo(1));

            var error = Assert.Single(errors);
            Assert.Equal(("7", "Door camera", "127.0.0.1"), (error.IdDevice, error.Name, error.Ip));
            // The error text is the enum name, as GetStringFromLastError gives it.
            Assert.Equal(nameof(DeviceConnection.LastError.NotSupported), error.Error);
        }
    }
}
