/*
 * Describes a record shape named EnqMast with nineteen columns. Each ct_ constant gives a column's
 * full .NET type name, and the cl_ property with the same suffix holds its value. Every property
 * is a plain string that starts null and is set without validation, so the numeric columns
 * EnqRefID (System.Int32) and SchNo (System.Decimal) are carried as text. The class has no methods
 * and no shared state, so its properties may be set in any order.
 */
using System;

namespace SeldaRix
{
    public class tbl_EnqMast
	{
		/// <summary>
		/// A compile-time constant whose value referencing assemblies copy in, so changing the
		/// table name means rebuilding them.
		/// </summary>
		public const string TableName = "EnqMast";

        /// <summary>
        /// EnqRefID is the only System.Int32 column here; a value of 42 travels through cl_EnqRefID
        /// as "42", and int.Parse or int.TryParse turns it back into a number.
        /// </summary>
        public const String ct_EnqRefID = "System.Int32";
        public const String ct_EnqRefNo = "System.String";
        /// <summary>
        /// EnqDate and EnqTime are declared System.String rather than DateTime, unlike the date
        /// columns in tbl_CodeMast and tbl_LogFile, so their ct_ and cl_ types agree and any text
        /// format is kept as given.
        /// </summary>
        public const String ct_EnqDate = "System.String";
        public const String ct_EnqTime = "System.String";
        public const String ct_Tel = "System.String";
        public const String ct_Fax = "System.String";
        public const String ct_CustName = "System.String";
        public const String ct_City = "System.String";
        public const String ct_Country = "System.String";
        public const String ct_cPerson = "System.String";
        public const String ct_BookerContact = "System.String";
        public const String ct_MainContact = "System.String";
        public const String ct_EMail = "System.String";
        public const String ct_Mobile = "System.String";
        public const String ct_Details = "System.String";
        public const String ct_Address = "System.String";
        public const String ct_ClientCode = "System.String";
        public const String ct_Type = "System.String";
        /// <summary>
        /// SchNo is the second numeric column besides EnqRefID, typed System.Decimal.
        /// </summary>
        public const String ct_SchNo = "System.Decimal";

        /// <summary>
        /// cl_EnqRefID is a string although ct_EnqRefID names System.Int32, so an empty or
        /// non-numeric value is accepted here without error.
        /// </summary>
        private string _cl_EnqRefID;
        public string cl_EnqRefID
        {
            get { return _cl_EnqRefID; }
            set { _cl_EnqRefID= value; }
        }

        private string _cl_EnqRefNo;
        public string cl_EnqRefNo
        {
            get { return _cl_EnqRefNo; }
            set { _cl_EnqRefNo= value; }
        }

        /// <summary>
        /// The enquiry date and time are kept as two separate strings, and nothing in this class
        /// combines or checks them.
        /// </summary>
        private string _cl_EnqDate;
        public string cl_EnqDate
        {
            get { return _cl_EnqDate; }
            set { _cl_EnqDate= value; }
        }

        private string _cl_EnqTime;
        public string cl_EnqTime
        {
            get { return _cl_EnqTime; }
            set { _cl_EnqTime= value; }
        }

        private string _cl_Tel;
        public string cl_Tel
        {
            get { return _cl_Tel; }
            set { _cl_Tel= value; }
        }

        private string _cl_Fax;
        public string cl_Fax
        {
            get { return _cl_Fax; }
            set { _cl_Fax= value; }
        }

        private string _cl_CustName;
        public string cl_CustName
        {
            get { return _cl_CustName; }
            set { _cl_CustName= value; }
        }

        private string _cl_City;
        public string cl_City
        {
            get { return _cl_City; }
            set { _cl_City= value; }
        }

        private string _cl_Country;
        public string cl_Country
        {
            get { return _cl_Country; }
            set { _cl_Country= value; }
        }

        private string _cl_cPerson;
        public string cl_cPerson
        {
            get { return _cl_cPerson; }
            set { _cl_cPerson= value; }
        }

        private string _cl_BookerContact;
        public string cl_BookerContact
        {
            get { return _cl_BookerContact; }
            set { _cl_BookerContact= value; }
        }

        private string _cl_MainContact;
        public string cl_MainContact
        {
            get { return _cl_MainContact; }
            set { _cl_MainContact= value; }
        }

        private string _cl_EMail;
        public string cl_EMail
        {
            get { return _cl_EMail; }
            set { _cl_EMail= value; }
        }

        private string _cl_Mobile;
        public string cl_Mobile
        {
            get { return _cl_Mobile; }
            set { _cl_Mobile= value; }
        }

        private string _cl_Details;
        public string cl_Details
        {
            get { return _cl_Details; }
            set { _cl_Details= value; }
        }

        private string _cl_Address;
        public string cl_Address
        {
            get { return _cl_Address; }
            set { _cl_Address= value; }
        }

        private string _cl_ClientCode;
        public string cl_ClientCode
        {
            get { return _cl_ClientCode; }
            set { _cl_ClientCode= value; }
        }

        private string _cl_Type;
        public string cl_Type
        {
            get { return _cl_Type; }
            set { _cl_Type= value; }
        }

        /// <summary>
        /// Holds the System.Decimal SchNo column as text; 3.5 would be stored as "3.5", with the
        /// decimal separator depending on how the caller formatted it.
        /// </summary>
        private string _cl_SchNo;
        public string cl_SchNo
        {
            get { return _cl_SchNo; }
            set { _cl_SchNo= value; }
        }



	}
}
