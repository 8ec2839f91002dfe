using LORBEFEN.Processing.Consolidation;
using qx.license;

namespace LORBEFEN.Processing
{
    /// <summary>
    /// The "topdeskapiconsolidation" task class: consolidates into TOPdesk through the TOPdesk2
    /// data source and its web import, and deletes links like the other TOPdesk services.
    /// </summary>
    [ModuleRequireLicense(ModuleType.Enterprise, LicenseType.Server)]
    [LORBEFENModule(ICMModuleID.TOPdeskAPI, "TOPdeskAPI")]
    public class TOPdeskAPIConsolidation : TOPdesk2Consolidation, IConsolidationService, IMappingMetaService, ITDDeleteLinks
    {
        public TOPdeskAPIConsolidation(Context context) : base(context) { }
    }
}
