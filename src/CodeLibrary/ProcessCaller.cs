using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;

namespace LORBEFEN.CodeLibrary
{
    /// <summary>
    /// Runs a program in the background and reports its output lines, completion and cancellation
    /// as events, marshalled to the thread of the given ISynchronizeInvoke when there is one.
    /// </summary>
    public class ProcessCaller
    {
        private readonly ISynchronizeInvoke _target;
        private Process _process;
        private volatile bool _cancel;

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
            _cancel = false;
            new Thread(Run) { IsBackground = true }.Start();
        }

        public void Cancel()
        {
            _cancel = true;
        }

        private void Run()
        {
            _process = new Process();
            _process.StartInfo = new ProcessStartInfo(FileName, Arguments)
            {
                WorkingDirectory = WorkingDirectory,
                UseShellExecute = false,
                CreateNoWindow = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            _process.OutputDataReceived += (s, e) => { if (e.Data != null) Fire(StdOutReceived, e.Data); };
            _process.ErrorDataReceived += (s, e) => { if (e.Data != null) Fire(StdErrReceived, e.Data); };
            _process.Start();
            _process.BeginOutputReadLine();
            _process.BeginErrorReadLine();

            while (!_process.WaitForExit(250))
            {
                if (_cancel)
                {
                    _process.Kill();
                    _process.WaitForExit();
                    Fire(Cancelled);
                    return;
                }
            }
            _process.WaitForExit();
            Fire(Completed);
        }

        private void Fire(DataReceivedHandler handler, string text)
        {
            if (handler == null) return;
            DataReceivedEventArgs args = new DataReceivedEventArgs(text);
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
