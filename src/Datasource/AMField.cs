/*
 * Table field with its API field type; SqlField returns CustomID.
 */
namespace LORBEFEN.Datasource
{
    public class AmField : DSField
    {
        public AMFieldTypes FieldType;
        public AmField(string name) : base(name)
        {
        }
        public string SqlField
        {
            get { return this.CustomID; }
        }
    }
}
