/*
 * Runs a tree of jobs as external processes. ProcessGroup.Load reads a job group by name and
 * CreateItems builds the tree recursively, children ordered by OrderNr; every item registers with
 * its parent when constructed, and the parent listens for its Exited event. A job starts
 * ICMJOB.exe with its schedule job ID, streams its standard output to Log and records its exit
 * code. A parallel group starts all children and exits when the last one does; a sequential group
 * starts them one after another, stopping early when a job with error handling type 0 fails.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Data;
using System.Collections;
using SD.LLBLGen.Pro.ORMSupportClasses;
using LORBEFEN.EntityClasses;
using LORBEFEN.FactoryClasses;
using LORBEFEN.CollectionClasses;
namespace LORBEFEN.Processing
{
    public abstract class ProcessItem
    {
        public object Data;
        public event EventHandler Exited;
        public event LogHandler Log;
        /// <summary>
        /// Static, so one handler sees every item of every tree as it starts.
        /// </summary>
        public static event EventHandler ItemStarted;
        public int ExitCode;
        public ProcessGroup Parent;
        
        /// <summary>
        /// Adding to the parent here means creating an item is enough to place it in the tree, in
        /// creation order.
        /// </summary>
        public ProcessItem(ProcessGroup parent)
        {
            Parent = parent;
            if (parent != null)
            {
                parent.AddProcessItem(this);
            }
        }

        protected void OnExited()
        {
            if (Exited != null)
            {
                Exited(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Internal so a group can log through the item that ended.
        /// </summary>
        internal void OnLog(string msg)
        {
            if (Log != null)
            {
                Log(this, msg);
            }
        }

        protected void OnItemStarted()
        {
            if (ItemStarted != null)
            {
                ItemStarted(this, EventArgs.Empty);
            }
        }

        public abstract void Start();
        
    }

    public class ProcessJob : ProcessItem
    {
        public Process Process;
        public int ID;
        public int ErrorHandlingType;

        /// <summary>
        /// Output is redirected for logging, the process gets no window, and EnableRaisingEvents
        /// makes Exited fire when it ends.
        /// </summary>
        public ProcessJob(ProcessGroup parent, int id, string fileName, string args, int errorType)
            : base(parent)
        {
            ID = id;
            ErrorHandlingType = errorType;

            ProcessStartInfo si = new ProcessStartInfo(fileName, args);
           
            si.UseShellExecute = false;
            si.CreateNoWindow = true;
            si.WindowStyle = ProcessWindowStyle.Hidden;
            Process = new Process();
            si.RedirectStandardInput = true;
            si.RedirectStandardOutput = true;
            Process.StartInfo = si;
            Process.EnableRaisingEvents = true;
            Process.Exited += new EventHandler(Process_Exited);

        }
        /// <summary>
        /// Receives each chunk of standard output; only one read is pending at a time, so two reads
        /// never share the buffer.
        /// </summary>
        public byte[] Buffer = new byte[4 * 1024];
        public override void Start()
        {
            OnItemStarted();
            // The output stream exists only after the process has started, so the first read
            // follows Start.
            Process.Start();
            Process.StandardOutput.BaseStream.BeginRead(Buffer, 0, Buffer.Length, new AsyncCallback(this.EndReadCallback), this);
        }

        private void Process_Exited(object sender, EventArgs e)
        {
            // The exit code is stored before Exited is raised so the parent group can read it in
            // its handler.
            ExitCode = Process.ExitCode;
            OnExited();
        }

        /// <summary>
        /// Decodes each chunk as ASCII, logs it and starts the next read; a zero-byte read means
        /// the output has ended, and the chain stops.
        /// </summary>
        public void EndReadCallback(IAsyncResult asyncResult)
        {
            System.IO.Stream s = Process.StandardOutput.BaseStream;
            int numBytes = s.EndRead(asyncResult);
            if (numBytes == 0)
            {
                return;
            }
            string info = System.Text.Encoding.ASCII.GetString(Buffer, 0, numBytes);
            OnLog(info);
            s.BeginRead(Buffer, 0, Buffer.Length, new AsyncCallback(EndReadCallback), this);
        }
    }

    public class ProcessGroup : ProcessItem, IComparer
    {
        public bool IsParallel;
        private bool running;

        /// <summary>
        /// Takes the first group whose GroupNm equals name and builds the tree under this group.
        /// </summary>
        public void Load(string name)
        {
            IPredicateExpression p0 = new PredicateExpression();
            p0.Add(PredicateFactory.CompareValue(JobGroupFieldIndex.GroupNm, ComparisonOperator.Equal, name));
            JobGroupCollection cr = new JobGroupCollection();
            cr.GetMulti(p0);
            JobGroupEntity jge = cr[0];
            CreateItems(jge);
        }

        //recurrent
        public void CreateItems(JobGroupEntity jge)
        {
            ArrayList items = new ArrayList();
            foreach (JobGroupItemEntity jgie in jge.JobGroupItems)
            {
                items.Add(jgie);
            }
            foreach (JobGroupEntity jgp in jge.ChildJobGroups)
            {
                items.Add(jgp);
            }

            // Jobs and child groups are ordered together by OrderNr; both must provide IOrder, and
            // ties have no fixed order because ArrayList.Sort is not stable.
            items.Sort(this);
            
            foreach (object item in items)
            {
                JobGroupEntity group = item as JobGroupEntity;
                if (group != null)
                {
                    ProcessGroup pg = new ProcessGroup(this, group.ParallelInd);
                    pg.CreateItems(group);
                }
                else 
                {
                    JobGroupItemEntity jgi = (JobGroupItemEntity)item;
                    // The job ID doubles as the only command-line argument.
                    new ProcessJob(this, jgi.ScheduleJob.RowID, "ICMJOB.exe", jgi.ScheduleJob.RowID.ToString(), jgi.ErrorHandlingType);
                }
            }
        }


        #region IComparer Members

        public int Compare(object x, object y)
        {
            return (x as IOrder).OrderNr.CompareTo((y as IOrder).OrderNr);
        }

        #endregion

        private ArrayList _items = new ArrayList();
        
        public ProcessGroup(ProcessGroup parent, bool isParallel) 
            : base(parent)
        {
            Parent = parent;
            IsParallel = isParallel;
        }

        public void AddProcessItem(ProcessItem item)
        {
            _items.Add(item);
            item.Exited += new EventHandler(item_Exited);
        }

        public override void Start()
        {
            OnItemStarted();
            if (_items.Count == 0)
            {
                OnExited();
                return;
            }
            // running stays set until the group exits, so a second Start meanwhile does nothing.
            if (running) //re-entrance start further down the chain
            {
                return;
            }
            running = true;
            // A sequential group starts only its first item; item_Exited starts each next one.
            if (IsParallel)
            {
                // A copy: an item that exits at once (an empty group) leaves _items while this runs.
                foreach (ProcessItem item in new ArrayList(_items))
                {
                    item.Start();
                }
            }
            else
            {
                ((ProcessItem)_items[0]).Start();
            }
        }

        private void item_Exited(object sender, EventArgs e)
        {
            int left;
            // Items of a parallel group exit on separate pool threads: only one of them may see the group empty.
            lock (_items)
            {
                _items.Remove(sender);
                left = _items.Count;
            }
            // A parallel group ignores exit codes and only waits for its last child.
            if (IsParallel)
            {
                if (left == 0)
                {
                    running = false;
                    OnExited();
                }
                return;
            }
            // Child groups always count as margin 1, so their ExitCode never stops the parent.
            int margin = 1;
            if (sender is ProcessJob)
            {
                margin = (sender as ProcessJob).ErrorHandlingType;
            }
            else if (sender is ProcessGroup)
            {
                margin = 1; //error handling is only supported on jobs
            }
            // ErrorHandlingType 0 with a failed job (ICMJOB.exe exits with the failed step
            // number, negated or -2: any nonzero code) sets this group's ExitCode, which stops
            // the remaining items.
            if (margin == 0 && (sender as ProcessItem).ExitCode != 0)
            {
                ExitCode = 1;
                (sender as ProcessItem).OnLog("JobFlow Aborted. Job Execution Failed");
            }
            // The item that just ended was removed, so _items[0] is the next one in order.
            if (_items.Count > 0 && ExitCode == 0)
            {
                ((ProcessItem)_items[0]).Start();
            }
            else
            {
                running = false;
                OnExited();
            }
        }
    }
}
