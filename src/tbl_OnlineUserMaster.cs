/*
 * Holds one row of the OnlineUserMaster table as strings, in the same three-part form as the other
 * table classes: TableName, a ct_ constant with the .NET type name of each column, and a cl_
 * property over a private string field. Callers fill the properties directly. No member validates,
 * parses or links them, so the only state is the field values themselves.
 */
using System;

namespace SeldaRix {
    /// <summary>
    /// ct_Active is the only Int32 column and ct_SignDate the only DateTime column; every other
    /// column is String.
    /// </summary>
    public class tbl_OnlineUserMaster {
        public const string TableName = "OnlineUserMaster";

        /// <summary>
        /// ct_Accno is the first column. The constants appear in the same order as the fields and
        /// properties below, though nothing in this class depends on that order.
        /// </summary>
        public const string ct_Accno = "System.String";

        public const string ct_PWDAC = "System.String";

        public const string ct_Active = "System.Int32";

        public const string ct_UserID = "System.String";

        public const string ct_UserTag = "System.String";

        public const string ct_UserType = "System.String";

        public const string ct_UserName = "System.String";

        public const string ct_CoCode = "System.String";

        public const string ct_CustName = "System.String";

        public const string ct_CPerson = "System.String";

        /// <summary>
        /// CustAddress, CustAddress1 and CustAddress2 are three separate strings. Nothing joins
        /// them, so an empty middle line simply stays empty.
        /// </summary>
        public const string ct_CustAddress = "System.String";

        public const string ct_CustAddress1 = "System.String";

        public const string ct_CustAddress2 = "System.String";

        public const string ct_CustCity = "System.String";

        public const string ct_CustCountry = "System.String";

        public const string ct_CustPhone = "System.String";

        public const string ct_CustFax = "System.String";

        public const string ct_CustMobile = "System.String";

        public const string ct_CustEMail = "System.String";

        public const string ct_GeoLoc = "System.String";

        public const string ct_CustCityName = "System.String";

        public const string ct_CustCountryName = "System.String";

        public const string ct_SignDate = "System.DateTime";

        public const string ct_Designation = "System.String";

        /// <summary>
        /// The private fields default to null, so a cl_ property read before any set returns null
        /// rather than an empty string.
        /// </summary>
        private string _Accno;

        private string _PWDAC;

        private string _Active;

        private string _UserID;

        private string _UserTag;

        private string _UserType;

        private string _UserName;

        private string _CoCode;

        private string _CustName;

        private string _CPerson;

        private string _CustAddress;

        private string _CustAddress1;

        private string _CustAddress2;

        private string _CustCity;

        private string _CustCountry;

        private string _CustPhone;

        private string _CustFax;

        private string _CustMobile;

        private string _CustEMail;

        private string _GeoLoc;

        private string _CustCityName;

        private string _CustCountryName;

        private string _SignDate;

        private string _Designation;

        public string cl_Accno {
            get => _Accno;
            set => _Accno = value;
        }

        public string cl_PWDAC {
            get => _PWDAC;
            set => _PWDAC = value;
        }

        /// <summary>
        /// cl_Active stores the Int32 column as text, so "1" and " 1" are both kept as given and
        /// compare unequal, although Int32.Parse with default options reads both as 1.
        /// </summary>
        public string cl_Active {
            get => _Active;
            set => _Active = value;
        }

        public string cl_UserID {
            get => _UserID;
            set => _UserID = value;
        }

        public string cl_UserTag {
            get => _UserTag;
            set => _UserTag = value;
        }

        public string cl_UserType {
            get => _UserType;
            set => _UserType = value;
        }

        public string cl_UserName {
            get => _UserName;
            set => _UserName = value;
        }

        public string cl_CoCode {
            get => _CoCode;
            set => _CoCode = value;
        }

        public string cl_CustName {
            get => _CustName;
            set => _CustName = value;
        }

        public string cl_CPerson {
            get => _CPerson;
            set => _CPerson = value;
        }

        public string cl_CustAddress {
            get => _CustAddress;
            set => _CustAddress = value;
        }

        public string cl_CustAddress1 {
            get => _CustAddress1;
            set => _CustAddress1 = value;
        }

        public string cl_CustAddress2 {
            get => _CustAddress2;
            set => _CustAddress2 = value;
        }

        /// <summary>
        /// cl_CustCity and cl_CustCityName are two separate columns, as are cl_CustCountry and
        /// cl_CustCountryName, and setting one leaves the other unchanged.
        /// </summary>
        public string cl_CustCity {
            get => _CustCity;
            set => _CustCity = value;
        }

        public string cl_CustCountry {
            get => _CustCountry;
            set => _CustCountry = value;
        }

        public string cl_CustPhone {
            get => _CustPhone;
            set => _CustPhone = value;
        }

        public string cl_CustFax {
            get => _CustFax;
            set => _CustFax = value;
        }

        public string cl_CustMobile {
            get => _CustMobile;
            set => _CustMobile = value;
        }

        public string cl_CustEMail {
            get => _CustEMail;
            set => _CustEMail = value;
        }

        public string cl_GeoLoc {
            get => _GeoLoc;
            set => _GeoLoc = value;
        }

        public string cl_CustCityName {
            get => _CustCityName;
            set => _CustCityName = value;
        }

        public string cl_CustCountryName {
            get => _CustCountryName;
            set => _CustCountryName = value;
        }

        /// <summary>
        /// cl_SignDate keeps the DateTime column as text, so its meaning depends on the format the
        /// caller used when setting it.
        /// </summary>
        public string cl_SignDate {
            get => _SignDate;
            set => _SignDate = value;
        }

        /// <summary>
        /// cl_Designation is the last column. A new column needs a ct_ constant, a private field
        /// and a cl_ property that share one suffix.
        /// </summary>
        public string cl_Designation {
            get => _Designation;
            set => _Designation = value;
        }
    }
}
