// Stand-in for the hardware unit: runs UnitStandIn.Unit on the loopback.
// dotnet run --project stubs/Unit -- <deviceType 0..3> <port> [<brightnessType 0|1>]
// Typed lines do what a person does at the unit: "press <n>", "release <n>".
using System;
using System.Threading;

namespace UnitStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: Unit <deviceType 0..3> <port> [<brightnessType 0|1>]");
                return 2;
            }
            Unit unit = new Unit(int.Parse(args[0]), int.Parse(args[1]), args.Length > 2 ? int.Parse(args[2]) : 0);
            unit.Log += Console.WriteLine;
            unit.Start();
            Console.WriteLine("unit {0} listening on 127.0.0.1:{1}", args[0], unit.Port);

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] word = line.Trim().Split(' ');
                int button;
                if (word.Length == 2 && int.TryParse(word[1], out button) && button > 0 && word[0] == "press")
                    unit.Press(button);
                else if (word.Length == 2 && int.TryParse(word[1], out button) && button > 0 && word[0] == "release")
                    unit.Release(button);
                else if (line.Trim().Length > 0)
                    Console.WriteLine("unknown: {0} (press <n>, release <n>)", line.Trim());
            }
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
