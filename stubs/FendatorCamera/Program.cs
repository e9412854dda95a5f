// Stand-in for a Fendator IP camera: dotnet run --project stubs/FendatorCamera -- PORT USER PASSWORD CHANNELS
// Each line typed on standard input, in or out, is one person entering or leaving.
namespace FendatorCamera
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 4)
            {
                Console.Error.WriteLine("usage: FendatorCamera PORT USER PASSWORD CHANNELS");
                return 2;
            }
            using var camera = new Camera(int.Parse(args[0]), args[1], args[2], int.Parse(args[3]));
            camera.Start();
            Console.WriteLine($"{Camera.Name} listening on 127.0.0.1:{args[0]}; type in or out for each person crossing the line");
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                line = line.Trim();
                if (line != "in" && line != "out")
                    continue;
                var (peopleIn, peopleOut) = camera.Cross(line == "in");
                Console.WriteLine($"people in {peopleIn}, out {peopleOut}");
            }
            return 0;
        }
    }
}
