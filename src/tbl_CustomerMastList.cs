/*
 * Describes a record shape named CustomerMastList whose five columns, CodeType through Note, have
 * the same names and types as the first five columns of tbl_CodeMast. As there, each ct_ constant
 * gives a column's .NET type name, and each cl_ property holds the value as an unchecked string
 * that starts null.
 */
using System;

namespace SeldaRix
{
	public class tbl_CustomerMastList
	{
		public const string TableName = "CustomerMastList";

        public const String ct_CodeType = "System.String";
        public const String ct_CodeID = "System.String";
        public const String ct_CodeName = "System.String";
        public const String ct_Category = "System.String";
        public const String ct_Note = "System.String";

        /// <summary>
        /// All five columns are typed System.String, so a value needs no conversion between its ct_
        /// type and its cl_ property.
        /// </summary>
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

        private string _cl_Category;
        public string cl_Category
        {
            get { return _cl_Category; }
            set { _cl_Category= value; }
        }

        private string _cl_Note;
        public string cl_Note
        {
            get { return _cl_Note; }
            set { _cl_Note= value; }
        }



	}
}
