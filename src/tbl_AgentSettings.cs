/*
 * Holds nine named values as strings, next to a TableName constant and one ct_ constant per value
 * giving its .NET type name. Eight constants name System.String and one, ct_CrupDate, names
 * System.DateTime. The cl_ properties simply store and return their m_ fields without conversion,
 * so that date stays text until some caller parses it.
 */
using System;
using System.Data.SqlClient;
using System.Data.OleDb;
using Microsoft.VisualBasic;


namespace SeldaRix
{
    public  class tbl_AgentSettings
    {
        /// <summary>
        /// Being const, this is compiled into calling code, so other assemblies see a change only
        /// after they are rebuilt.
        /// </summary>
        public const string TableName = "AgentSettings";
        
        public const string ct_AgentCode = "System.String";
        public const string ct_StatusCode = "System.String";
        public const string ct_AgStatusCode = "System.String";
        public const string ct_AgStatusDesc = "System.String";
        public const string ct_ProductCode = "System.String";
        public const string ct_AgProdCode = "System.String";
        public const string ct_ServiceCode = "System.String";
        public const string ct_AgServCode = "System.String";
        /// <summary>
        /// This is the only non-string type named in this class. It describes the value but does
        /// not constrain what cl_CrupDate accepts.
        /// </summary>
        public const string ct_CrupDate = "System.DateTime";

        
        /// <summary>
        /// All fields are null until set. Because they are strings, the code and description values
        /// are kept exactly as given, including their case and any surrounding spaces.
        /// </summary>
        private string m_AgentCode;
        private string m_StatusCode;
        private string m_AgStatusCode;
        private string m_AgStatusDesc;
        private string m_ProductCode;
        private string m_AgProdCode;
        private string m_ServiceCode;
        private string m_AgServCode;
        private string m_CrupDate;
        
        
        
        public string cl_AgentCode
        {
            get { return m_AgentCode; }
            set { m_AgentCode = value; }
        }
        
        public string cl_StatusCode
        {
            get { return m_StatusCode; }
            set { m_StatusCode = value; }
        }
        
        public string cl_AgStatusCode
        {
            get { return m_AgStatusCode; }
            set { m_AgStatusCode = value; }
        }
        
        public string cl_AgStatusDesc
        {
            get { return m_AgStatusDesc; }
            set { m_AgStatusDesc = value; }
        }
        
        public string cl_ProductCode
        {
            get { return m_ProductCode; }
            set { m_ProductCode = value; }
        }
        
        public string cl_AgProdCode
        {
            get { return m_AgProdCode; }
            set { m_AgProdCode = value; }
        }
        
        public string cl_ServiceCode
        {
            get { return m_ServiceCode; }
            set { m_ServiceCode = value; }
        }
        
        public string cl_AgServCode
        {
            get { return m_AgServCode; }
            set { m_AgServCode = value; }
        }
        
        /// <summary>
        /// The date is held as the caller's text with no parsing. A missing or badly formed date
        /// shows up only when another part of the program converts it.
        /// </summary>
        public string cl_CrupDate
        {
            get { return m_CrupDate; }
            set { m_CrupDate = value; }
        }
    }
}
