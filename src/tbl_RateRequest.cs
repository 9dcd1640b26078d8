/*
 * Holds one rate request row as plain strings. The public constants give the table name and, for
 * each column, the .NET type name that column is declared with. Each cl_ property just reads and
 * writes a private string field. Nothing converts, checks or computes values, so a date, count or
 * amount comes back exactly as the text that was set. Each cl_X property pairs with the ct_X
 * constant of the same suffix, so both the value and its declared type can be found by that
 * suffix.
 */
using System;
using System.Data.SqlClient;

namespace SeldaRix
{
    /// <summary>
    /// There is no constructor, so a new instance has every field null and is filled one property
    /// at a time; any property left unset stays null.
    /// </summary>
    public class tbl_RateRequest
    {
        /// <summary>
        /// Table name for this record; the class itself opens no connection and runs no query with
        /// it.
        /// </summary>
        public const string TableName = "RateRequest";
        /// <summary>
        /// Each ct_ value is the full name of a .NET type, so Type.GetType(ct_ReqRefNo) returns the
        /// String type; these values describe the columns, not the fields below, which are all
        /// strings.
        /// </summary>
        public const string ct_ReqRefNo = "System.String";
        public const string ct_ReqDate = "System.DateTime";
        /// <summary>
        /// The request date is typed as DateTime but the time is kept apart as a String, so date
        /// and time travel as two separate values.
        /// </summary>
        public const string ct_ReqTime = "System.String";
        public const string ct_PartyName = "System.String";
        public const string ct_PartyAdd1 = "System.String";
        public const string ct_PartyAdd2 = "System.String";
        public const string ct_PartyAdd3 = "System.String";
        public const string ct_PartyAdd4 = "System.String";
        public const string ct_PartyPhone = "System.String";
        public const string ct_PartyMobile = "System.String";
        public const string ct_PartyEmail = "System.String";
        public const string ct_Origin = "System.String";
        public const string ct_Destination = "System.String";
        public const string ct_ProdType = "System.String";
        public const string ct_ServType = "System.String";
        public const string ct_Dimension = "System.String";
        /// <summary>
        /// Pieces and weight are declared Decimal yet stored as text, so a weight of 2.5 is held as
        /// "2.5"; parsing it back to a number is left to the caller and depends on the culture
        /// used.
        /// </summary>
        public const string ct_TrPCs = "System.Decimal";
        public const string ct_TrWght = "System.Decimal";
        public const string ct_BASAmt = "System.Decimal";
        public const string ct_FSCAmt = "System.Decimal";
        public const string ct_GPAAmt = "System.Decimal";
        /// <summary>
        /// The total is its own column; nothing here adds up the BAS, FSC and GPA amounts, so
        /// setting those leaves cl_TotAmt unchanged.
        /// </summary>
        public const string ct_TotAmt = "System.Decimal";
        public const string ct_SpNote = "System.String";
        private string reqRefNo;
        private string reqDate;
        private string reqTime;
        private string partyName;
        private string partyAdd1;
        private string partyAdd2;
        private string partyAdd3;
        private string partyAdd4;
        private string partyPhone;
        private string partyMobile;
        private string partyEmail;
        private string origin;
        private string destination;
        private string prodType;
        private string servType;
        private string dimension;
        private string trPcs;
        private string trWght;
        private string basAmt;
        private string fscAmt;
        private string gpaAmt;
        private string totAmt;
        private string spNote;
        /// <summary>
        /// Every property passes straight through: the getter returns the field and the setter
        /// stores the value as given, with null and empty text accepted unchanged.
        /// </summary>
        public string cl_ReqRefNo
        {
            get { return reqRefNo; }
            set { reqRefNo = value; }
        }
        public string cl_ReqDate
        {
            get { return reqDate; }
            set { reqDate = value; }
        }
        public string cl_ReqTime
        {
            get { return reqTime; }
            set { reqTime = value; }
        }
        public string cl_PartyName
        {
            get { return partyName; }
            set { partyName = value; }
        }
        public string cl_PartyAdd1
        {
            get { return partyAdd1; }
            set { partyAdd1 = value; }
        }
        public string cl_PartyAdd2
        {
            get { return partyAdd2; }
            set { partyAdd2 = value; }
        }
        public string cl_PartyAdd3
        {
            get { return partyAdd3; }
            set { partyAdd3 = value; }
        }
        public string cl_PartyAdd4
        {
            get { return partyAdd4; }
            set { partyAdd4 = value; }
        }
        public string cl_PartyPhone
        {
            get { return partyPhone; }
            set { partyPhone = value; }
        }
        public string cl_PartyMobile
        {
            get { return partyMobile; }
            set { partyMobile = value; }
        }
        public string cl_PartyEmail
        {
            get { return partyEmail; }
            set { partyEmail = value; }
        }
        public string cl_Origin
        {
            get { return origin; }
            set { origin = value; }
        }
        public string cl_Destination
        {
            get { return destination; }
            set { destination = value; }
        }
        public string cl_ProdType
        {
            get { return prodType; }
            set { prodType = value; }
        }
        public string cl_ServType
        {
            get { return servType; }
            set { servType = value; }
        }
        public string cl_Dimension
        {
            get { return dimension; }
            set { dimension = value; }
        }
        public string cl_TrPCs
        {
            get { return trPcs; }
            set { trPcs = value; }
        }
        public string cl_TrWght
        {
            get { return trWght; }
            set { trWght = value; }
        }
        public string cl_BASAmt
        {
            get { return basAmt; }
            set { basAmt = value; }
        }
        public string cl_FSCAmt
        {
            get { return fscAmt; }
            set { fscAmt = value; }
        }
        public string cl_GPAAmt
        {
            get { return gpaAmt; }
            set { gpaAmt = value; }
        }
        public string cl_TotAmt
        {
            get { return totAmt; }
            set { totAmt = value; }
        }
        public string cl_SpNote
        {
            get { return spNote; }
            set { spNote = value; }
        }
    }
}
