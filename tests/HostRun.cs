/*
 * Runs host.dll under dotnet as a child process with stdin, stdout and stderr redirected. Send
 * writes commands and reads stdout until a sentinel line, and Stop sends quit and collects stderr
 * into Log. Start must come before Send. Run is Start, one Send and Stop. Each instance has its
 * own prefs path, passed as LUDO_PREFS, so tests can seed and inspect it without sharing state.
 * Dispose stops a host that is still running and deletes that file.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading.Tasks;

namespace LudoTests
{
    // Runs host/ as a user would: commands on its standard input, the show output back from its standard output.
    public sealed class HostRun : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits without dashes. The file may be written before Start,
        /// as MenuTests does, and is deleted in Dispose.
        /// </summary>
        public readonly string m_prefs = Path.Combine(Path.GetTempPath(), "ludo-prefs-" + Guid.NewGuid().ToString("N") + ".json");
        private Process m_process;
        /// <summary>
        /// Stderr is read in the background from Start onward, so the host is not held up by a full
        /// error pipe while stdout is read. Stop takes the result.
        /// </summary>
        private Task<string> m_err;

        public string Run(string commands, string server = null, string fbUser = null, string fbFriends = null)
        {
            Start(server, fbUser, fbFriends);
            string output = Send(commands);
            Stop();
            return output;
        }

        // Starts the host and leaves it running for Send.
        public void Start(string server = null, string fbUser = null, string fbFriends = null)
        {
            string dir = AppContext.BaseDirectory;
            var psi = new ProcessStartInfo("dotnet")
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                WorkingDirectory = dir,
            };
            psi.ArgumentList.Add(Path.Combine(dir, "host.dll"));
            // With no server the host gets --unpaced, and LUDO_SERVER points at port 1 on the
            // loopback address.
            if (server == null)
            {
                psi.ArgumentList.Add("--unpaced");
            }
            psi.Environment["LUDO_PREFS"] = m_prefs;
            psi.Environment["LUDO_SERVER"] = server ?? "127.0.0.1:1";
            // Removed so that a LUDO_FB_USER in the test's own environment cannot reach the host.
            psi.Environment.Remove("LUDO_FB_USER");
            if (fbUser != null)
            {
                psi.Environment["LUDO_FB_USER"] = fbUser;
            }
            if (fbFriends != null)
            {
                psi.Environment["LUDO_FB_FRIENDS"] = fbFriends;
            }
            m_process = Process.Start(psi);
            m_err = m_process.StandardError.ReadToEndAsync();
        }

        // Sends commands (separated by ";") and returns what they printed, once the host has run them all.
        public string Send(string commands)
        {
            // Each ";" becomes a line, so a command cannot carry a ";" itself. The trailing click
            // on "---end" names no control, so the host answers "missing ---end", which ends the
            // read loop below.
            m_process.StandardInput.Write(commands.Replace(";", "\n") + "\nclick ---end\n");
            m_process.StandardInput.Flush();
            var output = new StringBuilder();
            string line;
            // ReadLine gives null if the host closes stdout early, and then whatever was read so
            // far is returned.
            while ((line = m_process.StandardOutput.ReadLine()) != null && line != "missing ---end")
            {
                output.AppendLine(line);
            }
            return output.ToString();
        }

        public void Stop()
        {
            // Quit is sent and stdin closed. Stdout is drained before the wait, and after 240000
            // ms (four minutes) the whole process tree is killed.
            m_process.StandardInput.Write("quit\n");
            m_process.StandardInput.Close();
            m_process.StandardOutput.ReadToEnd();
            if (!m_process.WaitForExit(240000))
            {
                m_process.Kill(true);
            }
            // Result blocks until stderr reaches its end. Log stays null until the first Stop.
            Log = m_err.Result;
            m_process.Dispose();
            m_process = null;
        }

        public string Log { get; private set; }

        /// <summary>
        /// A host left running by a failing test is stopped here before its prefs file is deleted.
        /// </summary>
        public void Dispose()
        {
            if (m_process != null)
            {
                Stop();
            }
            File.Delete(m_prefs);
        }
    }
}
