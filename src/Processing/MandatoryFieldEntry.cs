/*
 * Plain data holder for a field name, an alias and a MandatoryFieldCompareTarget value.
 */
using System;

namespace LORBEFEN.Processing
{
    public class MandatoryFieldEntry
    {
        public String Name;
        public String Alias;
        public MandatoryFieldCompareTarget CompareTargets;
    }
}
