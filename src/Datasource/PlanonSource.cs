/*
 * Model types for Planon sources. A source has its owner fixed to "Planon" and carries table name,
 * entity type, caption id and asset category. Field types carry the Planon field name and ids.
 * Reference fields resolve their target field lazily on the referenced source. Asset categories
 * form a tree through AddChild, and GetAllSubCats flattens it.
 */
using System.Collections.Generic;

namespace LORBEFEN.Datasource {
	public class PlanonSource : DSSource {
		public bool Supported { get; set; }
		public string TableNm { get; set; }
		public PlanonSourceType EntityType { get; set; }
		public int CaptionID { get; set; }
        public PlanonAssetCategory Category { get; set; }
		public PlanonSource(string name, string tableNm, string sysName, PlanonSourceType entityType, int captionId,
            Catalog catalog, PlanonAssetCategory cat)
			: base(name, "Planon", catalog) {
			TableNm = tableNm;
			// The system name is stored as CustomID, which Sources.FindSourceByCustomID matches
			// exactly.
			CustomID = sysName;
			EntityType = entityType;
			CaptionID = captionId;
            Category = cat;
		}
		/// <summary>
		/// Matches FieldNm exactly, with case, and returns the first match or null.
		/// </summary>
		public PlanonFieldBase FindFieldByFieldName(string fieldName) {
			foreach (PlanonFieldBase field in Fields) {
				if (field.FieldNm == fieldName) return field;
			}
			return null;
		}
	}

	public class PlanonFieldBase : DSField {
		public string FieldNm { get; set; }
		public PlanonFieldBase(string name) : base(name) {
		}
	}
	public class PlanonField : PlanonFieldBase {
		public int ID { get; set; }
		public string WSName { get; set; }
		public bool CanBeTextual { get; set; }
        public PlanonBaseType BaseType { get; set; }
        public PlanonField(string name, string fieldNm, int id, string sysName, string wsName, bool canBeTextual, PlanonBaseType baseType) : base(name) {
			FieldNm = fieldNm;
			// The system name becomes CustomID, which PlanonRefField.RefField looks up on the
			// referenced source.
			CustomID = sysName;
			ID = id;
			CanBeTextual = canBeTextual;
			WSName = wsName;
            BaseType = baseType;
		}
	}

	public class PlanonRefField : PlanonFieldBase {
		string _refName;
		PlanonField _refField;
		public PlanonRefField(string name, PlanonField parentField, PlanonSource refSource, string refName) : base(name) {
			RefSource = refSource;
			ParentField = parentField;
			_refName = refName;
		}
		public PlanonField ParentField { get; private set; }
		public PlanonSource RefSource { get; private set; }
		/// <summary>
		/// Resolved on first read by finding _refName among RefSource's fields by CustomID, then
		/// cached; while no match is found, each read searches again.
		/// </summary>
		public PlanonField RefField {
			get {
				if (_refField == null) {
					_refField = (PlanonField)RefSource.Fields.FindByCustomID(_refName);
				}
				return _refField;
			}
		}
    }

    public class PlanonPersonTypeField : PlanonFieldBase {
        public PlanonPersonTypeField(string name, int num) : base(name) {
            Number = num;
            // For person-type fields the Planon field name is the display name itself.
            FieldNm = name;
        }
        public int Number { get; private set; }
    }

    public class PlanonInventoryGroup {
        public PlanonInventoryGroup() {
            Categories = new Dictionary<int, PlanonAssetCategory>();
        }
        public string Name { get; set; }
        public int ID { get; set; }
        public string Code { get; set; }
        public Dictionary<int, PlanonAssetCategory> Categories { get; set; }
        public PlanonAssetCategory RootCategory { get; set; }
    }

    public class PlanonAssetCategory {
        public string Name {get; set;}
        public int ID { get; set; }
        public int ParentID { get; set; }
        public string CodeGroup { get; set; }
        public List<PlanonAssetCategory> SubCats;
        public PlanonAssetCategory ParentCat { get; set; }

        /// <summary>
        /// Creates the child list lazily and sets the back link; the child is not removed from any
        /// earlier parent's list.
        /// </summary>
        public void AddChild(PlanonAssetCategory cat) {
            if (SubCats == null) {
                SubCats = new List<PlanonAssetCategory>();
            }
            SubCats.Add(cat);
            cat.ParentCat = this;
        }

        /// <summary>
        /// Appends this category, then each subtree depth-first into the caller's list: a root with
        /// children A (which has A1) and B yields root, A, A1, B.
        /// </summary>
        public void GetAllSubCats(List<PlanonAssetCategory> cats) {
            cats.Add(this);
            if (SubCats != null) {
                foreach (var cat in SubCats) {
                    cat.GetAllSubCats(cats);
                }
            }
        }
    }

}
