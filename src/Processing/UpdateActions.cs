using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;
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

            // The key value is built as in ConsolidationEngine.CheckPivot: the non-empty old
            // (target) key values, each followed by '#'.
            List<string> keyColumns = new List<string>();
            for (int i = 0; i < service.Mappings.MappingLink.Count; i++)
            {
                MappingLinkEntity link = service.Mappings.MappingLink[i];
                if (!link.DisplayOnly && link.IsKey) keyColumns.Add("[T" + i + "]");
            }
            if (keyColumns.Count == 0) return;

            using (SqlConnection conn = DataSourceEntity.SqlClientImportConnection)
            {
                SqlCommand rows = new SqlCommand(string.Format("IF OBJECT_ID(N'[{0}]', N'U') IS NOT NULL SELECT ICM_RowID, {1} FROM [{0}]", service.UpdateTableName, string.Join(", ", keyColumns.ToArray())), conn);
                using (SqlDataReader rdr = rows.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        StringBuilder key = new StringBuilder();
                        for (int i = 1; i < rdr.FieldCount; i++)
                        {
                            string part = rdr.IsDBNull(i) ? string.Empty : Convert.ToString(rdr.GetValue(i));
                            if (part != string.Empty) key.Append(part).Append('#');
                        }
                        UpdateAction action;
                        if (persisted.TryGetValue(key.ToString(), out action))
                        {
                            _actions[Convert.ToInt32(rdr.GetValue(0))] = action;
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
