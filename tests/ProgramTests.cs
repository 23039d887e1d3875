/*
 * Runs the PelbeRo entry point in-process with a controlled PATH of stub executables and checks
 * the browser status lines it prints. It swaps PATH and the console streams and starts a stub Edge
 * process. In finally it restores PATH, kills the processes it created and deletes its folder,
 * then asserts.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

namespace PelbeRo.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void ReportsEachBrowserByItsRunningProcess()
        {
            string stubs = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../stubs"));
            // Only Chrome's launcher can be started; Edge is already open and Firefox is absent.
            string path = Directory.CreateTempSubdirectory().FullName;
            foreach (string name in new[] { "Chrome.exe", "chrome" })
            {
                File.CreateSymbolicLink(Path.Combine(path, name), Path.Combine(stubs, name));
            }
            string oldPath = Environment.GetEnvironmentVariable("PATH");
            // Snapshot the existing chrome process IDs so cleanup kills only those started during
            // the run.
            int[] oldChromes = Process.GetProcessesByName("chrome").Select(p => p.Id).ToArray();
            Process edge = Process.Start(Path.Combine(stubs, "msedge"));
            var output = new StringWriter();
            try
            {
                // The temp folder comes first, so its links are found before anything in the
                // system directories.
                Environment.SetEnvironmentVariable("PATH", path + ":/usr/bin:/bin");
                // Empty input makes console line reads hit end of input at once instead of
                // blocking.
                Console.SetIn(new StringReader(""));
                Console.SetOut(output);
                // The empty string array is wrapped in object[] so it binds as the entry point's
                // single args parameter.
                Assembly.Load("PelbeRo").EntryPoint.Invoke(null, new object[] { new string[0] });
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", oldPath);
                edge.Kill();
                foreach (Process chrome in Process.GetProcessesByName("chrome"))
                {
                    if (!oldChromes.Contains(chrome.Id))
                    {
                        chrome.Kill();
                    }
                }
                Directory.Delete(path, true);
            }
            Assert.Contains("[+] Chrome Is Installed and Working", output.ToString());
            Assert.Contains("[+] FireFox Not Installed or Blocked", output.ToString());
            Assert.Contains("[+] Microsoft Edge Is Installed and Working", output.ToString());
            Assert.NotEqual(ConsoleColor.Yellow, Console.ForegroundColor);
        }
    }
}
