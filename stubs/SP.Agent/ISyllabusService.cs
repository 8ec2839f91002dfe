// Replaces SP.Agent, the client contract of the maker's Syllabus Plus agent (the WCF service
// "S4MSPService" that SyllabusPlus.cs reaches over net.tcp; not served by any registry), written
// from src/Datasource/SyllabusPlus.cs and src/Processing/SyllabusPlusConsolidation.cs. The agent
// itself is a Windows server these machines lack: calls fail with EndpointNotFoundException.
using System.Collections.Generic;
using System.ServiceModel;
using SP.Model;

namespace SP.Agent
{
  [ServiceContract]
  [ServiceKnownType(typeof(SyllabusSpecialField))]
  public interface ISyllabusService
  {
    [OperationContract] bool TestConnection(string progID);
    [OperationContract] List<SyllabusEntity> GetEntities(string progID);
    [OperationContract] List<SyllabusRelation> GetRelations(string progID);

    /// <summary>Opens a session on entityName (its fields, read with filter), or on links when entityName is empty.</summary>
    [OperationContract]
    SyllabusObjectSession Open(string entityName, List<string> fields, bool sharedMem, string progID, string filter, bool skipCheckProblem, bool skipCheckTravel);

    /// <summary>Up to batchSize rows from batchStart on, of the session's entity, or of the link linkName; empty at the end.</summary>
    [OperationContract] List<object[]> Read(SyllabusObjectSession session, string linkName, int batchStart, int batchSize);

    [OperationContract] void InsertEntities(SyllabusObjectSession session, List<string> fields, List<object[]> values);
    [OperationContract] void UpdateEntities(SyllabusObjectSession session, List<string> keys, List<object[]> values);
    [OperationContract] void DeleteEntities(SyllabusObjectSession session, List<string> keys);

    [OperationContract]
    string CreateRelations(SyllabusObjectSession session, List<string> names, List<string> periods, List<string> fromKeys, List<string> toKeys,
      List<string> resourceTypes, bool suppressConstraintsAlways, bool suppressConstraintsUsually, bool suppressConstraintsOther,
      bool suppressConstraintsApp, bool isCreateAndRemove);

    [OperationContract]
    string RemoveRelations(SyllabusObjectSession session, List<string> names, List<string> fromKeys, List<string> toKeys, List<string> resourceTypes);

    [OperationContract] void Commit(SyllabusObjectSession session, bool writeBack, bool saveImage);
    [OperationContract] void Close(SyllabusObjectSession session);
  }
}
