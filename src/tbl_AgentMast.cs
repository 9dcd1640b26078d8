/*
 * Describes a set of 33 named values and holds each one as a string. TableName gives a table name,
 * and one ct_ constant per value gives its .NET type name: 24 System.String, 7 System.Int32, 1
 * System.DateTime and 1 System.Decimal. The m_ fields and cl_ properties store every value as
 * text, whatever type its constant names. Getters and setters only pass the field through, so
 * conversion and validation sit outside this class. Property and constant match by the suffix
 * after cl_ and ct_.
 */
using System;
using System.Data.SqlClient;
using System.Data.OleDb;
using Microsoft.VisualBasic;


namespace SeldaRix
{
    public  class tbl_AgentMast
    {
        /// <summary>
        /// Being const, this text is built into any caller at compile time, so a change reaches
        /// other assemblies only after they are rebuilt.
        /// </summary>
        public const string TableName = "AgentMast";
        
        public const string ct_AgentCode = "System.String";
        /// <summary>
        /// This is the only ct_ constant here naming System.DateTime. The matching field is still a
        /// string, so the date's format depends on whoever sets it.
        /// </summary>
        public const string ct_DateofSigning = "System.DateTime";
        public const string ct_Accode = "System.String";
        public const string ct_AgentName = "System.String";
        public const string ct_Address1 = "System.String";
        public const string ct_Address2 = "System.String";
        public const string ct_City = "System.String";
        public const string ct_Country = "System.String";
        public const string ct_Phone = "System.String";
        public const string ct_Mobile = "System.String";
        public const string ct_Fax = "System.String";
        public const string ct_EMail = "System.String";
        public const string ct_Link = "System.String";
        public const string ct_AliasName = "System.String";
        public const string ct_FormatCode = "System.String";
        /// <summary>
        /// Seven constants from here down name System.Int32. Their fields take any text, so "1",
        /// "true" or "" are all stored unchanged.
        /// </summary>
        public const string ct_Active = "System.Int32";
        public const string ct_DirectHand = "System.Int32";
        public const string ct_LocAgent = "System.Int32";
        public const string ct_MergeInvoice = "System.Int32";
        public const string ct_AgGroup = "System.String";
        public const string ct_CCEmail = "System.String";
        public const string ct_CFLCode = "System.String";
        public const string ct_AgRate = "System.Int32";
        public const string ct_LocCode = "System.String";
        public const string ct_CurCode = "System.String";
        public const string ct_ExpAccode = "System.String";
        public const string ct_ClAc = "System.Int32";
        public const string ct_AgentID = "System.String";
        public const string ct_AgentPwd = "System.String";
        public const string ct_AAgent = "System.Int32";
        public const string ct_DSect = "System.String";
        /// <summary>
        /// This is the only System.Decimal constant in the class. Like the others, it only records
        /// a type name and does not affect what cl_BWght accepts.
        /// </summary>
        public const string ct_BWght = "System.Decimal";
        public const string ct_AcAlias = "System.String";

        
        /// <summary>
        /// Every field is null until assigned. No constructor sets defaults, so an unset field
        /// reads back as null rather than an empty string.
        /// </summary>
        private string m_AgentCode;
        private string m_DateofSigning;
        private string m_Accode;
        private string m_AgentName;
        private string m_Address1;
        private string m_Address2;
        private string m_City;
        private string m_Country;
        private string m_Phone;
        private string m_Mobile;
        private string m_Fax;
        private string m_EMail;
        private string m_Link;
        private string m_AliasName;
        private string m_FormatCode;
        private string m_Active;
        private string m_DirectHand;
        private string m_LocAgent;
        private string m_MergeInvoice;
        private string m_AgGroup;
        private string m_CCEmail;
        private string m_CFLCode;
        private string m_AgRate;
        private string m_LocCode;
        private string m_CurCode;
        private string m_ExpAccode;
        private string m_ClAc;
        private string m_AgentID;
        private string m_AgentPwd;
        private string m_AAgent;
        private string m_DSect;
        private string m_BWght;
        private string m_AcAlias;
        
        
        
        public string cl_AgentCode
        {
            get { return m_AgentCode; }
            set { m_AgentCode = value; }
        }
        
        /// <summary>
        /// The getter returns exactly the string last set, with no DateTime parsing. A value
        /// written as "03/04/2020" means different days under different cultures once someone
        /// parses it.
        /// </summary>
        public string cl_DateofSigning
        {
            get { return m_DateofSigning; }
            set { m_DateofSigning = value; }
        }
        
        public string cl_Accode
        {
            get { return m_Accode; }
            set { m_Accode = value; }
        }
        
        public string cl_AgentName
        {
            get { return m_AgentName; }
            set { m_AgentName = value; }
        }
        
        public string cl_Address1
        {
            get { return m_Address1; }
            set { m_Address1 = value; }
        }
        
        public string cl_Address2
        {
            get { return m_Address2; }
            set { m_Address2 = value; }
        }
        
        public string cl_City
        {
            get { return m_City; }
            set { m_City = value; }
        }
        
        public string cl_Country
        {
            get { return m_Country; }
            set { m_Country = value; }
        }
        
        public string cl_Phone
        {
            get { return m_Phone; }
            set { m_Phone = value; }
        }
        
        public string cl_Mobile
        {
            get { return m_Mobile; }
            set { m_Mobile = value; }
        }
        
        public string cl_Fax
        {
            get { return m_Fax; }
            set { m_Fax = value; }
        }
        
        /// <summary>
        /// The value is not checked for address format. Any text, including null, is stored and
        /// returned as is.
        /// </summary>
        public string cl_EMail
        {
            get { return m_EMail; }
            set { m_EMail = value; }
        }
        
        public string cl_Link
        {
            get { return m_Link; }
            set { m_Link = value; }
        }
        
        public string cl_AliasName
        {
            get { return m_AliasName; }
            set { m_AliasName = value; }
        }
        
        public string cl_FormatCode
        {
            get { return m_FormatCode; }
            set { m_FormatCode = value; }
        }
        
        /// <summary>
        /// ct_Active names System.Int32, but the property neither checks nor converts the value.
        /// Code that reads it as a number must handle text that does not parse.
        /// </summary>
        public string cl_Active
        {
            get { return m_Active; }
            set { m_Active = value; }
        }
        
        public string cl_DirectHand
        {
            get { return m_DirectHand; }
            set { m_DirectHand = value; }
        }
        
        public string cl_LocAgent
        {
            get { return m_LocAgent; }
            set { m_LocAgent = value; }
        }
        
        /// <summary>
        /// This is stored the same way as cl_Active: a string with no range check, even though its
        /// constant names System.Int32.
        /// </summary>
        public string cl_MergeInvoice
        {
            get { return m_MergeInvoice; }
            set { m_MergeInvoice = value; }
        }
        
        public string cl_AgGroup
        {
            get { return m_AgGroup; }
            set { m_AgGroup = value; }
        }
        
        /// <summary>
        /// This is a separate field from cl_EMail. Setting one never changes the other.
        /// </summary>
        public string cl_CCEmail
        {
            get { return m_CCEmail; }
            set { m_CCEmail = value; }
        }
        
        public string cl_CFLCode
        {
            get { return m_CFLCode; }
            set { m_CFLCode = value; }
        }
        
        /// <summary>
        /// The value stays text, so a number such as "5" and a text like "05" are different strings
        /// here despite naming the same Int32.
        /// </summary>
        public string cl_AgRate
        {
            get { return m_AgRate; }
            set { m_AgRate = value; }
        }
        
        public string cl_LocCode
        {
            get { return m_LocCode; }
            set { m_LocCode = value; }
        }
        
        public string cl_CurCode
        {
            get { return m_CurCode; }
            set { m_CurCode = value; }
        }
        
        public string cl_ExpAccode
        {
            get { return m_ExpAccode; }
            set { m_ExpAccode = value; }
        }
        
        /// <summary>
        /// Like the other Int32-typed values, this accepts any string. Comparing two of these as
        /// strings is not the same as comparing them as numbers.
        /// </summary>
        public string cl_ClAc
        {
            get { return m_ClAc; }
            set { m_ClAc = value; }
        }
        
        public string cl_AgentID
        {
            get { return m_AgentID; }
            set { m_AgentID = value; }
        }
        
        /// <summary>
        /// This is a plain pass-through property, like every other member. The value set is the
        /// value returned.
        /// </summary>
        public string cl_AgentPwd
        {
            get { return m_AgentPwd; }
            set { m_AgentPwd = value; }
        }
        
        public string cl_AAgent
        {
            get { return m_AAgent; }
            set { m_AAgent = value; }
        }
        
        public string cl_DSect
        {
            get { return m_DSect; }
            set { m_DSect = value; }
        }
        
        /// <summary>
        /// Decimal text such as "2.5" or "2,5" is kept exactly as written. Which one parses
        /// correctly depends on the culture used by whoever converts it.
        /// </summary>
        public string cl_BWght
        {
            get { return m_BWght; }
            set { m_BWght = value; }
        }
        
        /// <summary>
        /// This is the last of the 33 pass-through properties. Its constant ct_AcAlias names
        /// System.String, so here the stored text already matches its declared type.
        /// </summary>
        public string cl_AcAlias
        {
            get { return m_AcAlias; }
            set { m_AcAlias = value; }
        }
    }
}
