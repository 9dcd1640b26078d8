/*
 * Holds one set of named values as plain strings, paired with constants that describe them.
 * TableName gives a table name, and each ct_ constant gives a full .NET type name for the field
 * with the same suffix. Each cl_ property reads and writes its m_ field directly, with no
 * conversion, check or side effect. Nothing in the class links a property to its ct_ constant, so
 * callers pair them by suffix, for example cl_qty with ct_qty.
 */
using System;
using System.Data.SqlClient;
using System.Data.OleDb;
using Microsoft.VisualBasic;


namespace SeldaRix
{
    public  class tbl_AgentInvoiceOtherCharges
    {
        /// <summary>
        /// A const value is copied into calling code when that code is compiled, so callers in
        /// another assembly keep the old text until they are rebuilt.
        /// </summary>
        public const string TableName = "AgentInvoiceOtherCharges";
        
        /// <summary>
        /// Six of these constants name System.Decimal and one names System.Int32, but every backing
        /// field below is a string. These are the full names in the form Type.GetType accepts.
        /// </summary>
        public const string ct_trno = "System.String";
        public const string ct_Descr = "System.String";
        public const string ct_qty = "System.Decimal";
        public const string ct_slno = "System.Int32";
        public const string ct_Remarks = "System.String";
        public const string ct_Rate = "System.Decimal";
        public const string ct_Amount = "System.Decimal";
        public const string ct_NetAmount = "System.Decimal";
        public const string ct_Typ = "System.String";
        public const string ct_Acc = "System.String";
        public const string ct_Exrte = "System.Decimal";
        public const string ct_NetAmountBC = "System.Decimal";
        public const string ct_ACurr = "System.String";

        
        /// <summary>
        /// All fields start as null until their property is set, and each holds exactly the text it
        /// was given. A rate set as "1.50" stays "1.50" and is never turned into a decimal.
        /// </summary>
        private string m_trno;
        private string m_Descr;
        private string m_qty;
        private string m_slno;
        private string m_Remarks;
        private string m_Rate;
        private string m_Amount;
        private string m_NetAmount;
        private string m_Typ;
        private string m_Acc;
        private string m_Exrte;
        private string m_NetAmountBC;
        private string m_ACurr;
        
        
        
        public string cl_trno
        {
            get { return m_trno; }
            set { m_trno = value; }
        }
        
        public string cl_Descr
        {
            get { return m_Descr; }
            set { m_Descr = value; }
        }
        
        /// <summary>
        /// The setter does no parsing, so it accepts "abc" as readily as "3". Any numeric check
        /// against ct_qty has to happen before this value is assigned.
        /// </summary>
        public string cl_qty
        {
            get { return m_qty; }
            set { m_qty = value; }
        }
        
        /// <summary>
        /// The value is kept as text even though ct_slno names System.Int32, so "10" sorts before
        /// "9" if these strings are compared directly.
        /// </summary>
        public string cl_slno
        {
            get { return m_slno; }
            set { m_slno = value; }
        }
        
        public string cl_Remarks
        {
            get { return m_Remarks; }
            set { m_Remarks = value; }
        }
        
        public string cl_Rate
        {
            get { return m_Rate; }
            set { m_Rate = value; }
        }
        
        public string cl_Amount
        {
            get { return m_Amount; }
            set { m_Amount = value; }
        }
        
        public string cl_NetAmount
        {
            get { return m_NetAmount; }
            set { m_NetAmount = value; }
        }
        
        public string cl_Typ
        {
            get { return m_Typ; }
            set { m_Typ = value; }
        }
        
        public string cl_Acc
        {
            get { return m_Acc; }
            set { m_Acc = value; }
        }
        
        /// <summary>
        /// The value is stored as given. Nothing in this class multiplies it with cl_NetAmount or
        /// derives cl_NetAmountBC from it, so those three values stay consistent only if the caller
        /// sets them that way.
        /// </summary>
        public string cl_Exrte
        {
            get { return m_Exrte; }
            set { m_Exrte = value; }
        }
        
        public string cl_NetAmountBC
        {
            get { return m_NetAmountBC; }
            set { m_NetAmountBC = value; }
        }
        
        public string cl_ACurr
        {
            get { return m_ACurr; }
            set { m_ACurr = value; }
        }
    }
}
