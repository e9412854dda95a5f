/*
 * Checks that crossings counted by the camera reach the host through the connector's CountPeople
 * event. Each test connects, makes crossings with Camera.Cross and polls the queue that Counts
 * fills. The assertions check the running totals carried by each event and the device fields that
 * the connector sets.
 */
using static FendatorConnectorTests.Connectors;

namespace FendatorConnectorTests
{
    public class CountPeopleTests
    {
        [Fact]
        public void CrossingsReachTheHostAsCountPeople()
        {
            using var camera = StartCamera();
            var connector = Create(camera.Port);
            var counts = Counts(connector);
            try
            {
                Assert.True(connector.ConnectEthernet());
                camera.Cross(true);
                camera.Cross(true);
                camera.Cross(false);

                // Each crossing sends the running totals: in, in, out gives (1,0), (2,0), (2,1),
                // so three events arrive and the last holds 2 in and 1 out.
                Assert.True(WaitUntil(() => counts.Count == 3));
                var last = counts.Last();
                Assert.Equal((2, 1), (last.PeopleIn, last.PeopleOut));
                // The id, name and address come from the values given to Create, not from the
                // camera.
                Assert.Equal(("7", "Door camera", "127.0.0.1"), (last.IdDevice, last.Name, last.Ip));
            }
            finally { connector.Disconnect(); }
        }

        /// <summary>
        /// Each camera keeps its own totals, so each queue must hold exactly one event, carrying
        /// its own connector's id.
        /// </summary>
        [Fact]
        public void EachConnectorReceivesOnlyItsOwnCamerasCounts()
        {
            using var firstCamera = StartCamera();
            using var secondCamera = StartCamera();
            var first = Create(firstCamera.Port, id: "1", name: "First");
            var second = Create(secondCamera.Port, id: "2", name: "Second");
            var firstCounts = Counts(first);
            var secondCounts = Counts(second);
            try
            {
                Assert.True(first.ConnectEthernet());
                Assert.True(second.ConnectEthernet());
                firstCamera.Cross(true);
                Assert.True(WaitUntil(() => firstCounts.Count == 1));
                secondCamera.Cross(false);
                Assert.True(WaitUntil(() => secondCounts.Count == 1));

                var firstCount = Assert.Single(firstCounts);
                Assert.Equal(("1", 1, 0), (firstCount.IdDevice, firstCount.PeopleIn, firstCount.PeopleOut));
                var secondCount = Assert.Single(secondCounts);
                Assert.Equal(("2", 0, 1), (secondCount.IdDevice, secondCount.PeopleIn, secondCount.PeopleOut));
            }
            finally
            {
                first.Disconnect();
                second.Disconnect();
            }
        }

        [Fact]
        public void NoCountsArriveAfterStopRealTimeReads()
        {
            using var camera = StartCamera();
            var connector = Create(camera.Port);
            var counts = Counts(connector);
            try
            {
                Assert.True(connector.ConnectEthernet());
                // Stopping must close the subscription; the test waits for the camera to drop it
                // before crossing, so that crossing reaches no one.
                Assert.True(connector.StopRealTimeReads());
                Assert.True(WaitUntil(() => camera.Subscribers == 0));
                camera.Cross(true);

                Assert.True(connector.StartRealTimeReads());
                camera.Cross(true);
                Assert.True(WaitUntil(() => !counts.IsEmpty));
                // The camera kept counting while no one listened, so the single event after
                // restarting carries 2 in, not 1.
                Assert.Equal(2, Assert.Single(counts).PeopleIn);
            }
            finally { connector.Disconnect(); }
        }
    }
}
