/*
 * Describes a record shape named LocMaster with seven columns, three of which (CodeType, CodeID
 * and CodeName) share names with tbl_CodeMast. Each ct_ constant gives a column's .NET type name,
 * all System.String, and each cl_ property holds the value as text that starts null and is set
 * without checks.
 */
using System;

namespace SeldaRix
{
	public class tbl_LocMaster
	{
		public const string TableName = "LocMaster";

        public const String ct_CodeType = "System.String";
        public const String ct_CodeID = "System.String";
        public const String ct_CodeName = "System.String";
        /// <summary>
        /// AreaCode, ZipStart and TelStart are strings, so leading zeros, as in "0123", are
        /// preserved where a numeric type would drop them.
        /// </summary>
        public const String ct_AreaCode = "System.String";
        public const String ct_ZipStart = "System.String";
        public const String ct_TelStart = "System.String";
        public const String ct_CName = "System.String";

        private string _cl_CodeType;
        public string cl_CodeType
        {
            get { return _cl_CodeType; }
            set { _cl_CodeType= value; }
        }

        private string _cl_CodeID;
        public string cl_CodeID
        {
            get { return _cl_CodeID; }
            set { _cl_CodeID= value; }
        }

        private string _cl_CodeName;
        public string cl_CodeName
        {
            get { return _cl_CodeName; }
            set { _cl_CodeName= value; }
        }

        private string _cl_AreaCode;
        public string cl_AreaCode
        {
            get { return _cl_AreaCode; }
            set { _cl_AreaCode= value; }
        }

        private string _cl_ZipStart;
        public string cl_ZipStart
        {
            get { return _cl_ZipStart; }
            set { _cl_ZipStart= value; }
        }

        private string _cl_TelStart;
        public string cl_TelStart
        {
            get { return _cl_TelStart; }
            set { _cl_TelStart= value; }
        }

        /// <summary>
        /// CName is a separate column from CodeName, with its own constant and property.
        /// </summary>
        private string _cl_CName;
        public string cl_CName
        {
            get { return _cl_CName; }
            set { _cl_CName= value; }
        }



	}
}
