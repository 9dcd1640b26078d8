/*
 * Holds one row of the ImportFormatDesign table. It has a table-name constant, per-column
 * constants naming each column's .NET type, and matching string properties over private fields.
 * The class has no logic, so it keeps whatever strings callers assign, including null.
 */
namespace SeldaRix
{
    #region Table Definition for tbl_ImportFormatDesign
    public class tbl_ImportFormatDesign
    {
        public const string TableName = "ImportFormatDesign";

        public const string ct_ColumnName = "System.String";
        public const string ct_AliasName = "System.String";
        public const string ct_FormatName = "System.String";
        /// <summary>
        /// Describes the TableName column of the row. It is distinct from the class-level TableName
        /// constant above, and the two names differ only by the ct_ prefix.
        /// </summary>
        public const string ct_TableName = "System.String";
        public const string ct_OrderNo = "System.Int32";
        public const string ct_ColumnWidth = "System.Int32";
        public const string ct_DataType = "System.String";

        private string _ColumnName;
        private string _AliasName;
        private string _FormatName;
        private string _TableName;
        private string _OrderNo;
        private string _ColumnWidth;
        private string _DataType;

        public string cl_ColumnName
        {
            get { return _ColumnName; }
            set { _ColumnName = value; }
        }
        public string cl_AliasName
        {
            get { return _AliasName; }
            set { _AliasName = value; }
        }
        public string cl_FormatName
        {
            get { return _FormatName; }
            set { _FormatName = value; }
        }
        public string cl_TableName
        {
            get { return _TableName; }
            set { _TableName = value; }
        }
        /// <summary>
        /// OrderNo and ColumnWidth are Int32 columns, but the property accepts any text, so a value
        /// like "10" needs int.Parse before numeric use.
        /// </summary>
        public string cl_OrderNo
        {
            get { return _OrderNo; }
            set { _OrderNo = value; }
        }
        public string cl_ColumnWidth
        {
            get { return _ColumnWidth; }
            set { _ColumnWidth = value; }
        }
        public string cl_DataType
        {
            get { return _DataType; }
            set { _DataType = value; }
        }
    }
    #endregion
}
