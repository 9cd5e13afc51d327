/*
 * Console front end for ModuleHost: takes the unit settings from the arguments, prints outputs and
 * trace lines, starts the module, then turns each typed line into one input call until quit or end
 * of input.
 */
using System;

namespace Example
{
    /// <summary>
    /// dotnet run --project example -- &lt;deviceType&gt; &lt;unitAddress&gt; &lt;unitPort&gt; [&lt;brightnessType&gt;]
    /// Starts the module as the processor does, then reads typed lines: push NAME [k],
    /// release NAME [k], analog NAME [k] VALUE, serial NAME TEXT, quit.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Exit code 2 marks missing arguments; the brightness type is optional and defaults to
            // 0.
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: Example <deviceType> <unitAddress> <unitPort> [<brightnessType>]");
                return 2;
            }
            ModuleHost host = new ModuleHost(ushort.Parse(args[0]), args[1], ushort.Parse(args[2]), args.Length > 3 ? ushort.Parse(args[3]) : (ushort)0);
            host.OutputChanged += Console.WriteLine;
            host.TraceWritten += line => Console.WriteLine("trace: " + line);
            host.Start();

            string line;
            while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
            {
                // Words are split on single spaces, so two spaces in a row give an empty word.
                string[] word = line.Trim().Split(' ');
                try
                {
                    int k = word.Length > 2 && word[0] != "serial" ? int.Parse(word[2]) : 0;
                    switch (word[0])
                    {
                        case "":
                            break;
                        case "push":
                            host.Push(word[1], k);
                            break;
                        case "release":
                            host.Release(word[1], k);
                            break;
                        case "analog":
                            // With four words, as analog LEVEL 2 500, k is 2; with three, as
                            // analog LEVEL 500, k is set aside and the single input LEVEL gets
                            // 500.
                            host.Analog(word[1], word.Length > 3 ? k : 0, ushort.Parse(word[word.Length - 1]));
                            break;
                        case "serial":
                            // Rejoins the words after the name: serial NAME hello world sends
                            // hello world, and serial NAME alone sends empty text.
                            host.Serial(word[1], string.Join(" ", word, 2, word.Length - 2));
                            break;
                        default:
                            throw new ArgumentException("push NAME [k], release NAME [k], analog NAME [k] VALUE, serial NAME TEXT, quit");
                    }
                }
                catch (Exception e)
                {
                    // Parse errors, a missing word, an unknown signal and any exception from a
                    // handler run on this thread are printed, and the loop goes on.
                    Console.WriteLine("error: " + e.Message);
                }
            }
            return 0;
        }
    }
}
