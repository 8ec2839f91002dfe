/*
 * Pushes consolidated rows into a remote service as batched XML imports sent over HTTP, and reads
 * that service's data back into a local import table. A lazily built cache of entity mappings ties
 * each target column to an XML tag, a schema data type and the tags it depends on. The call order
 * is StartConsolidate, then ConsolidateUpdates or ConsolidateInserts any number of times, then
 * FinishConsolidate. Those calls share per-entity XML documents, row counters and the import URL.
 * Each entity document is posted and restarted whenever its row count reaches the batch size, and
 * FinishConsolidate posts whatever remains.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Net;
using System.Xml;
using System.IO;
using SYVIVO.Common;
using LORBEFEN.Core;
using LORBEFEN.CodeLibrary;
using LORBEFEN.Datasource;
using LORBEFEN.Datasource.TOPdeskClasses;
using LORBEFEN.EntityClasses;
using LORBEFEN.CollectionClasses;
using LORBEFEN.Processing.Consolidation;
using qx.license;

namespace LORBEFEN.Processing
{
  /// <summary>
  /// The two attributes tie the class to licensing and module registration; the class body does not
  /// read them.
  /// </summary>
  [ModuleRequireLicense(ModuleType.Enterprise, LicenseType.Server)]
  [LORBEFENModule(ICMModuleID.TOPdesk2, "TOPdesk2")]
  public class TOPdesk2Consolidation: ConsolidationServiceBase, IConsolidationService, IMappingMetaService, LORBEFEN.Processing.Consolidation.ITDDeleteLinks
  {
    /// <summary>
    /// Maps schema name to an ordered list of (tag, data type) pairs; the list order is the tag
    /// order used when writing each record.
    /// </summary>
    protected Dictionary<string, List<Tuple<string, string>>> _xmlFields;
    protected List<TDXmlEntityMapping> _xmlMappings;
    /// <summary>
    /// Both dictionaries are keyed by entity internal name; the first maps friendly column name to
    /// field mapping, the second maps the field's XML name to the same mapping object.
    /// </summary>
    protected Dictionary<string, Dictionary<string, TDXmlFieldMapping>> _xmlMappingFieldDict, _xmlMappingFieldDictTech;
    /// <summary>
    /// Builds the cache once, on the first call; later calls return the stored list even if the
    /// datasource has changed since.
    /// </summary>
    protected List<TDXmlEntityMapping> GetXmlMappings()
    {
      if (_xmlMappings == null)
      {
        _xmlMappings = tds.GetXmlMappings();
        _xmlFields = tds.GetXmlFields();
        _xmlMappingFieldDict = new Dictionary<string, Dictionary<string, TDXmlFieldMapping>>();
        _xmlMappingFieldDictTech = new Dictionary<string, Dictionary<string, TDXmlFieldMapping>>();
        foreach (TDXmlEntityMapping mapping in _xmlMappings)
        {
          var dsf = tds.FindDSSource(mapping.InternalName).Fields;
          var friendlyList = new Dictionary<string, TDXmlFieldMapping>(mapping.Fields.Count); // key = DSN naam
          var techList = new Dictionary<string, TDXmlFieldMapping>(mapping.Fields.Count); // key = customID (veldnaam in XML)
          // Iterates over a copy so that fields without a matching datasource column can be
          // removed from mapping.Fields without breaking the loop.
          List<TDXmlFieldMapping> mappingFields = new List<TDXmlFieldMapping>(mapping.Fields);
          foreach (var fieldMap in mappingFields)
          {
            var field = dsf.FirstOrDefault(x => x.CustomID == fieldMap.FieldName);
            if (field != null)
            {
              fieldMap.FriendlyName = field.Name;
              friendlyList[fieldMap.FriendlyName] = fieldMap;
              techList[fieldMap.FieldName] = fieldMap;
              // The indexer throws if a mapping's schema name is missing from the field table; the
              // data type is set only when a tag with the same name exists there.
              var xmlMapping = _xmlFields[mapping.SchemaName].FirstOrDefault(x => x.Item1 == fieldMap.SourceTag);
              if (xmlMapping != null)
              {
                fieldMap.DataType = xmlMapping.Item2;
              }
            }
            else
            {
              mapping.Fields.Remove(fieldMap);
            }
          }
          _xmlMappingFieldDict.Add(mapping.InternalName, friendlyList);
          _xmlMappingFieldDictTech.Add(mapping.InternalName, techList);
        }
      }
      return _xmlMappings;
    }

    private TOPdeskLinks _TDLinks;
    private TOPdesk2 _tds;

    /// <summary>
    /// Defaults that are overwritten for each row from the per-datasource consolidation settings
    /// file.
    /// </summary>
    private int timeoutRequest = 600;
    private int batchSize = 100;

    private String importUri;
    private AuthSession authSession;
    protected WebProxy _proxy;

    /// <summary>
    /// Per-run state created in StartConsolidate and keyed by entity internal name: the XML
    /// document being filled, its container element and the number of rows added since it was last
    /// sent.
    /// </summary>
    private Dictionary<string, XmlDocument>   entityDocuments;
    private Dictionary<string, XmlElement>    entityContainerNodes;
    private Dictionary<string, int>           entityCounts;
    private bool                              isCompositeConsolidate;
    /// <summary>
    /// Position of the entity-type column among the mapping links; it is set only for composite
    /// targets.
    /// </summary>
    private int                               entityNameIndex = -1;
    private string                            entityColumnName;

    public TOPdesk2Consolidation(Context context)
      : base(context)
    {
      // The lambda reads the tds property on each use, so the links always see the current
      // datasource instance.
      _TDLinks = new TOPdeskLinks(() => { return tds; });
    }
    public Tuple<string, string> GetLinkColumns()
    {
      // Returns the pair of link columns for the current target; the dictionary indexer throws if
      // the target is not a link.
      return _TDLinks.Links[_mappings.Target];
    }

    protected TOPdesk2 tds
    {
      get
      {
        DataSourceEntity dse = MainTask.DataSource;
        // Gets the datasource again whenever the entity's sequence change number has moved past
        // the cached one, so changed connection settings take effect.
        if (_tds == null || _tds.SequenceChangeNumber < dse.SequenceChangeNumber)
        {
          try { _tds = (TOPdesk2) dse.GetDatasource(); }
          catch { throw new Exception("Only datasources of the type " + typeof(TOPdesk2).Name + " are allowed"); }
          _tds.SequenceChangeNumber = dse.SequenceChangeNumber;
        }
        return _tds;
      }
    }
    public bool SupportTargetFilter
    {
      get { return true; }
    }
    public override bool SupportsEmptyHandling
    {
      get { return true; }
    }
    /// <summary>
    /// Composite targets list every source column that any member entity maps, plus the entity-type
    /// column. Link targets list all their fields, and other targets list only fields that have an
    /// XML mapping.
    /// </summary>
    public List<string> TargetColumns
    {
      get
      {
        List<string> result = new List<string>();
        string target = (_mappings.Target);

        var source = tds.FindDSSource(target);
        var composite = source as CompositeSource;
        if (composite == null)
        {
          if (_TDLinks.Links.ContainsKey(target))
          {
            string sourceTarget = target;
            foreach (var fld in tds.FindDSSource(sourceTarget).Fields)
            {
              result.Add(fld.Name);
            }
            return result;
          }

          var mapping = GetXmlMappings().FirstOrDefault(x => x.InternalName == target);
          if (mapping == null)
          {
            return result;
          }
          var myFields = mapping.Fields;
          foreach (var fld in source.Fields)
          {
            if (myFields.Exists(x => x.FieldName == fld.CustomID))
            {
              result.Add(fld.Name);
            }
          }
        }
        else
        {
          foreach (var fld in source.Fields)
          {
            bool fieldFound = false;
            foreach (var ent in composite.Entities)
            {
              Dictionary<string, TDXmlFieldMapping> dic;
              // This branch reads the friendly-name dictionaries filled by GetXmlMappings.
              if (_xmlMappingFieldDict.TryGetValue(ent, out dic))
              {
                if (dic.ContainsKey(fld.Name))
                {
                  fieldFound = true;
                  break;
                }
              }
            }
            if (fieldFound)
            {
              result.Add(fld.Name);
            }
          }
          result.Add(EntityColumnName);
        }
        
        return result;
      }
    }
    
    public void DeleteLinks(System.Collections.IEnumerable rows, bool useUnid, string field1, string field2, ProgressEntryBase progressEntry = null)
    {
      // With useUnid the link columns are not looked up and null is passed on.
      var linkColumns = useUnid ? null : GetLinkColumns();
      _TDLinks.DeleteLinks(Mappings, linkColumns, AddMsg, rows, useUnid, field1, field2, progressEntry);
    }

    /// <summary>
    /// Returns three groups split by separator lines: sorted XML mapping names, then composites
    /// whose entities all have XML mappings, then link names.
    /// </summary>
    public List<string> Targets
    {
      get
      {
        List<string> result = new List<string>();
        List<TDXmlEntityMapping> mappings = GetXmlMappings();
        foreach (var map in mappings)
        {
          result.Add(map.InternalName);
        }
        result.Sort();

        result.Add("----------");

        List<string> nonLinks = new List<string>();
        foreach (CompositeSource source in tds.GetSources("Composite"))
        {
          // A composite is listed only when every one of its entities matches a mapping name; one
          // unmapped entity hides the whole composite.
          if (source.Entities.Count == source.Entities.Where(y => mappings.Exists(x => x.InternalName == y)).Count())
          {
            nonLinks.Add(source.Name);
          }
        }
        nonLinks.Sort();
        result.AddRange(nonLinks);

        result.Add("----------");

        nonLinks = _TDLinks.Links.Keys.ToList();
        nonLinks.Sort();
        result.AddRange(nonLinks);

        return result;
      }
    }
    public override bool SortTargets
    {
      get { return false; }
    }

    /// <summary>
    /// Creates a consolidation table and imports the data.
    /// </summary>
    public override void CreateAndImportTarget(string targetFilter, bool isServerFilter)
    {
      // Selects every non-display-only target column from the target table and imports the result
      // into a table named IMPORTED_TD_ followed by the target.
      Query query = new Query();
      // Create SELECT-part and fill it with the needed fields
      query.Select = new Select(query);
      // Create FROM-part and fill it with the needed DSTables
      string owner = tds.GetConnectionOption("DefaultOwner", "");
      string target = (_mappings.Target);
      Table RecordTable = new Table(query, target, owner);
      From from = new From(query, RecordTable);
      foreach (MappingLinkEntity mapping in MappingLinks)
      {
        if (!mapping.DisplayOnly)
        {
          Field desField = new Field(query, from, mapping.TargetColumn, mapping.TargetColumn);
          query.Select.Fields.Add(desField);
        }
      }
      Imports imports = new Imports(MainTask, this.the_context);
      string importTable = "IMPORTED_TD_" + target;
      // A server-side filter becomes the WHERE clause of the query sent to the datasource.
      if (targetFilter != "" & isServerFilter)
      {
        CustomCondition condition = new CustomCondition(query, targetFilter);
        query.Where = new Where(query, condition);
      }
      imports.ImportTD2MappingData(tds, query, importTable);
      if (targetFilter != "" && !isServerFilter)
      {
        //  for clientside implicite filtering 
        string deleteCommand = string.Format(@"DELETE [{0}{1}] WHERE NOT (case when ({2}) then 1 else 0 end) = 1", System.Prefix.Value, importTable, targetFilter);
        Job.ExecuteDirectNQ(DataSourceEntity.ImportConnection(-1), deleteCommand);
      }
    }

    public string EntityColumnName
    {
      get
      {
        if (entityColumnName == null)
        {
          entityColumnName = tds.GetConnectionOption("EntityColName");
        }
        return entityColumnName;
      }
    }

    public void StartConsolidate()
    {
      var server   = tds.GetConnectionOption("Server");
      var port     = tds.GetConnectionOption("Port");
      var username = tds.GetConnectionOption("User");
      var password = tds.GetConnectionOption("Password").DecryptAsHex();

      var serverUrlHeader = server.Contains("://") ? "" : "http://";
      importUri = string.Format("{0}{1}{2}{3}/tas/secure/xmlimporthttp?j_username={4}&j_password={5}",
        serverUrlHeader,
        server,
        (port != "" ? ":" : ""),
        port,
        WebUtility.UrlEncode(username),
        WebUtility.UrlEncode(password));

      entityDocuments = new Dictionary<string, XmlDocument>();
      entityCounts    = new Dictionary<string, int>();
      entityContainerNodes = new Dictionary<string, XmlElement>();
      
      // A composite target mixes rows of several entities, so one document is prepared for each
      // mapped entity instead of one for the target alone.
      isCompositeConsolidate = tds.FindDSSource(_mappings.Target) is CompositeSource;
      // Must run before InitEntityType, which reads _xmlMappings.
      GetXmlMappings(); // Zorg dat _xmlFields gevuld zijn voor alle mappings
      if(isCompositeConsolidate)
      {
        foreach (var entityMapping in _xmlMappings)
        {
          InitEntityType(entityMapping.InternalName);
        }
      }
      else
      {
        string name = _mappings.Target;
        InitEntityType(name);
      }
      
      authSession = new AuthSession();
      _proxy = System.Net.WebProxy.GetDefaultProxy();

      if (isCompositeConsolidate)
      {
        entityNameIndex = -1;
        var mappingLinks = this._mappings.MappingLink;
        // Mapping-link positions match the positions in each row's NewValues, so this index later
        // gives every row's entity name.
        for(int i = 0; i < mappingLinks.Count; i++)
        {
          if(mappingLinks[i].SourceColumn == EntityColumnName)
          {
            entityNameIndex = i;
            break;
          }
        }
        if(entityNameIndex == -1)
        {
          throw new ApplicationException("No Type column '" + EntityColumnName + "' found in source");
        }
      }
    }
    /// <summary>
    /// Starts a fresh document for an entity and resets its counter; the root uses RootNames[0] and
    /// holds one "kaarttype" element set to the mapping name.
    /// </summary>
    private void InitEntityType(string name)
    {
      entityCounts[name] = 0;
      var doc = new XmlDocument();
      entityDocuments[name] = doc;
      XmlDeclaration dec = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
      XmlElement root = doc.DocumentElement;
      doc.InsertBefore(dec, root);
      var entityMapping = _xmlMappings.First(x => x.InternalName == name);
      XmlElement RootElement = doc.CreateElement(entityMapping.RootNames[0]);
      doc.AppendChild(RootElement);
      XmlElement TypeElement = doc.CreateElement("kaarttype");
      TypeElement.InnerText = entityMapping.MappingName;
      RootElement.AppendChild(TypeElement);
      entityContainerNodes[name] = RootElement;
    }
    public void ConsolidateUpdates(ModificationType modification, ConsolidationActions actions, ConsolidateType consolidationType, ProgressEntryBase progressEntry)
    {
      ConsolidateUpdatesAndinserts(modification, actions, consolidationType, progressEntry);
    }
    private void ConsolidateUpdatesAndinserts(ModificationType modification, ConsolidationActions actions, ConsolidateType consolidationType, ProgressEntryBase progressEntry)
    {
      var xmlMappings = GetXmlMappings();
      bool match = false;
      var xmlFields = new List<Tuple<string, string>>();
      for (int i = 0; i < actions.Count; i++)
      {
        Pivot action = actions[i];

        string entName;
        if(isCompositeConsolidate)
        {
          // In composite mode each row names its own entity, and that name must be a key prepared
          // in StartConsolidate or the lookups below throw.
          entName = action.NewValues[entityNameIndex];
        }
        else
        {
          entName = _mappings.Target;
        }

        XmlElement RootElement = entityContainerNodes[entName];
        var fieldList     = _xmlMappingFieldDict[entName];
        var fieldListTech = _xmlMappingFieldDictTech[entName];
        var entityMapping = xmlMappings.FirstOrDefault(x => x.InternalName == entName);
        var doc = RootElement.OwnerDocument;
        // Each row becomes one child element named by RootNames[1], or "object" when no mapping is
        // found.
        XmlElement FirstElement = doc.CreateElement(entityMapping?.RootNames[1]??"object");
        RootElement.AppendChild(FirstElement);
        actions.LastIndex = i; // Needed for Progress event to inform user
        xmlFields.Clear();
        for (int j = 0; j < MappingLinks.Count; j++)
        {
          MappingLinkEntity mapping = MappingLinks[j];
          if (mapping.DisplayOnly)
            continue;
          if (modification == ModificationType.Update)
          {
            match = action.GetChanged(j);
            // An update sends a column when it changed and either its empty handling is not Ignore
            // or ManSourceOrElseTarget or its new value is non-empty. Export-only and key columns
            // are always sent, so an unchanged key still identifies the record.
            match &= ((mapping.FinalEmptyHandling != ConsEmptyFieldHandling.Ignore 
                    && mapping.FinalEmptyHandling != ConsEmptyFieldHandling.ManSourceOrElseTarget)
                      || !string.IsNullOrEmpty(action.NewValues[j]));
            match |= mapping.ExportOnly;
            match |= mapping.IsKey;
          }
          else // modification == Insert
          {
            // An insert sends every non-empty value, whether or not it counts as changed.
            match = !string.IsNullOrEmpty(action.NewValues[j]);  // empty mostly means DateTime.MinValue in the source. isNew is true for insert
          }
          TDXmlFieldMapping xmlInfo;
          // Columns without an XML mapping for this entity are skipped even when they match.
          if(match && fieldList.TryGetValue(mapping.TargetColumn, out xmlInfo))
          {
            var value = action.NewValues[j];
            if (xmlInfo.DataType == "xsd:dateTime" && !string.IsNullOrEmpty(value))
            {
              // TOPdesk rejects datetimes with fractional seconds. ex: 2018-03-30T13:37:00.000
              value = DateTime.Parse(value).ToString("yyyy-MM-ddTHH:mm:ss");
            }
            xmlFields.Add(new Tuple<string, string>(xmlInfo.SourceTag, value));
            // Add dependcies
            IEnumerable<string> dependancyList = xmlInfo.Dependencies;
            // Dependencies are XML field names; each one's value comes from the row's new values,
            // falling back to the old value when the new one is empty, so the dependent tag is
            // sent even if unchanged.
            foreach (var dep in dependancyList)
            {
              TDXmlFieldMapping xmlInfoDep;
              if (fieldListTech.TryGetValue(dep, out xmlInfoDep))
              {
                var indexOfTarget = _mappings.IndexOfTarget(xmlInfoDep.FriendlyName);
                var depValue = action.NewValues[indexOfTarget];
                if(string.IsNullOrEmpty(depValue))
                {
                  depValue = action.OldValues[indexOfTarget];
                }
                xmlFields.Add(new Tuple<string, string>(xmlInfoDep.SourceTag, depValue));
              }
            }
          }
        } 
        List<string> tmpNames = _xmlFields[entityMapping.SchemaName].Select(x => x.Item1).ToList();
        // Sorts tags into schema order; OrderBy is stable, and a tag missing from the schema gets
        // index -1 and sorts first.
        xmlFields = xmlFields.OrderBy(x => tmpNames.IndexOf(x.Item1)).ToList();
        var fieldsFromDoc = new HashSet<string>();
        // When a tag appears twice, for example as a direct column and as a dependency, only its
        // first value is written.
        foreach (var fld in xmlFields)
        {
          if (!fieldsFromDoc.Contains(fld.Item1))
          {
            fieldsFromDoc.Add(fld.Item1);
            XmlElement elem = doc.CreateElement(fld.Item1);
            elem.InnerText = fld.Item2;
            FirstElement.AppendChild(elem);
          }
        }
        entityCounts[entName]++;
        // The settings file is read again for each row, so the timeout and batch size apply from
        // the next row onwards.
        TDTranslationParser parser = new TDTranslationParser(this.tds?.DataSourceEntity?.Name);
        Dictionary<string,string> consSettings = parser.GetXmlConsolidationSettings((this.tds?.DataSourceEntity?.Name ?? "__NO_DATA_SOURCE_ACTIVE") + "_consoldation_xml_settings.ini", "consoldation_xml_settings.ini");
        String consValue;
        // Haal de timeout eruit
        if (!consSettings.TryGetValue("timeout", out consValue) || !int.TryParse(consValue, out timeoutRequest))
        {
          // A failed int.TryParse leaves timeoutRequest at 0, so the default must be written back.
          timeoutRequest = 600;
        }
        // Haal de batchsize eruit
        if (!consSettings.TryGetValue("batchsize", out consValue) || !int.TryParse(consValue, out batchSize))
        {
          batchSize = 100;
        }
        // For example, with a batch size of 100 the hundredth row triggers a post and a fresh
        // document. A batch size of 0 or less is never reached because the count is at least 1
        // here, so all rows wait for FinishConsolidate.
        if (entityCounts[entName] == batchSize) // Maximaal batchSize records per import
        {
          ProcessDocument(entityDocuments[entName]);
          InitEntityType(entName);
        }
        
        progressEntry.AddAmount(1);
      }
    }
    public void ConsolidateInserts(ModificationType modification, ConsolidationActions actions, ConsolidateType consolidationType, ProgressEntryBase progressEntry)
    {
      ConsolidateUpdatesAndinserts(modification, actions, consolidationType, progressEntry);
    }
    public void ConsolidateDeletes(ModificationType modification, ConsolidationActions actions, ConsolidateType consolidationType, ProgressEntryBase progressEntry)
    {
    }

    /// <summary>
    /// Posts only documents holding unsent rows; a document restarted right after a batch post has
    /// a count of zero and is skipped.
    /// </summary>
    public void FinishConsolidate()
    {
      foreach (string entName in entityDocuments.Keys)
      {
        if (entityCounts[entName] != 0)
        {
          // Als we geconsolideerd hebben
          XmlDocument doc = entityDocuments[entName];
          ProcessDocument(doc);
        }
      }
    }
    
    private void ProcessDocument(XmlDocument doc)
    {
      HttpWebResponse httpWebResponse;
      var password = tds.GetConnectionOption("Password").DecryptAsHex();
      var username = tds.GetConnectionOption("User");
      
      // The stream is rewound after saving so the request body is read from the first byte.
      MemoryStream ms = new MemoryStream();
      doc.Save(ms);
      ms.Position = 0;
      var response = authSession.Process(
            importUri, _proxy,
            username,
            password,
            out httpWebResponse,
            timeoutRequest,
            "Topdesk Error: ",
            "POST",
            outStream: ms);

      // An empty response is treated as success. Otherwise each child of "acknowledgements" that
      // is not "etl" is reported with its error and original message. Without that node, any
      // response lacking an Ok message is reported raw.
      if (!string.IsNullOrEmpty(response))
      {
        var xmlResponse = new XmlDocument();
        xmlResponse.LoadXml(response);
        var nodeAck = xmlResponse.SelectSingleNode("acknowledgements");
        if (nodeAck != null)
        {
          for (int j = 0; j < nodeAck.ChildNodes.Count; j++)
          {
            if (nodeAck.ChildNodes[j].Name != "etl")
            {
              var errorNode = nodeAck.ChildNodes[j];
              AddMsg("Topdesk Error: " + errorNode.SelectSingleNode("erroretl").InnerText + "\r\n" +
                "Request part: " + errorNode.SelectSingleNode("originalmessage").InnerText);
            }
          }
        }
        else if(!response.Contains("<message>Ok</message>"))
        {
          AddMsg("Topdesk Error: " + response);
        }
      }

    }

    /// <summary>
    /// Fixed prefix for this service's consolidation names.
    /// </summary>
    public string ConsolidationPrefix
    {
      get { return "TD_"; }
    }
    
    #region IConsolidationService Members


    public TaskEntity TargetTask
    {
      get
      {
        throw new NotSupportedException();
      }
    }

    public System.Collections.Hashtable TargetPrimaryKeys
    {
      get
      {
        throw new NotSupportedException();
      }
    }

    #endregion

  }
}
