/*
 * Holds six named values as strings, with a TableName constant and ct_ constants naming each
 * value's .NET type. Only ct_CrUpdate names System.DateTime, and the rest name System.String.
 * Properties pass values straight through to their m_ fields, with no parsing or checks.
 */
using System;
using System.Data.SqlClient;
using System.Data.OleDb;
using Microsoft.VisualBasic;


namespace SeldaRix
{
    public  class tbl_AgentZoneMaster
    {
        public const string TableName = "AgentZoneMaster";
        
        public const string ct_CustCode = "System.String";
        public const string ct_CountryCode = "System.String";
        public const string ct_ZoneCode = "System.String";
        public const string ct_ProdCode = "System.String";
        public const string ct_CountryName = "System.String";
        /// <summary>
        /// This records a DateTime type name only. The matching property below still stores
        /// whatever string it is given.
        /// </summary>
        public const string ct_CrUpdate = "System.DateTime";

        
        /// <summary>
        /// Each field starts as null. Because no constructor fills them, any value a caller never
        /// sets stays null.
        /// </summary>
        private string m_CustCode;
        private string m_CountryCode;
        private string m_ZoneCode;
        private string m_ProdCode;
        private string m_CountryName;
        private string m_CrUpdate;
        
        
        
        public string cl_CustCode
        {
            get { return m_CustCode; }
            set { m_CustCode = value; }
        }
        
        public string cl_CountryCode
        {
            get { return m_CountryCode; }
            set { m_CountryCode = value; }
        }
        
        public string cl_ZoneCode
        {
            get { return m_ZoneCode; }
            set { m_ZoneCode = value; }
        }
        
        public string cl_ProdCode
        {
            get { return m_ProdCode; }
            set { m_ProdCode = value; }
        }
        
        public string cl_CountryName
        {
            get { return m_CountryName; }
            set { m_CountryName = value; }
        }
        
        /// <summary>
        /// No date conversion happens here, so "2020-01-02" and "02/01/2020" are stored exactly as
        /// written.
        /// </summary>
        public string cl_CrUpdate
        {
            get { return m_CrUpdate; }
            set { m_CrUpdate = value; }
        }
    }
}
