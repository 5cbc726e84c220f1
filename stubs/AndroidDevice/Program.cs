// Stand-in for the Android device (no Android runs here): the console front of Phone. It launches
// the app, prints the first screen, then reads one gesture a line from standard input and prints the
// screen after each, followed by an empty line: tap <view-id>, row <list-view-id> <n>, tab <n>, menu <item-id>, drawer,
// nav <item-id>, back, ok, offline, online, quit.
using System;

namespace AndroidDevice
{
    /// <summary>The device's console.</summary>
    public static class Program
    {
        public static int Main()
        {
            Phone.OwnsProcess = true;
            Console.WriteLine("--- launch");
            Console.WriteLine(Phone.Launch() + "\n");
            string gesture;
            while (Android.StandIn.Device.Crash == null && (gesture = Console.ReadLine()) != null && gesture.Trim() != "quit")
            {
                if (gesture.Trim().Length == 0)
                    continue;
                Console.WriteLine("--- " + gesture.Trim());
                Console.WriteLine(Phone.Do(gesture) + "\n");
            }
            return Android.StandIn.Device.Crash == null ? 0 : 1;
        }
    }
}
