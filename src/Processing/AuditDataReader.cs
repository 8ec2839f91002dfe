/*
 * Streams entities from a producer thread to a consumer that reads rows. AddAudits copies each
 * batch into a locked queue and signals the event. When Read has used up its local buffer, it
 * blocks on that event and then moves every queued batch into the buffer. Stop sets the done flag
 * and wakes the reader, so the batches still queued are read before Read returns false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.Processing
{
    public class AuditDataReader: CustomDataReader
    {
        public AuditDataReader(Type type, int origin, int fieldCount):base(fieldCount)
        {
            _origin = origin;
            _type = type;
            _rowIndex = 0;
        }

        private int _rowIndex;
        private int _origin;
        private List<List<IEntity>> _auditsList = new List<List<IEntity>>();        
        /// <summary>
        /// An AutoResetEvent releases one wait per Set, so several batches added before a wait
        /// cause a single wake-up; GetAudits still takes them all.
        /// </summary>
        public AutoResetEvent _event = new AutoResetEvent(false);

        private List<IEntity> _audits = new List<IEntity>();

        private IEntity cr;
        private Type _type;


        public override bool Read()
        {
            // A wake-up can find the queue already drained; wait again until rows come or the
            // drain after Stop has run.
            while (_rowIndex >= _audits.Count)
            {
                // _done is read before the drain, so batches queued before Stop are still returned
                // by the last pass.
                bool last = _done;
                GetAudits();
                if (last) break;
            }
            if (_audits.Count > 0)
            {
                cr = _audits[_rowIndex];
                _rowIndex++;
                return true;
            }
            else
            {
                // An empty buffer here means the loop ended after Stop, so Read returns false and
                // reading ends.
                return !_done;
            }
        }

        private void GetAudits()
        {

            if (!_done)
            {
                _event.WaitOne();
            }
            _audits.Clear();
            lock (_auditsList)
            {
                foreach (List<IEntity> auditList in _auditsList)
                {
                    _audits.AddRange(auditList);
                }
                _auditsList.Clear();
            }
            _rowIndex = 0;
        }

        public void AddAudits(List<IEntity> audits)
        {
            if(audits.Count == 0)
            {
                return;
            }
            // The batch is copied, so the caller may clear or reuse its list after the call.
            List<IEntity> l = new List<IEntity>();
            l.AddRange(audits);
            lock (_auditsList)
            {
                _auditsList.Add(l);
            }
            _event.Set();
        }

        private bool _done = false;

        public void Stop()
        {
            _done = true;
            _event.Set();
        }

        public override object GetValue(int i)
        {
            // Ordinal 1 returns the origin passed to the constructor, not the entity's field;
            // every other ordinal reads the current entity's field.
            if(i == 1){
                return _origin;
            }else{
                return cr.Fields[i].CurrentValue;
            }

        }
    }
}
