/*
 * Wraps a list of Pivot actions with count and indexed read access, plus a settable LastIndex that
 * starts at -1.
 */
using System.Collections.Generic;

namespace LORBEFEN.Processing
{
    public class ConsolidationActions
    {
        public List<Pivot> _actions;

        public ConsolidationActions(List<Pivot> actions)
        {
            _actions = actions;
            LastIndex = -1;
        }

        public int Count
        {
            get { return _actions.Count; }
        }

        public int LastIndex { get; set; }

        public Pivot this[int index]
        {
            get { return _actions[index]; }
        }
    }
}
