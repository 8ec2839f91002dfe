/*
 * Turns one row of a mapping query into a bindable list of attribute rows that compare old and new
 * values. PivotProvider holds the mapping settings and creates one Pivot per row, using the
 * mapping's own links unless others are given. The Pivot constructor reads columns named by a
 * prefix letter plus a link index and turns every value into a string. It stores T columns as old
 * values, S columns as new values and C columns as blocking flags, then works out a state for each
 * attribute and for the whole row. Data binding sees each row as its int position through the
 * IList indexer, and PivotPropertyDescriptor turns that position plus a fixed column number into a
 * Pivot.GetValue call.
 */
namespace LORBEFEN.Processing
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Collections;
	using System.Globalization;

	using LORBEFEN.CollectionClasses;
	using LORBEFEN.EntityClasses;

	/// <summary>
	/// Read-only descriptor for one pivot column. The component passed in must be a boxed int row
	/// index, as produced by Pivot's IList indexer, or the cast in GetValue throws.
	/// </summary>
	public class PivotPropertyDescriptor : PropertyDescriptor 
	{
		private string _name;

		private Pivot _pivot; 
		private Type _type;
		/// <summary>
		/// Column number handed to Pivot.GetValue; only 0 to 9 give a value, any other number
		/// yields null.
		/// </summary>
		private int _index;


		public PivotPropertyDescriptor(string name, Pivot pivot, Type type, int index)
			: base(name, null)
		{
			_name = name;
			_pivot = pivot;
			_type = type;
			_index = index;
		}

		public override bool CanResetValue(object component) 
		{
			return false;
		}

		public override object GetValue(object component)
		{
			return _pivot.GetValue((int)component, _index);
		}

		/// <summary>
		/// Writes are discarded, matching IsReadOnly.
		/// </summary>
		public override void SetValue(object component, object val) { }

		public override bool IsReadOnly
		{
			get { return true; }
		}

		public override string Name
		{
			get
			{
				return _name;
			}
		}

		public override Type ComponentType
		{
			get { return typeof(Pivot); }
		}

		public override Type PropertyType
		{
			get { return _type; }
		}		

		public override void ResetValue(object component) { }

		public override bool ShouldSerializeValue(object component)
		{
			return false;
		}
	}

	/// <summary>
	/// Creates Pivot rows for one mapping. Newline correction is computed once in the constructor
	/// and then passed to every pivot it creates.
	/// </summary>
	public class PivotProvider
	{
		MappingEntity _mappings;
		string[] _columnNames;

		/// <summary>
		/// Runs the single-argument constructor first, then replaces its empty column list with the
		/// query's column names, which Pivot pairs with the values by position.
		/// </summary>
		public PivotProvider(MappingEntity mappings, string[] columnNames) : this(mappings)
		{
			_columnNames = columnNames;
		}

		Hashtable cache = new Hashtable();

		public PivotProvider(MappingEntity mappings)
		{
			_mappings = mappings;
			// With no column names, Pivot stops before the first value, so every attribute keeps
			// its initial value.
			_columnNames = new string[0];
			_mappings.CalcNewLineCorrection();
		}

		public Pivot CreatePivot(object[] values, MappingLinkCollection mappingLinks)
		{
			// Spezielles MappingLink- Ergebnis ist möglich
			if (mappingLinks == null) {
				// The link count sets the pivot's row count, and each column name's numeric suffix
				// indexes into these links.
				mappingLinks = _mappings.MappingLink;
			}

			return new Pivot(_columnNames, values, 
				mappingLinks, 
				_mappings.DiffNullAndEmpty, 
				_mappings.NewLineCorrection);
		}

		/// <summary>
		/// Copies entries from another provider's cache; keys already present keep their current
		/// value.
		/// </summary>
		public void AddCache(PivotProvider pp)
		{
			foreach (DictionaryEntry de in pp.cache)
			{
				if (!cache.ContainsKey(de.Key))
				{
					cache.Add(de.Key, de.Value);
				}
			}
		}
	}

	public class Pivot : CollectionBase, ITypedList, IList
	{
		/// <summary>
		/// Marks a database null when null and empty are kept apart. Read S and T values equal to
		/// it become null, while attributes with no S or T column keep this marker.
		/// </summary>
		const string NullValue = "\0@\0";

		/// <summary>
		/// Stays null until a __$PK column is read.
		/// </summary>
		Dictionary<string, object> _realPk = null;

		int _length;
		String[]    _oldValues;
		String[]    _newValues;
		AttributeState[] _attributeStates;

		MappingLinkCollection _mappingLinks;
		AttributeState _state;
		Hashtable _colTypes;

		/// <summary>
		/// Allocated and filled only by CalcChanges, and read by GetChanged.
		/// </summary>
		bool[] changes = null;		// Neu, um MsgMan anzuzeigen, vgl. GetChanged

		public string[] OldValues
		{
			get { return _oldValues; }
		}

		public string[] NewValues
		{
			get { return _newValues; }
		}

		public AttributeState State
		{
			get { return _state; }
		}

		public bool DiffNullAndEmpty
		{
			get { return _diffNullAndEmpty; }
		}

		public string KeyValue { get; set; }


		/// <summary>
		/// Each changed attribute that is neither a key nor display-only gets a flag ORed onto its
		/// existing state. The overall state then reflects whether any manual and any automatic
		/// change exists; for example, one automatic and one manual change give Both.
		/// </summary>
		private void CalcState()
		{
			// Erweiterung für Angabe ob man Automatischen Import blockieren will
			// _state kann dann: Blocked | ohne Automatic sein
			// 
			// Blocken ist nicht auf den Attributstatus bezogen, sondern kommt aus Column

			bool hasManualMBU = false;
			bool hasAuto = false;

			MappingLinkCollection mblcoll = _mappingLinks;

			for (int i = 0; i < _length; i++)
			{
				MappingLinkEntity mbl = mblcoll[i];

				if (mbl.DisplayOnly)		// Status wird jetzt geändert womit sinnvoll die Zeile nicht angezeigt wird
					continue;

                // LEIDER WIRD AUCH EIN SPALTE ALS GEAENDERT MARKIERT, WENN SIE AUSGEFUELLT IST, OHNE 
                // NEW LINE ANPASSUNG
				if (_oldValues[i] != _newValues[i] && !mbl.IsKey)
				{
					// Under Ignore or ManSourceOrElseTarget, an empty or null new value is flagged
					// Ignored and counts as neither a manual nor an automatic change.
					if (mbl.FinalEmptyHandling == ConsEmptyFieldHandling.Ignore ||
						mbl.FinalEmptyHandling == ConsEmptyFieldHandling.ManSourceOrElseTarget) 
					{

						if (String.IsNullOrEmpty(_newValues[i])) 
						{
							_attributeStates[i] |= AttributeState.Ignored;
							continue;
						}
					}

					// The branches are tried in order and only one applies, so a link that is both
					// automatic and export-only gets only Auto.
					if (mbl.Automatic) 
					{
						hasAuto = true;
						_attributeStates[i] |= AttributeState.Auto;
					} 
					else if (mbl.ExportOnly) 
					{
						_attributeStates[i] |= AttributeState.ExportOnly;
					} 
					else if (mbl.OrderOnly) 
					{
						_attributeStates[i] |= AttributeState.OrderOnly;
					}
					else if (mbl.DisplayOnly)
					{
						_attributeStates[i] |= AttributeState.DisplayOnly;
					} 
					else 
					{
						hasManualMBU = true;
						_attributeStates[i] |= AttributeState.Manual;
					}
				}
			}

			if (hasManualMBU && hasAuto)
				_state = AttributeState.Both;
			else if (hasManualMBU)
				_state = AttributeState.Manual;
			else if (hasAuto)
				_state = AttributeState.Auto;
			else 
				_state = AttributeState.Unchanged;

			// _autoblocked comes from the C columns read in the constructor, so Blocked can be
			// added even when no change was counted, giving Unchanged | Blocked.
			if (_autoblocked)			// d.h. mindestens ein Feld wird blockiert
				_state |= AttributeState.Blocked;
		}

		public bool CanUpdate(int index)
		{
			return (int)_attributeStates[index] < 100;
		}

		bool _autoblocked;

		/// <summary>
		/// Mindestens ein Feld (in mbl.automatic) wurde blockiert
		/// </summary>
		public bool AutoBlocked
		{
			get { return _autoblocked; }
		}

		public Hashtable ColumnTypes
		{
			get { return _colTypes; }
		}

		/// <summary>
		/// The returned flag is the one stored by the most recent CalcChanges, so that must run
		/// first; before it, changes is null.
		/// </summary>
		public bool GetChanged(int index)
		{
            this.CalculateChanged(index, true, false, false);    // Später, wenn auto/manu belegt werden
			return this.changes[index];
		}

		Dictionary<string, object> _otherSysValues = new Dictionary<string, object>();
		bool _diffNullAndEmpty;

		/// <summary>
		/// values must line up with columns by position. Every non-special column name must be one
		/// letter followed by a valid index into mappingLinks.
		/// </summary>
		public Pivot(string[] columns, object[] values, MappingLinkCollection mappingLinks,
			bool diffNullAndEmpty, bool newLineCorrection)
		{
			_diffNullAndEmpty = diffNullAndEmpty;
			MappingLinkCollection mbl = mappingLinks;
			_mappingLinks = mappingLinks;

			// Kollektionen für Datenbehaelter
			_colTypes = new Hashtable();

			// Wieviele Attribute sind in der View
			_length = mbl.Count;

			_oldValues   = new string[_length];
			_newValues   = new string[_length];
			_attributeStates = new AttributeState[_length];

			for (int i = 0; i < _length; i++) 
			{
				// Every attribute starts with the null marker or an empty string, so an attribute
				// missing from the row has equal old and new values.
				_oldValues[i] = (DiffNullAndEmpty)? NullValue : string.Empty;
				_newValues[i] = (DiffNullAndEmpty)? NullValue : string.Empty;

				if (mbl[i].IsKey) 
				{
					_attributeStates[i] = AttributeState.Key;
				}
				else
				{
					_attributeStates[i] = AttributeState.None;
				}
			}

			// über Union- Query lesen:
			for (int i = 0; i < values.Length; i++)
			{
				// ICM_ROWID hat gefehlt
				if ( i >= columns.Length)
					break;

				string ColumnName = columns[i];

				// Unterscheidet sich ColumnName im Prefix? S/T/K/A
				// ColumnName ist z.B. S19
				if (ColumnName == "ICM_RowID")
				{
				    continue;
				}

				// __$PK columns go to RealPK, other __$ columns to OtherSysValues. Neither is
				// mapped to an attribute.
				if (ColumnName.StartsWith("__$")) // PK Sonderzeichen
				{
					// Sonderspalten
					if (!ColumnName.StartsWith("__$PK")) 
					{
						// Alle sonstigen Sonderspalten muessten auftauchen
						_otherSysValues[ColumnName] = values[i];
						continue;
					}

					// __$PK Spalten in späteren Eintrag schreiben
					if (_realPk == null)
						_realPk = new Dictionary<string, object>();

					// A repeated __$PK name overwrites the earlier value.
					_realPk[ColumnName] = values[i];
					continue;
				}

				// 0xxx = Sollte die vorderste Position im Array
				// MappingLink[] sein

				int index = Convert.ToInt32(ColumnName.Substring(1));
			    // Datentyp siehe TypeCodes
				char prefix = ColumnName[0];

				// Kompatibilität wieder herstellen
				object buffer = values[i];

				// Records a Type object for a null value but the type's name string otherwise. Add
				// throws if the same column name appears twice.
				if (buffer == null)
				{
					_colTypes.Add(ColumnName, typeof(System.DBNull));
				}
				else
				{
					_colTypes.Add(ColumnName, buffer.GetType().ToString());
				}

				// From here on, buffer is never null, so the ToString calls below cannot fail on
				// it.
				if (buffer == null || buffer is System.DBNull) 
				{
					buffer = (DiffNullAndEmpty)? NullValue : string.Empty;
				}
				
				// Bools become "0" or "1".
				if (buffer is bool)
				{
					// Bool verzwicken
					if (((bool)buffer).ToString().ToLower() == "false") 
					{
						buffer = "0";
					}
					else if (((bool)buffer).ToString().ToLower() == "true") 
					{
						buffer = "1";
					}
					else
					{
						buffer = string.Empty;
					}
				}

				if (buffer is System.DateTime)
				{
					// DateTime values get one fixed text format, so old and new values compare as
					// equal strings.
					buffer = ((System.DateTime)buffer).ToString("yyyy.MM.dd HH:mm:ss.fff");
				}
                else
                {
                    // For IsDateTime links, text values are parsed and rewritten in the same
                    // format. The current culture is tried first, then the exact pattern with a
                    // colon before the milliseconds. Text that fails both stays as it is.
                    if (mbl[index].IsDateTime == true)
                    {
                        DateTime dt;
                        if (DateTime.TryParse(buffer.ToString(), out dt))
                        {
                            buffer = dt.ToString("yyyy.MM.dd HH:mm:ss.fff");
                        }
                        else if (DateTime.TryParseExact(buffer.ToString(), "yyyy-MM-dd HH:mm:ss:fff", CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
                        {
                            buffer = dt.ToString("yyyy.MM.dd HH:mm:ss.fff");
                        }
                    }
                }

				// Byte arrays become "0x" followed by two uppercase hex digits per byte. For
				// example, bytes 1 and 171 give "0x01AB", and an empty array gives "0x".
				if (buffer is Byte[])
				{
					string sBuffer = string.Empty;

					foreach (byte b in (Byte[])buffer)
					{
						sBuffer = sBuffer + b.ToString("X2");
					}

					buffer = "0x" + sBuffer;
				}
				else
				{
					buffer = buffer.ToString();
				}

				switch (prefix)
				{
					case 'S':
						string snew = (string)buffer;
						if (newLineCorrection) {
							// Every LF becomes CRLF, and then doubled CRs are collapsed. For
							// example, "a\nb" becomes "a\r\nb", while "a\r\nb" first becomes
							// "a\r\r\nb" and returns to "a\r\nb".
							snew = snew.Replace("\n", "\r\n").Replace("\r\r\n", "\r\n");
						}
						// Only a value read from the row becomes null here; attributes without an
						// S column keep their initial value.
						if (snew == NullValue) {
							snew = null;
						}
						_newValues[index] = snew;
						break;

					case 'T':
						string sold = (string)buffer;
						if (newLineCorrection) {
							sold = sold.Replace("\n", "\r\n").Replace("\r\r\n", "\r\n");
						}
						if (sold == NullValue) {
							sold = null;
						}
						_oldValues[index] = sold;
						break;

					case 'C':
					{
						// A C value of "0" blocks the attribute only if its new and old values
						// already differ, so the S and T columns for this index must come earlier
						// in the row. Blocked replaces the Key or None state, and CalcState later
						// ORs change flags onto it.
						MappingLinkEntity mblent = mbl[index];

						// Blockiert wurde angegeben Achtung später, muss Wert nicht existieren
						// und nicht 0 sein !!;
						bool blocked = (buffer.ToString() == "0" && _newValues[index] != _oldValues[index]);
						// Spezielle Infos sammeln, konkret: Mindestens ein Feld wird in automatic geblockt
						if (mblent.Automatic)
						{
							// _autoblocked only ever turns on, so one blocked automatic field is
							// enough.
							_autoblocked |= blocked;
						}

						if (blocked) 
						{
							_attributeStates[index] = AttributeState.Blocked;
						}
						break;
					}
				}
			}

			// Attribut- Status indivdual generell und somit auch blockiert berücksichtigen.
			// Bislang kein Blocked- Status

			CalcState();
		}


		/// <summary>
		/// calculate changes considering auto-se/manu-set, log-only
		/// (compare calculation in GetChanged())
		/// </summary>
		public void CalcChanges(bool auto, bool manual, bool logOnly)
		{
			// autoSet, manualSet, logOnly
			int count = _mappingLinks.Count;
			// Each call replaces the array, so GetChanged reflects the options of the last call.
			changes = new bool[count];
			for (int i = 0; i < count; i++)
			{
				changes[i] = CalculateChanged(i, auto, manual, logOnly);
			}
		}


		/// <summary>
		/// Column numbers match the descriptors from GetItemProperties and the names in the string
		/// indexer. Columns 4 to 7 recompute the difference on each call and ignore blocking, and
		/// column 8 returns the state as an int.
		/// </summary>
		public object GetValue(int row, int col)
		{
			MappingLinkCollection b = _mappingLinks;
			switch (col)
			{
				case 0:
					return b[row].Name;
				case 1:
					return _oldValues[row];
				case 2:
					return _newValues[row];
				case 3:
					return b[row].Automatic;
				case 4:
					return _oldValues[row] != _newValues[row] && 
						   !b[row].Automatic && 
						   !b[row].ExportOnly &&
						   !b[row].Auxiliary;
				case 5:
					return _oldValues[row] != _newValues[row] && b[row].Automatic;
				case 6:
					return _oldValues[row] != _newValues[row] && !b[row].Auxiliary;
				case 7:
					return _oldValues[row] != _newValues[row] && b[row].ExportOnly;
				case 8:
					return (int)_attributeStates[row];
				case 9:
					return _attributeStates[row].ToString();
			}

			return null;
		}

		public UpdateAction Action { get; set; }

		/// <summary>
		///  Details vgl. Forms als höchste Forderung für Speicherung, wir brauchen hier nur die
		/// Keys
		/// </summary>
		public Dictionary<string, object> RealPK
		{
			get { return _realPk; }
		}

		public Dictionary<string, object> OtherSysValues
		{
			get { return _otherSysValues; }
		}

		int ICollection.Count
		{
			get
			{
				return _length;
			}
		}

		public int Count
		{
			get
			{
				return _length;
			}
		}


		public object this[int row, string columnName]
		{
			get
			{
				// Names are matched after ToLower, so "OldValue" and "oldvalue" both give column
				// 1; unknown names return null.
				switch (columnName.ToLower())
				{
					case "caption":
						return GetValue(row, 0);
					case "oldvalue":
						return GetValue(row, 1);
					case "newvalue":
						return GetValue(row, 2);
					case "autoupd":
						return GetValue(row, 3);
					case "changednorm":
						return GetValue(row, 4);
					case "changedauto":
						return GetValue(row, 5);
					case "changed":
						return GetValue(row, 6);
					case "changedexportonly":
						return GetValue(row, 7);
					case "attributestate":
						return GetValue(row, 8);
					case "attributestatename":
						return GetValue(row, 9);
				}

				return null;
			}
		}

		/// <summary>
		/// The list accessors are not used. Each call builds fresh descriptors bound to this pivot,
		/// in the same order as GetValue's column numbers.
		/// </summary>
		public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
		{
			PropertyDescriptorCollection descriptions = new PropertyDescriptorCollection(new PropertyDescriptor[]
				{
					new PivotPropertyDescriptor("Caption", this, typeof(string), 0),
					new PivotPropertyDescriptor("OldValue", this, typeof(string), 1),
					new PivotPropertyDescriptor("NewValue", this, typeof(string), 2),
					new PivotPropertyDescriptor("AutoUpd", this, typeof(bool), 3),
					new PivotPropertyDescriptor("ChangedNorm", this, typeof(bool), 4),
					new PivotPropertyDescriptor("ChangedAuto", this, typeof(bool), 5),
					new PivotPropertyDescriptor("Changed", this, typeof(bool), 6),
					new PivotPropertyDescriptor("ChangedExportOnly", this, typeof(bool), 7),
					new PivotPropertyDescriptor("AttributeState", this, typeof(byte), 8),
					new PivotPropertyDescriptor("AttributeStateName", this, typeof(string), 9),
				});

			return descriptions;
		}

		public string GetListName(PropertyDescriptor[] listAccessors)
		{
			return "MyList";
		}


		object IList.this[int index]
		{
			get
			{
				// Each list item is its own position, which PivotPropertyDescriptor.GetValue casts
				// back to the row index.
				return index;
			}
			set
			{
			}
		}

		/// <summary>
		/// A key, export-only or auxiliary attribute is never reported as changed. Otherwise a
		/// difference counts when automatic updates are selected for an automatic link, when manual
		/// updates are selected for the ExportOnce or PersistSetting actions outside log-only mode,
		/// or when the link is manual in log-only mode. Blocking is then applied unless the action
		/// is ExportUnconditional.
		/// </summary>
		private bool CalculateChanged(int index, bool auto, bool manual, bool logOnly)
		{
			MappingLinkEntity mbl = _mappingLinks[index];

			if (mbl.IsKey || mbl.ExportOnly || mbl.Auxiliary)
				return false;

			bool changes = (this.OldValues[index] != this.NewValues[index]); 

			// && binds tighter than ||, so this is three alternatives ANDed with the difference.
			// Example: with auto true, manual false and an Automatic link whose values are "1" and
			// "2", the result is true; it then stands only if the attribute is not blocked.
			changes = (auto && mbl.Automatic 
				|| manual 
				&& (this.Action == UpdateAction.ExportOnce || this.Action == UpdateAction.PersistSetting)
				&& !logOnly
				|| mbl.Manual && manual && logOnly)
				& changes;

			// Bei unbedingtem Export wird die Blockierung nicht berücksichtigt
			if (this.Action != UpdateAction.ExportUnconditional && changes)
			{
				changes = !IsBlocked(index);
			}

			return changes;
		}

		/// <summary>
		/// Returns true, if the item was blocked.
		/// </summary>
		/// <param name="index"></param>
		public bool IsBlocked(int index)
		{
			// Column 8 returns the state as an int. Testing the Blocked bits means combined states
			// such as Blocked | Auto still count.
			AttributeState state = (AttributeState)GetValue(index, 8);

			return (state & AttributeState.Blocked) == AttributeState.Blocked;
		}
	}

	/// <summary>
	/// Custom formatter for bools, used by passing it as the provider to String.Format. GetFormat
	/// returns this object only when an ICustomFormatter is requested.
	/// </summary>
	public class BoolFormatProvider : IFormatProvider, ICustomFormatter
	{
		public string Format(string format,  object arg,  IFormatProvider formatProvider)
		{
			// arg must be a bool; any other type, or null, throws before the format is looked at.
			bool b = (bool)arg;
			// Trimming and lowercasing let " YN " or "Num" match; a null format falls to the
			// default branch.
			format = format == null ? null : format.Trim().ToLower();

			switch (format)
			{
				case "yn":
					if (b)
						return "Yes";
					return "No";

				case "tf":
					if (b)
						return "True";
					return "False";

				case "num":
					if (b)
						return "1";
					return "0";

				default:
					if (arg is IFormattable)
					{
						return ((IFormattable)arg).ToString(format, formatProvider);
					} 
					return arg.ToString();
			}
		}

		public object GetFormat(Type formatType)
		{
			if (formatType == typeof(ICustomFormatter))
				return this;
			return null;
		}
	}

}
