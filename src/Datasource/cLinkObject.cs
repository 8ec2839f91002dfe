namespace LORBEFEN.Datasource
{
    public struct cLinkObject
    {
        /// <summary>
        /// Foreign key column; ColPK and TablePK hold the primary key side of the link.
        /// </summary>
        public string ColFK;   //gelinkt veld
        public string ColPK;  
        public string TablePK;  //tabel
        public string TableFK;
        public string Rel_col_to;   //is weer bondsite of tech site object dit is voor situatie als tabellen n-n koppelen ..
    }
}
