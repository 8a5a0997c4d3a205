// The start: plays the Unity player's part for the game on the console.
//   dotnet run --project start [-- [--data DIR] [--seed N] [--build TYPE] [--race-interval MIN] [online]]
// Commands, one a line: tap NAME, back, wait SECONDS, quit. After each, every active screen is
// printed with its texts and the items that can be tapped.
using System;
using System.Globalization;
using System.IO;
using UnityStandIn;

namespace GameStart
{
    public static class Program
    {
        public static int Main(string[] pArgs)
        {
            // Unless --data is given, the data folder is .horse-race in the user's home folder.
            string lData = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".horse-race");
            // Without --seed each run gets a different seed.
            int lSeed = Environment.TickCount;
            bool lOnline = false;
            eEXTERNAL_Build_Type lBuild = eEXTERNAL_Build_Type.Free;
            // An option that takes a value reads the next argument by advancing i, and any unknown
            // argument prints the usage and exits with code 2.
            for (int i = 0; i < pArgs.Length; i++)
            {
                switch (pArgs[i])
                {
                    case "--data": lData = pArgs[++i]; break;
                    case "--seed": lSeed = int.Parse(pArgs[++i]); break;
                    case "--build": lBuild = Enum.Parse<eEXTERNAL_Build_Type>(pArgs[++i]); break;
                    case "--race-interval": GameScenes.RaceInterval = int.Parse(pArgs[++i]); break;
                    case "online": lOnline = true; break;
                    default:
                        Console.Error.WriteLine("usage: start [--data DIR] [--seed N] [--build TYPE] [--race-interval MIN] [online]");
                        return 2;
                }
            }
            // CreateDirectory makes the data folder if it is missing; the log is overwritten on
            // each run and flushed after every write.
            Player.Log = new StreamWriter(Path.Combine(Directory.CreateDirectory(lData).FullName, "player.log"), false) { AutoFlush = true };
            Host.Start(lData, lSeed, lOnline, lBuild);
            Show();
            string lLine;
            while (!Player.QuitRequested && (lLine = Console.ReadLine()) != null)
            {
                // Splitting into at most two parts keeps names with spaces whole: "tap Race
                // Disable" gives "tap" and "Race Disable".
                string[] lCommand = lLine.Trim().Split(' ', 2);
                switch (lCommand[0])
                {
                    case "tap":
                        if (lCommand.Length < 2 || !Host.Tap(lCommand[1]))
                            Console.WriteLine("nothing to tap named " + (lCommand.Length < 2 ? "" : lCommand[1]));
                        break;
                    case "back":
                        Host.Back();
                        break;
                    case "wait":
                        // The invariant culture makes "0.5" parse the same under any system
                        // locale.
                        Host.Wait(float.Parse(lCommand[1], CultureInfo.InvariantCulture));
                        break;
                    case "quit":
                        Player.QuitRequested = true;
                        break;
                    // Blank lines and unknown commands go to the next line without printing the
                    // screens again; every other command reaches Show.
                    case "":
                        continue;
                    default:
                        Console.WriteLine("commands: tap NAME, back, wait SECONDS, quit");
                        continue;
                }
                Show();
            }
            Player.Quit();
            return 0;
        }

        private static void Show()
        {
            foreach (string lError in Host.NewErrors())
                Console.WriteLine("error: " + lError.Split('\n')[0]);
            Console.WriteLine("--- time " + UnityEngine.Time.time.ToString("F1"));
            Console.Write(Host.Screens());
        }
    }
}
