using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using LORBEFEN.Core;
using LORBEFEN.Datasource;
using LORBEFEN.EntityClasses;
using LORBEFEN.Webservices.Planon;
using qx.license;
using SYVIVO.Common;
using static LORBEFEN.CodeLibrary.SQLBuilder;
using PlanonDS = LORBEFEN.Datasource.Planon;

namespace LORBEFEN.Processing
{
    /// <summary>
    /// Consolidates into Planon: the target is read through the Planon data source (its
    /// database), and inserts and updates are saved through the SYVIVOPlanonService web service.
    /// </summary>
    [ModuleRequireLicense(ModuleType.Dsplanon, LicenseType.Runtime)]
    [LORBEFENModule(ICMModuleID.Planon, "Planon")]
    public class PlanonConsolidation : ConsolidationServiceBase, IConsolidationService, IMappingMetaService
    {
        private SYVIVOPlanonSession _session;
        private SYVIVOPlanonService _service;
        private string _sessionKey;

        public PlanonConsolidation(Context context) : base(context) { }

        public bool SupportTargetFilter { get { return true; } }

        public string ConsolidationPrefix { get { return "PN_"; } }

        private PlanonDS PN { get { return Datasource<PlanonDS>(); } }

        /// <summary>
        /// Resolved on every access; the cast throws InvalidCastException if the target is not a
        /// Planon source.
        /// </summary>
        private PlanonSource TargetSource { get { return (PlanonSource)PN.FindDSSource(_mappings.Target, null); } }

        /// <summary>The fields that the web service can write: the plain Planon fields.</summary>
        public List<string> TargetColumns
        {
            get
            {
                List<string> columns = new List<string>();
                foreach (DSField field in TargetSource.Fields)
                {
                    // Only PlanonField entries are listed, since Save writes nothing else.
                    if (field is PlanonField) columns.Add(field.Name);
                }
                return columns;
            }
        }

        public List<string> Targets
        {
            get
            {
                List<string> targets = new List<string>();
                foreach (string group in PN.SourceGroups)
                {
                    // Sources in the unsupported group are never offered as targets.
                    if (group == PlanonDS.cUnsupported) continue;
                    foreach (DSSource source in PN.GetSources(group))
                    {
                        targets.Add(source.Name);
                    }
                }
                return targets;
            }
        }

        public TaskEntity TargetTask => throw new NotSupportedException();

        public Hashtable TargetPrimaryKeys => throw new NotSupportedException();

        public override void CreateAndImportTarget(string targetFilter, bool isServerFilter)
        {
            Query q = new Query();
            q.Select = new Select(q);
            From from = new From(q, new Table(q, _mappings.Target));
            foreach (MappingLinkEntity link in MappingLinks)
            {
                // Display-only links are not read from the target.
                if (!link.DisplayOnly)
                {
                    q.Select.Fields.Add(new Field(q, from, link.TargetColumn, link.TargetColumn));
                }
            }
            // A server filter goes into the query's WHERE; a client filter is applied after the
            // import by the DELETE below.
            if (targetFilter != "" && isServerFilter)
            {
                q.Where = new Where(q, new CustomCondition(q, targetFilter));
            }

            // The Planon data source turns the query into one on its physical tables.
            FormatContext ctx = new FormatContext();
            PN.FormatSQL(q, ctx);
            // Example: target "Property" is imported into "IMPORTED_PN_Property", preceded by
            // System.Prefix in the DELETE.
            string targetName = "IMPORTED_" + ConsolidationPrefix + _mappings.Target;
            // Falls back to the original query when FormatSQL sets no rewritten one.
            new Imports(MainTask, the_context).ImportPNMappingData(PN, ctx.Query ?? q, targetName);
            if (targetFilter != "" && !isServerFilter)
            {
                // The filter text is inserted verbatim. Rows where it is false or unknown (NULL)
                // both get 0 from the CASE and are deleted.
                string sql = string.Format("DELETE [{0}{1}] WHERE NOT (case when ({2}) then 1 else 0 end) = 1", System.Prefix.Value, targetName, targetFilter);
                Job.ExecuteDirectNQ(DataSourceEntity.ImportConnection(-1), sql, true);
            }
        }

        public void StartConsolidate()
        {
            string server = PN.GetConnectionOption("Server");
            string port = PN.GetConnectionOption("Port");
            // Both endpoints are built from the Server and Port options over plain http.
            _session = new SYVIVOPlanonSession(string.Format("http://{0}:{1}/nyx/services/SYVIVOPlanonSession.SYVIVOPlanonSessionHttpSoap11Endpoint", server, port));
            _service = new SYVIVOPlanonService(string.Format("http://{0}:{1}/nyx/services/SYVIVOPlanonService.SYVIVOPlanonServiceHttpSoap11Endpoint", server, port));
            // The stored password is hex-encrypted and decrypted only for this call. Every save
            // uses the session key, so this must run before any Save.
            _sessionKey = _session.login(PN.GetConnectionOption("User"), Encryption.DecryptAsHex(PN.GetConnectionOption("Password")));
        }

        public void FinishConsolidate()
        {
            // Logs out only after a login; the key is cleared either way, so a second call does
            // nothing. The logout results are not checked.
            if (_session != null && _sessionKey != null)
            {
                bool loggedOut, loggedOutSpecified;
                _session.logout(_sessionKey, out loggedOut, out loggedOutSpecified);
            }
            _sessionKey = null;
        }

        public void ConsolidateUpdates(ModificationType modification, ConsolidationActions actions, ConsolidateType consolidationType, ProgressEntryBase progressEntry)
        {
            // The modification argument is ignored; the method itself fixes the save type.
            Save(ModificationType.Update, actions, progressEntry);
        }

        public void ConsolidateInserts(ModificationType modification, ConsolidationActions actions, ConsolidateType consolidationType, ProgressEntryBase progressEntry)
        {
            Save(ModificationType.Insert, actions, progressEntry);
        }

        /// <summary>The Planon web service only saves; it offers no delete.</summary>
        public void ConsolidateDeletes(ModificationType modification, ConsolidationActions actions, ConsolidateType consolidationType, ProgressEntryBase progressEntry)
        {
            throw new NotSupportedException("Planon consolidation cannot delete items");
        }

        /// <summary>
        /// Saves the batch in one call. An update names its item by the Syscode value of the old
        /// row and carries the changed (and export-only) fields; an insert carries all fields.
        /// </summary>
        private void Save(ModificationType modification, ConsolidationActions actions, ProgressEntryBase progressEntry)
        {
            PlanonSource source = TargetSource;
            List<PlanonEntity> entities = new List<PlanonEntity>();
            for (int i = 0; i < actions.Count; i++)
            {
                Pivot pivot = actions[i];
                // The Planon class name is the source's CustomID.
                PlanonEntity entity = NewEntity(source.CustomID);
                for (int j = 0; j < MappingLinks.Count; j++)
                {
                    MappingLinkEntity link = MappingLinks[j];
                    // Display-only links and fields that are not plain Planon fields are skipped,
                    // as are unknown columns.
                    PlanonField field = link.DisplayOnly ? null : source.Fields.FindField(link.TargetColumn) as PlanonField;
                    if (field == null) continue;
                    // Syscode is never sent as a value: on update it becomes the primary key, on
                    // insert it is left out.
                    if (field.CustomID == "Syscode")
                    {
                        if (modification == ModificationType.Update)
                        {
                            // The old value must be an invariant-culture integer; otherwise
                            // FormatException aborts the whole batch before anything is saved.
                            entity.primaryKey = int.Parse(pivot.OldValues[j], CultureInfo.InvariantCulture);
                            entity.primaryKeySpecified = true;
                        }
                        continue;
                    }
                    // j indexes the pivot values in MappingLinks order, so both must stay aligned.
                    // An update sends only changed fields plus ExportOnly ones.
                    if (modification == ModificationType.Insert || pivot.GetChanged(j) || link.ExportOnly)
                    {
                        SetValue(entity, field, pivot.NewValues[j]);
                    }
                }
                // Checked after the loop because Syscode can sit anywhere in the mapping.
                if (modification == ModificationType.Update && !entity.primaryKeySpecified)
                {
                    throw new Exception("Planon updates need the Syscode field of " + _mappings.Target + " in the mapping");
                }
                entities.Add(entity);
            }

            // One call for the whole batch. If it throws, LastIndex and progress are not advanced.
            _service.saveMulti(_sessionKey, entities);
            // Marks every action of the batch as done.
            actions.LastIndex = actions.Count - 1;
            progressEntry.AddAmount(actions.Count);
        }

        private static PlanonEntity NewEntity(string classname)
        {
            return new PlanonEntity
            {
                classname = classname,
                strings = new KeyValuesStrings { names = new List<string>(), values = new List<string>() },
                integers = new KeyValuesIntegers { names = new List<string>(), values = new List<int?>() },
                bigDecimals = new KeyValuesDecimals { names = new List<string>(), values = new List<decimal?>() },
                booleans = new KeyValuesBooleans { names = new List<string>(), values = new List<bool?>() },
                dateTimes = new KeyValuesDates { names = new List<string>(), values = new List<DateTime?>() },
                dates = new KeyValuesDates { names = new List<string>(), values = new List<DateTime?>() },
                times = new KeyValuesTimes { names = new List<string>(), values = new List<DateTime?>() },
                nulls = new List<string>(),
            };
        }

        /// <summary>Adds a value under the field's web-service name, in the list of its base type.</summary>
        private static void SetValue(PlanonEntity entity, PlanonField field, string value)
        {
            string name = field.WSName;
            // Null or empty values go to the nulls list, so an empty string is never sent as a
            // string value.
            if (string.IsNullOrEmpty(value))
            {
                entity.nulls.Add(name);
                return;
            }
            switch (field.BaseType)
            {
                // Each name is added together with its value, keeping names and values of a list
                // at the same positions.
                case PlanonBaseType.Integer:
                    entity.integers.names.Add(name);
                    // These parses use the current culture, unlike the invariant parse of the
                    // primary key; a bad value throws and aborts the batch.
                    entity.integers.values.Add(int.Parse(value));
                    break;
                case PlanonBaseType.BigDecimal:
                    entity.bigDecimals.names.Add(name);
                    entity.bigDecimals.values.Add(decimal.Parse(value));
                    break;
                case PlanonBaseType.Boolean:
                    entity.booleans.names.Add(name);
                    // True only when BoolValue yields "1"; anything else is sent as false.
                    entity.booleans.values.Add(BaseFunctoids.BoolValue(value) == "1");
                    break;
                case PlanonBaseType.DateTime:
                case PlanonBaseType.DateTimeNeutral:
                    entity.dateTimes.names.Add(name);
                    entity.dateTimes.values.Add(DateTime.Parse(value));
                    break;
                case PlanonBaseType.DateNeutral:
                    entity.dates.names.Add(name);
                    entity.dates.values.Add(DateTime.Parse(value));
                    break;
                case PlanonBaseType.TimeNeutral:
                    entity.times.names.Add(name);
                    entity.times.values.Add(DateTime.Parse(value));
                    break;
                // Any other base type is sent as the unchanged string.
                default:
                    entity.strings.names.Add(name);
                    entity.strings.values.Add(value);
                    break;
            }
        }
    }
}
