// Stand-in for the phone: launches the built app as the device does, draws each screen as text and takes taps from the input.
using System;
using System.Reflection;
using Microsoft.Phone;

namespace Phone
{
    /// <summary>
    /// The console that plays the phone.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Launches the app at args[0]; then each line is the x:Name of a button to tap or "back", and the end of input closes the app.
        /// </summary>
        public static void Main(string[] args)
        {
            Device.Launch(Assembly.LoadFrom(args[0]));
            Console.Write(Device.Screen());
            for (string line = Console.ReadLine(); line != null; line = Console.ReadLine())
            {
                Console.WriteLine();
                if (line == "back")
                {
                    if (!Device.Back())
                    {
                        return;
                    }
                }
                else if (!Device.Tap(line))
                {
                    Console.WriteLine("No button " + line + " on this page.");
                    continue;
                }
                Console.Write(Device.Screen());
            }
            Device.Close();
        }
    }
}
