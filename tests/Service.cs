/*
 * Runs the web-service dll as a child dotnet process and gathers each line it prints into a list
 * that the output-reading thread shares under a lock. The constructor returns only once the
 * service prints its startup line, and Count marks a position from which Printed can later wait
 * for, and return, just the lines printed after it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

namespace Tests
{
    /// <summary>Runs the web-service stand-in (its built dll) on localhost:5080 for the tests and keeps
    /// what it prints.</summary>
    public sealed class Service : IDisposable
    {
        readonly Process process;
        readonly List<string> lines = new List<string>();

        public Service()
        {
            var output = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/'));
            // From a test output folder such as tests/bin/Debug/net10.0, four Parent steps reach
            // the folder above tests, and the second-to-last folder name gives Debug, so the path
            // is stubs/WSTruck/bin/Debug/net10.0/WSTruck.dll.
            string dll = Path.Combine(output.Parent.Parent.Parent.Parent.FullName, "stubs", "WSTruck", "bin", output.Parent.Name, "net10.0", "WSTruck.dll");
            process = Process.Start(new ProcessStartInfo("dotnet", "\"" + dll + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            process.OutputDataReceived += (sender, e) => { lock (lines) lines.Add(e.Data ?? ""); };
            process.BeginOutputReadLine();
            Printed(0, "Application started");
        }

        public int Count
        {
            get { lock (lines) return lines.Count; }
        }

        /// <summary>The lines printed from index <paramref name="from"/> on, once one of them holds <paramref name="last"/>.</summary>
        public List<string> Printed(int from, string last)
        {
            // Checks every 50 ms for up to 30 seconds, then throws.
            for (var clock = Stopwatch.StartNew(); clock.Elapsed < TimeSpan.FromSeconds(30); Thread.Sleep(50))
                lock (lines)
                    if (lines.Skip(from).Any(l => l.Contains(last)))
                        return lines.Skip(from).ToList();
            throw new TimeoutException("The service printed no line with " + last);
        }

        public void Dispose() => process.Kill();
    }
}
