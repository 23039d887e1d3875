/*
 * Tries to start Chrome, Firefox and Edge, then reports in colour whether a process of each is
 * running. Any launch that fails is ignored, so the only evidence used is which processes exist
 * afterwards.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;

namespace PelbeRo
{
    class Program
    {
        static void Main(string[] args)
        {
            Console.Title = "Torranor Chrome/Broswer Block Cheaker";
            Console.WriteLine();
            Console.WriteLine("Hello {0}", Environment.UserName);
            Console.WriteLine("Checking if anything is blocked Please Wait 10 to 15 sec...");
            // This is the only pause, and it comes before the launches, so the process checks
            // below run as soon as the Start calls return.
            Thread.Sleep(3060);
            // Process.Start throws Win32Exception when the executable cannot be found or started;
            // it is swallowed here, so a missing browser shows up only as an empty process list
            // below. Other exception types are not caught.
            try { Process.Start("Chrome.exe"); } catch (Win32Exception) { }
            try { Process.Start("Firefox.exe"); } catch (Win32Exception) { }
            try { Process.Start("msedge.exe"); } catch (Win32Exception) { }
            Console.Clear();
            Console.WriteLine();

            // Checking Chrome
            Process[] chromeProcesses = Process.GetProcessesByName("chrome");
            // GetProcessesByName matches the name without ".exe". Zero matches gives the red
            // message, and any count of one or more gives green. A copy that was already open
            // before this program ran also counts.
            if (chromeProcesses.Length == 0)
            {
                Console.ForegroundColor = ConsoleColor.Red;
                Console.WriteLine();
                Console.WriteLine("[+] Chrome Not Installed or Blocked");
            }
            else
            {
                Console.ForegroundColor = ConsoleColor.Green;
                Console.WriteLine();
                Console.WriteLine("[+] Chrome Is Installed and Working");
            }

            // Checking Firefox
            Process[] ffProcesses = Process.GetProcessesByName("firefox");
            if (ffProcesses.Length == 0)
            {
                Console.ForegroundColor = ConsoleColor.Red;
                Console.WriteLine();
                Console.WriteLine("[+] FireFox Not Installed or Blocked");
            }
            else
            {
                Console.ForegroundColor = ConsoleColor.Green;
                Console.WriteLine();
                Console.WriteLine("[+] FireFox Is Installed and Working");
            }

            // Checking Edge
            Process[] edgeProcesses = Process.GetProcessesByName("msedge");
            if (edgeProcesses.Length == 0)
            {
                Console.ForegroundColor = ConsoleColor.Red;
                Console.WriteLine();
                Console.WriteLine("[+] Microsoft Edge Not Installed or Blocked");
            }
            else
            {
                Console.ForegroundColor = ConsoleColor.Green;
                Console.WriteLine();
                Console.WriteLine("[+] Microsoft Edge Is Installed and Working");
            }

            Console.WriteLine();
            Console.WriteLine();
            Console.ForegroundColor = ConsoleColor.Yellow;
            Console.WriteLine("Program made by Torranor");
            // Waits for Enter so the results stay visible. ResetColor runs only after that, so the
            // console stays yellow until Enter is pressed.
            Console.ReadLine();
            Console.ResetColor();
        }
    }
}
