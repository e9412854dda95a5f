// Does the host's part for one camera: dotnet run --project example -- IP PORT USER PASSWORD
if (args.Length != 4)
{
    Console.Error.WriteLine("usage: dotnet run --project example -- IP PORT USER PASSWORD");
    return 2;
}

// int.Parse throws on a non-numeric PORT, so the process ends there rather than returning an exit
// code.
var connector = new FendatorConnector.FendatorConnector("1", "Fendator camera", "Entrance", args[0], int.Parse(args[1]), "", 0, "", "", true, args[2], args[3],
    false, false, false, false, false, false, 0, false, 0, 0, 0, false, false, 0, false);
// Handlers are attached before ConnectEthernet so that events raised while connecting are also
// printed.
connector.ErrorConnectingDevice += (sender, e) => Console.WriteLine($"ErrorConnectingDevice: {e.Name} ({e.Ip}): {e.Error}");
connector.CountPeople += (sender, e) => Console.WriteLine($"CountPeople: {e.Name} ({e.Ip}): in {e.PeopleIn}, out {e.PeopleOut}");

bool connected = connector.ConnectEthernet();
Console.WriteLine($"ConnectEthernet: {connected}");
if (!connected)
    return 1;

// The handle from this first call is kept for the second LiveFeedPlay call below.
int handle = connector.LiveFeedPlay(1, 0);
Console.WriteLine($"LiveFeedPlay(1, 0): handle {handle}");
Console.WriteLine("Press Enter to stop.");
Console.ReadLine();
// The second call, which passes the handle back, is skipped when the first call returned zero or
// less.
if (handle > 0)
    Console.WriteLine($"LiveFeedPlay(1, {handle}): {connector.LiveFeedPlay(1, handle)}");
// Real-time reads are stopped before Disconnect is called.
Console.WriteLine($"StopRealTimeReads: {connector.StopRealTimeReads()}");
Console.WriteLine($"Disconnect: {connector.Disconnect()}");
return 0;
