/*
 * Describes one record shape named by TableName, with fifteen columns. Each ct_ constant gives a
 * column's full .NET type name, and the cl_ property with the same suffix carries that column's
 * value. Every cl_ property is a plain string with no checks, so values of the Decimal and
 * DateTime columns travel as text and must be converted by whoever reads them. The class holds no
 * logic; a new instance has every property null.
 */
using System;

namespace SeldaRix
{
    public class tbl_CodeMast
	{
		/// <summary>
		/// TableName is a compile-time constant, so referencing assemblies copy its value at build
		/// time and must be rebuilt if it changes.
		/// </summary>
		public const string TableName = "CodeMast";

        /// <summary>
        /// Each ct_ value spells a type's full name, for example System.String, and pairs with the
        /// cl_ property that shares its suffix.
        /// </summary>
        public const String ct_CodeType = "System.String";
        public const String ct_CodeID = "System.String";
        public const String ct_CodeName = "System.String";
        public const String ct_Category = "System.String";
        public const String ct_Note = "System.String";
        public const String ct_Desc1 = "System.String";
        public const String ct_Desc2 = "System.String";
        public const String ct_Desc3 = "System.String";
        public const String ct_Desc4 = "System.String";
        public const String ct_Desc5 = "System.String";
        /// <summary>
        /// The three Amt columns are typed System.Decimal here, yet their cl_ properties are
        /// strings, so an amount of 12.50 is held as the text "12.50".
        /// </summary>
        public const String ct_Amt1 = "System.Decimal";
        public const String ct_Amt2 = "System.Decimal";
        public const String ct_Amt3 = "System.Decimal";
        /// <summary>
        /// EffectDate is the only column in this class typed System.DateTime.
        /// </summary>
        public const String ct_EffectDate = "System.DateTime";
        /// <summary>
        /// IsActive is typed as a string rather than a boolean, so the flag text is passed through
        /// unchanged.
        /// </summary>
        public const String ct_IsActive = "System.String";

        /// <summary>
        /// Backing fields have no initializer, so each reads null until set, and the setters accept
        /// any string, including null or empty, without checks.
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

        private string _cl_Desc1;
        public string cl_Desc1
        {
            get { return _cl_Desc1; }
            set { _cl_Desc1= value; }
        }

        private string _cl_Desc2;
        public string cl_Desc2
        {
            get { return _cl_Desc2; }
            set { _cl_Desc2= value; }
        }

        private string _cl_Desc3;
        public string cl_Desc3
        {
            get { return _cl_Desc3; }
            set { _cl_Desc3= value; }
        }

        private string _cl_Desc4;
        public string cl_Desc4
        {
            get { return _cl_Desc4; }
            set { _cl_Desc4= value; }
        }

        private string _cl_Desc5;
        public string cl_Desc5
        {
            get { return _cl_Desc5; }
            set { _cl_Desc5= value; }
        }

        /// <summary>
        /// Held as text although ct_Amt1 names System.Decimal, so it needs decimal.Parse or
        /// decimal.TryParse before any arithmetic.
        /// </summary>
        private string _cl_Amt1;
        public string cl_Amt1
        {
            get { return _cl_Amt1; }
            set { _cl_Amt1= value; }
        }

        private string _cl_Amt2;
        public string cl_Amt2
        {
            get { return _cl_Amt2; }
            set { _cl_Amt2= value; }
        }

        private string _cl_Amt3;
        public string cl_Amt3
        {
            get { return _cl_Amt3; }
            set { _cl_Amt3= value; }
        }

        /// <summary>
        /// Held as text although ct_EffectDate names System.DateTime, so the date format is
        /// whatever the setter was given.
        /// </summary>
        private string _cl_EffectDate;
        public string cl_EffectDate
        {
            get { return _cl_EffectDate; }
            set { _cl_EffectDate= value; }
        }

        private string _cl_IsActive;
        public string cl_IsActive
        {
            get { return _cl_IsActive; }
            set { _cl_IsActive= value; }
        }



	}
}
