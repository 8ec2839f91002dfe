/*
 * Pairs a MappingLinkEntity with an integer index; both are fixed at construction and exposed
 * read-only.
 */
using LORBEFEN.EntityClasses;

namespace LORBEFEN.Processing
{
    public class ExportOnlyItem
    {
        private MappingLinkEntity _m;
        private int _index;

        public ExportOnlyItem(MappingLinkEntity m, int index)
        {
            _m = m;
            _index = index;
        }

        public MappingLinkEntity MappingLinkEntityItem
        {
            get { return _m; }
        }

        public int IndexOfItem
        {
            get { return _index; }
        }
    }
}
