// Stand-in for the Heyzap SDK's check-in call; the Heyzap service is not reached from here.
// Each check-in is kept, in order, where the host (the example, the tests) can read it, and a
// line is printed for it.
using System;
using System.Collections.Generic;

public static class HeyzapLib
{
    public static readonly List<string> checkins = new List<string>();

    public static void checkin()
    {
        checkin("");
    }

    public static void checkin(string message)
    {
        checkins.Add(message);
        Console.WriteLine("Heyzap check-in: \"" + message + "\"");
    }
}
