using System;
using System.Diagnostics;
using System.IO;

namespace LudoTests
{
    // Runs host/ as a user would: commands on its standard input, the show output back from its standard output.
    public sealed class HostRun : IDisposable
    {
        public readonly string m_prefs = Path.Combine(Path.GetTempPath(), "ludo-prefs-" + Guid.NewGuid().ToString("N") + ".json");

        public string Run(string commands, string server = null, string fbUser = null, string fbFriends = null)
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
            if (server == null)
            {
                psi.ArgumentList.Add("--unpaced");
            }
            psi.Environment["LUDO_PREFS"] = m_prefs;
            psi.Environment["LUDO_SERVER"] = server ?? "127.0.0.1:1";
            if (fbUser != null)
            {
                psi.Environment["LUDO_FB_USER"] = fbUser;
            }
            else
            {
                psi.Environment.Remove("LUDO_FB_USER");
            }
            if (fbFriends != null)
            {
                psi.Environment["LUDO_FB_FRIENDS"] = fbFriends;
            }
            using (Process p = Process.Start(psi))
            {
                var err = p.StandardError.ReadToEndAsync();
                p.StandardInput.Write(commands.Replace(";", "\n") + "\nquit\n");
                p.StandardInput.Close();
                string output = p.StandardOutput.ReadToEnd();
                if (!p.WaitForExit(240000))
                {
                    p.Kill(true);
                }
                Log = err.Result;
                return output;
            }
        }

        public string Log { get; private set; }

        public void Dispose()
        {
            File.Delete(m_prefs);
        }
    }
}
