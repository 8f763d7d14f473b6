// The stand-in Android device's console: boots the app from this folder and reads one command a
// line from standard input, printing what changed on the screen after each.
using System;

namespace StandIn
{
    static class Program
    {
        static int Main()
        {
            using var session = new Session(AppContext.BaseDirectory);
            Console.WriteLine(session.Start());
            string line;
            while (!session.Ended && (line = Console.ReadLine()) != null)
            {
                if (string.IsNullOrWhiteSpace(line)) continue;
                Console.WriteLine("> " + line);
                Console.WriteLine(session.Run(line));
            }
            return session.CrashedRun ? 1 : 0;
        }
    }
}
