using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading;
using LORBEFEN.Core;
using LORBEFEN.EntityClasses;
using LORBEFEN.HelperClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace LORBEFEN.Processing
{
    /// <summary>
    /// Audit of one consolidation run: a header row in AuditConsolidate and one row per changed
    /// attribute (AuditAttribute) or relation (AuditRelation). Rows are collected per batch and
    /// streamed by a background SqlBulkCopy through an AuditDataReader.
    /// </summary>
    public class Audit
    {
        private const string CompleteEntity = "##COMPLETEENTITY##";

        private readonly int _typeID;
        private readonly AuditItemType _itemType;
        private readonly string _source;
        private int _auditID = -1;
        private List<IEntity> _batch = new List<IEntity>();
        private Dictionary<int, string> _itemKeys = new Dictionary<int, string>();
        private int _attributeCount;
        private AuditDataReader _reader;
        private Thread _writer;
        private Exception _writeError;

        /// <param name="typeID">The module TypeID of the consolidation (103 for ServiceDesk relations).</param>
        public Audit(int typeID, AuditItemType itemType, string source)
        {
            _typeID = typeID;
            _itemType = itemType;
            _source = source;
        }

        private string DetailTable { get { return _itemType == AuditItemType.Attribute ? "AuditAttribute" : "AuditRelation"; } }

        private string KeyColumn { get { return _itemType == AuditItemType.Attribute ? "[Key]" : "[FromKey]"; } }

        /// <summary>Writes the header row and starts the writer of the detail rows.</summary>
        public void Start()
        {
            using (SqlConnection conn = DbUtils.CreateConnection())
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand("INSERT INTO AuditConsolidate (ArchivedInd, Source, StartDate, Type, ObjectCount, AttributeCount) VALUES (0, @source, @start, @type, 0, 0); SELECT CAST(SCOPE_IDENTITY() AS INT)", conn);
                cmd.Parameters.AddWithValue("@source", (object)_source ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@start", DateTime.Now);
                cmd.Parameters.AddWithValue("@type", _typeID);
                _auditID = (int)cmd.ExecuteScalar();
            }

            Type entityType = _itemType == AuditItemType.Attribute ? typeof(AuditAttributeEntity) : typeof(AuditRelationEntity);
            int fieldCount = _itemType == AuditItemType.Attribute ? (int)AuditAttributeFieldIndex.AmountOfFields : (int)AuditRelationFieldIndex.AmountOfFields;
            Type indexType = _itemType == AuditItemType.Attribute ? typeof(AuditAttributeFieldIndex) : typeof(AuditRelationFieldIndex);
            _reader = new AuditDataReader(entityType, _auditID, fieldCount);
            string table = DetailTable;
            _writer = new Thread(() =>
            {
                try
                {
                    using (SqlConnection conn = DbUtils.CreateConnection())
                    {
                        conn.Open();
                        using (SqlBulkCopy sbc = new SqlBulkCopy(conn))
                        {
                            sbc.DestinationTableName = "[" + table + "]";
                            sbc.BulkCopyTimeout = 0;
                            // RowID is an identity; every other field goes to its own column.
                            for (int i = 1; i < fieldCount; i++)
                            {
                                sbc.ColumnMappings.Add(i, Enum.GetName(indexType, i));
                            }
                            sbc.WriteToServer(_reader);
                        }
                    }
                }
                catch (Exception e)
                {
                    _writeError = e;
                    // Keeps draining so that the producer never waits on a dead writer.
                    while (_reader.Read()) { }
                }
            });
            _writer.IsBackground = true;
            _writer.Start();
        }

        /// <summary>Records a changed attribute of item n (the item's key value).</summary>
        public void Add(string key, string field, string oldValue, string newValue, int n)
        {
            AuditAttributeEntity entity = new AuditAttributeEntity();
            entity.Key = Cut(key, 1000);
            entity.AttributeName = Cut(field, 250);
            entity.OldValue = Cut(oldValue, 3000);
            entity.NewValue = Cut(newValue, 3000);
            entity.FailedInd = false;
            AddEntity(entity, key, n);
        }

        /// <summary>Records a relation between left and right, with its note as the type.</summary>
        public void Add(string left, string right, string note, int n)
        {
            AuditRelationEntity entity = new AuditRelationEntity();
            entity.FromKey = Cut(left, 1000);
            entity.ToKey = Cut(right, 1000);
            entity.Type = Cut(note, 500);
            entity.Action = 0;
            entity.FailedInd = false;
            AddEntity(entity, left, n);
        }

        private void AddEntity(IEntity entity, string key, int n)
        {
            lock (_batch)
            {
                _batch.Add(entity);
                _itemKeys[n] = key;
                _attributeCount++;
            }
        }

        private static string Cut(string value, int length)
        {
            return (value != null && value.Length > length) ? value.Substring(0, length) : value;
        }

        /// <summary>Marks the rows of the batch not yet flushed as failed.</summary>
        public void FailBatch()
        {
            lock (_batch)
            {
                foreach (IEntity entity in _batch)
                {
                    IAudit audit = entity as IAudit;
                    if (audit != null) audit.FailedInd = true;
                    else ((AuditRelationEntity)entity).FailedInd = true;
                }
            }
        }

        /// <summary>Hands the collected rows of the batch to the writer.</summary>
        public void FlushAuditBatch()
        {
            lock (_batch)
            {
                if (_reader != null) _reader.AddAudits(_batch);
                _batch.Clear();
            }
        }

        public void Stop()
        {
            Stop(null);
        }

        /// <summary>
        /// Writes the remaining rows, waits for the writer and completes the header. Items in
        /// failList (keyed by item number) are marked failed: the whole item, or only the named
        /// attribute.
        /// </summary>
        public void Stop(Dictionary<int, string> failList)
        {
            FlushAuditBatch();
            if (_reader != null)
            {
                _reader.Stop();
                _writer.Join();
            }

            using (SqlConnection conn = DbUtils.CreateConnection())
            {
                conn.Open();
                if (failList != null)
                {
                    foreach (KeyValuePair<int, string> fail in failList)
                    {
                        string key;
                        if (!_itemKeys.TryGetValue(fail.Key, out key)) continue;
                        bool whole = fail.Value == CompleteEntity || _itemType != AuditItemType.Attribute;
                        SqlCommand upd = new SqlCommand(string.Format("UPDATE [{0}] SET FailedInd = 1 WHERE AuditID = @id AND {1} = @key{2}", DetailTable, KeyColumn, whole ? "" : " AND AttributeName = @attr"), conn);
                        upd.Parameters.AddWithValue("@id", _auditID);
                        upd.Parameters.AddWithValue("@key", Cut(key, 1000));
                        if (!whole) upd.Parameters.AddWithValue("@attr", Cut(fail.Value, 250));
                        upd.ExecuteNonQuery();
                    }
                }

                SqlCommand cmd = new SqlCommand("UPDATE AuditConsolidate SET EndDate = @end, ObjectCount = @objects, AttributeCount = @attributes WHERE RowID = @id", conn);
                cmd.Parameters.AddWithValue("@end", DateTime.Now);
                cmd.Parameters.AddWithValue("@objects", _itemKeys.Count);
                cmd.Parameters.AddWithValue("@attributes", _attributeCount);
                cmd.Parameters.AddWithValue("@id", _auditID);
                cmd.ExecuteNonQuery();
            }

            if (_writeError != null)
            {
                throw new Exception("Writing the audit failed: " + _writeError.Message, _writeError);
            }
        }

        /// <summary>
        /// A log-only run changed nothing: its audit is kept as a change log, set apart from the
        /// live audits by ArchivedInd.
        /// </summary>
        public void CommitAsChangeLog()
        {
            Execute("UPDATE AuditConsolidate SET ArchivedInd = 1 WHERE RowID = @id");
        }

        /// <summary>Marks every row of this audit as failed.</summary>
        public void FailAudit()
        {
            Execute(string.Format("UPDATE [{0}] SET FailedInd = 1 WHERE AuditID = @id", DetailTable));
        }

        private void Execute(string sql)
        {
            using (SqlConnection conn = DbUtils.CreateConnection())
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand(sql, conn);
                cmd.Parameters.AddWithValue("@id", _auditID);
                cmd.ExecuteNonQuery();
            }
        }
    }
}
