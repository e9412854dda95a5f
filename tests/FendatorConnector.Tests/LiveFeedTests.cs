/*
 * Checks the connector's live feed against the camera's LIVE request on a one-channel camera.
 * LiveFeedPlay takes a channel and a handle: with handle 0 it starts a feed and returns a positive
 * handle, and with that handle it stops and returns 0.
 */
using static FendatorConnectorTests.Connectors;

namespace FendatorConnectorTests
{
    public class LiveFeedTests
    {
        [Fact]
        public void LiveFeedStartsWithAHandleAndStopsWithIt()
        {
            using var camera = StartCamera();
            var connector = Create(camera.Port);
            try
            {
                Assert.True(connector.ConnectEthernet());
                int handle = connector.LiveFeedPlay(1, 0);
                Assert.True(handle > 0);
                // The camera sends a frame every 100 ms, so three frames show the feed runs for
                // about 300 ms.
                Assert.True(WaitUntil(() => camera.FramesSent >= 3));
                Assert.Equal(0, connector.LiveFeedPlay(1, handle));
            }
            finally { connector.Disconnect(); }
        }

        [Fact]
        public void LiveFeedReturnsZeroWhenNotConnectedOrTheChannelIsMissing()
        {
            using var camera = StartCamera();
            var connector = Create(camera.Port);
            try
            {
                Assert.Equal(0, connector.LiveFeedPlay(1, 0));
                Assert.True(connector.ConnectEthernet());
                // Channel 2 of this one-channel camera is refused with error 4, and the connector
                // returns 0.
                Assert.Equal(0, connector.LiveFeedPlay(2, 0));
            }
            finally { connector.Disconnect(); }
        }
    }
}
