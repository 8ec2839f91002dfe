using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;
using LORBEFEN.CollectionClasses;
using LORBEFEN.Core;
using LORBEFEN.EntityClasses;

namespace LORBEFEN.Processing
{
    /// <summary>
    /// The action chosen per row (keyed by ICM_RowID of a compare table). Rows without an entry
    /// get the default action; Inverted selects the rows that have no entry.
    /// </summary>
    public class UpdateActions
    {
        protected Dictionary<int, UpdateAction> _actions = new Dictionary<int, UpdateAction>();
        protected UpdateAction _defaultAction;

        protected UpdateActions(UpdateAction defaultAction)
        {
            _defaultAction = defaultAction;
        }

        /// <summary>
        /// Loads the actions persisted in MappingAction for the service's mapping and pairs them,
        /// by key value, with the rows of its UPDATE table.
        /// </summary>
        [Obsolete("Reads the persisted MappingAction settings; use SimpleSelection for a plain selection.")]
        public UpdateActions(SqlConnection connection, IConsolidationService service, UpdateAction defaultAction)
            : this(defaultAction)
        {
            if (connection.State == System.Data.ConnectionState.Closed) connection.Open();
            Dictionary<string, UpdateAction> persisted = new Dictionary<string, UpdateAction>();
            SqlCommand cmd = new SqlCommand("SELECT KeyValue, ActionID FROM MappingAction WHERE MappingID = @mappingID", connection);
            cmd.Parameters.AddWithValue("@mappingID", service.Mappings.RowID);
            using (SqlDataReader rdr = cmd.ExecuteReader())
            {
                while (rdr.Read())
                {
                    persisted[rdr.GetString(0)] = (UpdateAction)rdr.GetInt32(1);
                }
            }
            if (persisted.Count == 0) return;

            // Each row of the UPDATE table gets its key value as ConsolidationEngine.CheckPivot
            // builds it: the non-empty old (target) key values of its pivot, each followed by '#'.
            MappingLinkCollection links = service.Mappings.MappingLink;
            using (SqlConnection conn = DataSourceEntity.SqlClientImportConnection)
            {
                SqlCommand rows = new SqlCommand(string.Format("IF OBJECT_ID(N'[{0}]', N'U') IS NOT NULL SELECT * FROM [{0}]", service.UpdateTableName), conn);
                using (SqlDataReader rdr = rows.ExecuteReader())
                {
                    string[] names = new string[rdr.FieldCount];
                    for (int i = 0; i < names.Length; i++) names[i] = rdr.GetName(i);
                    PivotProvider provider = new PivotProvider(service.Mappings, names);
                    int idOrd = rdr.FieldCount > 0 ? rdr.GetOrdinal("ICM_RowID") : -1;
                    while (rdr.Read())
                    {
                        object[] row = new object[rdr.FieldCount];
                        rdr.GetValues(row);
                        Pivot pivot = provider.CreatePivot(row, null);
                        StringBuilder key = new StringBuilder();
                        for (int i = 0; i < links.Count; i++)
                        {
                            if (!links[i].DisplayOnly && links[i].IsKey && pivot.OldValues[i] != string.Empty)
                            {
                                key.Append(pivot.OldValues[i]).Append('#');
                            }
                        }
                        UpdateAction action;
                        if (persisted.TryGetValue(key.ToString(), out action))
                        {
                            _actions[(int)row[idOrd]] = action;
                        }
                    }
                }
            }
        }

        public IDictionary<int, UpdateAction> Actions { get { return _actions; } }

        public bool Inverted { get; protected set; }

        public bool IsEmpty { get { return !Inverted && _actions.Count == 0; } }

        public UpdateAction GetAction(int id)
        {
            UpdateAction action;
            return _actions.TryGetValue(id, out action) ? action : _defaultAction;
        }
    }

    /// <summary>
    /// A selection made in code rather than read from the database.
    /// </summary>
    public class SimpleSelection : UpdateActions
    {
        public SimpleSelection(UpdateAction defaultAction) : base(defaultAction) { }

        /// <summary>Selects every row: no row is excluded, and each gets the default action.</summary>
        public void SelectAll()
        {
            _actions.Clear();
            Inverted = true;
        }
    }
}
