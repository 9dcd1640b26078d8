/*
 * Describes one row of the ManifestAgentMast table in the same shape as tbl_Mainled: a table-name
 * constant, a ct_ constant per column holding its .NET type name as a string, and a string-backed
 * cl_ property per column. Dates, decimals and integers alike are stored as text, with no
 * conversion or checking. Every property starts null until assigned.
 */
using System;

namespace SeldaRix
{
    public class tbl_ManifestAgentMast
    {
        /// <summary>
        /// Compile-time table name, so code that references it gets the value fixed when that code
        /// is built.
        /// </summary>
        public const string TableName = "ManifestAgentMast";
        public const string ct_AgType = "System.String";
        public const string ct_AgentCode = "System.String";
        public const string ct_DateofSigning = "System.DateTime";
        public const string ct_AgentName = "System.String";
        public const string ct_Address1 = "System.String";
        public const string ct_Address2 = "System.String";
        public const string ct_City = "System.String";
        public const string ct_Country = "System.String";
        public const string ct_Phone = "System.String";
        public const string ct_Fax = "System.String";
        public const string ct_EMail = "System.String";
        public const string ct_Mobile = "System.String";
        public const string ct_Remarks = "System.String";
        public const string ct_Cperson = "System.String";
        public const string ct_Fsc = "System.Decimal";
        /// <summary>
        /// ct_agcode and ct_AgentCode are distinct columns, each with its own field and property,
        /// as are ct_Accode, ct_EPAccode and ct_EAccode.
        /// </summary>
        public const string ct_agcode = "System.String";
        /// <summary>
        /// Declared as System.Int32 rather than Boolean; cl_Active holds whatever text the caller
        /// sets, so a 0 or 1 is kept as the string "0" or "1".
        /// </summary>
        public const string ct_Active = "System.Int32";
        public const string ct_Accode = "System.String";
        public const string ct_Cal = "System.Int32";
        public const string ct_EPAccode = "System.String";
        public const string ct_EAccode = "System.String";
        /// <summary>
        /// Backing fields for the cl_ properties, all strings and null until set. Some field names
        /// differ from the column names: _contactPerson backs cl_Cperson and _dateOfSigning backs
        /// cl_DateofSigning.
        /// </summary>
        private string _agType;
        private string _agentCode;
        private string _dateOfSigning;
        private string _agentName;
        private string _address1;
        private string _address2;
        private string _city;
        private string _country;
        private string _phone;
        private string _fax;
        private string _email;
        private string _mobile;
        private string _remarks;
        private string _contactPerson;
        private string _fsc;
        private string _agcode;
        private string _active;
        private string _accode;
        private string _cal;
        private string _epAccode;
        private string _eAccode;

        public string cl_AgType { get => _agType; set => _agType = value; }
        public string cl_AgentCode { get => _agentCode; set => _agentCode = value; }
        /// <summary>
        /// Although ct_DateofSigning declares System.DateTime, this property returns exactly the
        /// text last assigned, with no parsing into a date.
        /// </summary>
        public string cl_DateofSigning { get => _dateOfSigning; set => _dateOfSigning = value; }
        public string cl_AgentName { get => _agentName; set => _agentName = value; }
        public string cl_Address1 { get => _address1; set => _address1 = value; }
        public string cl_Address2 { get => _address2; set => _address2 = value; }
        public string cl_City { get => _city; set => _city = value; }
        public string cl_Country { get => _country; set => _country = value; }
        public string cl_Phone { get => _phone; set => _phone = value; }
        public string cl_Fax { get => _fax; set => _fax = value; }
        public string cl_EMail { get => _email; set => _email = value; }
        public string cl_Mobile { get => _mobile; set => _mobile = value; }
        public string cl_Remarks { get => _remarks; set => _remarks = value; }
        public string cl_Cperson { get => _contactPerson; set => _contactPerson = value; }
        public string cl_Fsc { get => _fsc; set => _fsc = value; }
        public string cl_agcode { get => _agcode; set => _agcode = value; }
        public string cl_Active { get => _active; set => _active = value; }
        public string cl_Accode { get => _accode; set => _accode = value; }
        public string cl_Cal { get => _cal; set => _cal = value; }
        public string cl_EPAccode { get => _epAccode; set => _epAccode = value; }
        public string cl_EAccode { get => _eAccode; set => _eAccode = value; }
    }
}
