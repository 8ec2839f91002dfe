using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;

namespace LORBEFEN.CodeLibrary
{
    /// <summary>
    /// Runs a program in the background and reports its output lines and completion as events,
    /// marshalled to the thread of the given ISynchronizeInvoke when there is one.
    /// </summary>
    public class ProcessCaller
    {
        private readonly ISynchronizeInvoke _target;

        public string FileName;
        public string Arguments;
        public string WorkingDirectory;

        public event DataReceivedHandler StdOutReceived;
        public event DataReceivedHandler StdErrReceived;
        public event EventHandler Completed;
        public event EventHandler Cancelled;

        public ProcessCaller(ISynchronizeInvoke target)
        {
            _target = target;
        }

        public void Start()
        {
            // The thread is a background thread, so a program still running never keeps this
            // process alive at exit.
            new Thread(Run) { IsBackground = true }.Start();
        }

        private void Run()
        {
            Process process = new Process();
            process.StartInfo = new ProcessStartInfo(FileName, Arguments)
            {
                WorkingDirectory = WorkingDirectory,
                UseShellExecute = false,
                CreateNoWindow = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            // Data is null once a stream closes; that end marker is dropped so handlers only see
            // real lines.
            process.OutputDataReceived += (s, e) => { if (e.Data != null) Fire(StdOutReceived, e.Data); };
            process.ErrorDataReceived += (s, e) => { if (e.Data != null) Fire(StdErrReceived, e.Data); };
            process.Start();
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            // WaitForExit() without a timeout also waits until the redirected streams are read to
            // their end, so Completed comes after the last line event.
            process.WaitForExit();
            Fire(Completed);
        }

        private void Fire(DataReceivedHandler handler, string text)
        {
            if (handler == null) return;
            DataReceivedEventArgs args = new DataReceivedEventArgs(text);
            // Invoke is synchronous: the reading thread waits until the handler has run on the
            // target's thread.
            if (_target != null && _target.InvokeRequired) _target.Invoke(handler, new object[] { this, args });
            else handler(this, args);
        }

        private void Fire(EventHandler handler)
        {
            if (handler == null) return;
            if (_target != null && _target.InvokeRequired) _target.Invoke(handler, new object[] { this, EventArgs.Empty });
            else handler(this, EventArgs.Empty);
        }
    }
}
