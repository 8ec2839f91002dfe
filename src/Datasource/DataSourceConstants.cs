/*
 * Holds one shared string constant and a class attribute that tags a data source class with
 * catalog data: a type name, a display name, the data source and consolidation types, and an
 * integer type ID. All of these are fixed at construction and read-only afterwards.
 */
using System;
using System.Xml.Serialization;


namespace LORBEFEN.Datasource
{
	public abstract class DataSourceConstants
	{
		public const string CONCAT_STRING = "###";

	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple=false)]
	public class DSCatalogInfoAttribute : Attribute
		
	{
		/// <summary>
		/// The sixth argument is accepted and discarded; the other five go to the five-argument
		/// constructor.
		/// </summary>
		public DSCatalogInfoAttribute(string typeName, string friendlyName, Type datasourcetype, Type consolidationType, int datasourceType, string notUsed)
			: this(typeName,friendlyName, datasourcetype,consolidationType,datasourceType)
		{ }

		public DSCatalogInfoAttribute(string typeName, string friendlyName, Type datasource,Type consolidationType, int datasourceType)
		{
			_typeName =typeName; 
			_friendlyName=friendlyName; 
			_datasoureType=datasource;
			_datasourceTypeID=datasourceType; 
			_consolidationType=consolidationType; 
		}
		private string _typeName;
		public string TypeName{get{return _typeName;}}

		private string _friendlyName;
		public string FiendlyName{ get{ return _friendlyName;}}

		private int _datasourceTypeID;
		public int DatasourceTypeID {get{return _datasourceTypeID;}}
		
		private Type _datasoureType; 
		public Type DatasourceType{ get{return _datasoureType;    }}
		
		private Type _consolidationType; 
		public Type ConsolidationType {get{return _consolidationType;} }

		public override string ToString()
		{
			// Returns the display name, so lists that show the attribute show that name.
			return FiendlyName;
		}
	}
}
