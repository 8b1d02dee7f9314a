using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Security;

namespace GalriRa {
    /// <summary>
    /// Runs a console program (a UCI engine) with redirected input and output.
    /// </summary>
    public class ConsoleRedirector : IDisposable {

        private Process _process;
        private BlockingCollection<string> _outputLines = new BlockingCollection<string>();

        public void Start(string exe, string arguments, string username, string password) {
            ProcessStartInfo startInfo = new ProcessStartInfo(exe, arguments) {
                UseShellExecute = false,
                CreateNoWindow = true,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            };
            if (!string.IsNullOrEmpty(username) && !string.IsNullOrEmpty(password)) {
                startInfo.UserName = username;
                startInfo.Password = new SecureString();
                foreach (char c in password)
                    startInfo.Password.AppendChar(c);
            }

            Process process = new Process() { StartInfo = startInfo };
            process.OutputDataReceived += (s, e) => {
                if (e.Data == null)
                    _outputLines.CompleteAdding();
                else
                    _outputLines.Add(e.Data);
            };
            process.Start();
            _process = process;
            _process.StandardInput.AutoFlush = true;
            _process.BeginOutputReadLine();
        }

        /// <summary>
        /// Sends a line, then collects the output lines until one equals data.
        /// Returns false when the time runs out or the program ends first.
        /// </summary>
        public bool SendLineAndWaitForData(string line, string data, int timeoutMs, List<string> output) {
            try {
                _process.StandardInput.WriteLine(line);
            } catch (IOException) {
                // the program has already ended: its output tells the rest
            }

            Stopwatch stopwatch = Stopwatch.StartNew();
            string outputLine;
            while (_outputLines.TryTake(out outputLine, (int)Math.Max(0, timeoutMs - stopwatch.ElapsedMilliseconds))) {
                output.Add(outputLine);
                if (outputLine == data)
                    return true;
            }
            return false;
        }

        public void Kill() {
            if (_process != null && !_process.HasExited)
                _process.Kill();
        }

        public void Dispose() {
            Kill();
            _process?.Dispose();
        }
    }
}
