/*
 * Maps a numeric time zone index to a Windows zone through a fixed table, and converts UTC times
 * into that zone. FromIndex looks the index up and resolves the zone id with TimeZoneInfo.
 * CurrentTimeZone searches the table for the machine's local zone id instead. Both go through the
 * private constructor, so every instance holds an index and an already resolved zone.
 * FromUniversalTime applies either the zone's full rules or only its base offset, and TimeZoneItem
 * just wraps an instance for listing.
 */
using System;
using System.Collections.Generic;

namespace LORBEFEN.Datasource
{
    /// <summary>
    /// A Windows time zone picked by its Microsoft time zone index (the number stored in the
    /// Timezone connection option), e.g. 85 GMT, 110 W. Europe, 35 Eastern.
    /// </summary>
    public class TimeZoneInformation
    {
        /// <summary>
        /// Keys are sparse, not consecutive, so an index missing here makes FromIndex throw
        /// KeyNotFoundException before any zone lookup. Each value must also be an id the system
        /// knows, or FindSystemTimeZoneById throws TimeZoneNotFoundException.
        /// </summary>
        private static readonly Dictionary<int, string> Ids = new Dictionary<int, string>
        {
            {0, "Dateline Standard Time"}, {1, "Samoa Standard Time"}, {2, "Hawaiian Standard Time"},
            {3, "Alaskan Standard Time"}, {4, "Pacific Standard Time"}, {10, "Mountain Standard Time"},
            {13, "Mountain Standard Time (Mexico)"}, {15, "US Mountain Standard Time"}, {20, "Central Standard Time"},
            {25, "Canada Central Standard Time"}, {30, "Central Standard Time (Mexico)"}, {33, "Central America Standard Time"},
            {35, "Eastern Standard Time"}, {40, "US Eastern Standard Time"}, {45, "SA Pacific Standard Time"},
            {50, "Atlantic Standard Time"}, {55, "SA Western Standard Time"}, {56, "Pacific SA Standard Time"},
            {60, "Newfoundland Standard Time"}, {65, "E. South America Standard Time"}, {70, "SA Eastern Standard Time"},
            {73, "Greenland Standard Time"}, {75, "Mid-Atlantic Standard Time"}, {80, "Azores Standard Time"},
            {83, "Cape Verde Standard Time"}, {85, "GMT Standard Time"}, {90, "Greenwich Standard Time"},
            {95, "Central Europe Standard Time"}, {100, "Central European Standard Time"}, {105, "Romance Standard Time"},
            {110, "W. Europe Standard Time"}, {113, "W. Central Africa Standard Time"}, {115, "E. Europe Standard Time"},
            {120, "Egypt Standard Time"}, {125, "FLE Standard Time"}, {130, "GTB Standard Time"},
            {135, "Israel Standard Time"}, {140, "South Africa Standard Time"}, {145, "Russian Standard Time"},
            {150, "Arab Standard Time"}, {155, "E. Africa Standard Time"}, {158, "Arabic Standard Time"},
            {160, "Iran Standard Time"}, {165, "Arabian Standard Time"}, {170, "Caucasus Standard Time"},
            {175, "Afghanistan Standard Time"}, {180, "Ekaterinburg Standard Time"}, {185, "West Asia Standard Time"},
            {190, "India Standard Time"}, {193, "Nepal Standard Time"}, {195, "Central Asia Standard Time"},
            {200, "Sri Lanka Standard Time"}, {201, "N. Central Asia Standard Time"}, {203, "Myanmar Standard Time"},
            {205, "SE Asia Standard Time"}, {207, "North Asia Standard Time"}, {210, "China Standard Time"},
            {215, "Singapore Standard Time"}, {220, "Taipei Standard Time"}, {225, "W. Australia Standard Time"},
            {227, "North Asia East Standard Time"}, {230, "Korea Standard Time"}, {235, "Tokyo Standard Time"},
            {240, "Yakutsk Standard Time"}, {245, "AUS Central Standard Time"}, {250, "Cen. Australia Standard Time"},
            {255, "AUS Eastern Standard Time"}, {260, "E. Australia Standard Time"}, {265, "Tasmania Standard Time"},
            {270, "Vladivostok Standard Time"}, {275, "West Pacific Standard Time"}, {280, "Central Pacific Standard Time"},
            {285, "Fiji Standard Time"}, {290, "New Zealand Standard Time"}, {300, "Tonga Standard Time"},
        };

        /// <summary>
        /// Resolved once, at construction; FromUniversalTime reads its adjustment rules or its base
        /// offset.
        /// </summary>
        private readonly TimeZoneInfo _zone;

        private TimeZoneInformation(int index, TimeZoneInfo zone)
        {
            Index = index;
            _zone = zone;
        }

        public int Index { get; private set; }

        /// <summary>The zone of this machine; Index is -1 when it has no Microsoft index (FromIndex(-1) gives it back).</summary>
        public static TimeZoneInformation CurrentTimeZone
        {
            get
            {
                // Linear search by exact, case-sensitive id comparison; for example, a local zone
                // of "W. Europe Standard Time" gives Index 110.
                foreach (KeyValuePair<int, string> kv in Ids)
                    if (kv.Value == TimeZoneInfo.Local.Id) return new TimeZoneInformation(kv.Key, TimeZoneInfo.Local);
                // A local zone that is absent from the table still gives a usable instance, with
                // -1 marking it.
                return new TimeZoneInformation(-1, TimeZoneInfo.Local);
            }
        }

        public static TimeZoneInformation FromIndex(int index)
        {
            // Only -1 bypasses the table; any other index goes through Ids[index] and then
            // FindSystemTimeZoneById, both of which can throw.
            return new TimeZoneInformation(index, index == -1 ? TimeZoneInfo.Local : TimeZoneInfo.FindSystemTimeZoneById(Ids[index]));
        }

        /// <summary>Local time of this zone for a UTC time; without daylight saving only the base offset applies.</summary>
        public DateTime FromUniversalTime(DateTime utc, bool useDaylightSaving)
        {
            // Kind is forced to Utc because ConvertTimeFromUtc rejects a Local-kind input; it then
            // applies the daylight rule in force on that date.
            if (useDaylightSaving)
                return TimeZoneInfo.ConvertTimeFromUtc(DateTime.SpecifyKind(utc, DateTimeKind.Utc), _zone);
            // Fixed offset only: with a BaseUtcOffset of +01:00, 12:00 UTC gives 13:00 in any
            // season. Kind is Unspecified because the result is neither UTC nor machine-local.
            return DateTime.SpecifyKind(utc + _zone.BaseUtcOffset, DateTimeKind.Unspecified);
        }
    }

    /// <summary>A time zone as listed to the user; TZI is the zone itself.</summary>
    public class TimeZoneItem
    {
        public TimeZoneItem(TimeZoneInformation tzi)
        {
            TZI = tzi;
        }

        public TimeZoneInformation TZI { get; private set; }
    }
}
