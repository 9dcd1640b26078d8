/*
 * Holds one quotattachments_MNF row as strings, pairing the table name and each column's declared
 * .NET type name with pass-through cl_ properties. Values are stored and returned as set, with
 * nothing checked or converted.
 */
using System;
using System.Data.SqlClient;

namespace SeldaRix
{
    public class tbl_quotattachments_MNF
    {
        public const string TableName = "quotattachments_MNF";
        public const string ct_TRNO = "System.String";
        public const string ct_TRTYPE = "System.String";
        /// <summary>
        /// ROWID and AdID are declared Decimal but stored as strings, so a value such as "12" is
        /// not parsed or checked here.
        /// </summary>
        public const string ct_ROWID = "System.Decimal";
        public const string ct_AdID = "System.Decimal";
        public const string ct_FILENAME = "System.String";
        public const string ct_DOCTYPE = "System.String";
        public const string ct_DOCDESCR = "System.String";
        private string trNo;
        private string trType;
        private string rowId;
        private string adId;
        private string fileName;
        private string docType;
        private string docDescr;
        /// <summary>
        /// Each property's suffix matches its ct_ constant, including the mixed case of AdID.
        /// </summary>
        public string cl_TRNO
        {
            get { return trNo; }
            set { trNo = value; }
        }
        public string cl_TRTYPE
        {
            get { return trType; }
            set { trType = value; }
        }
        public string cl_ROWID
        {
            get { return rowId; }
            set { rowId = value; }
        }
        public string cl_AdID
        {
            get { return adId; }
            set { adId = value; }
        }
        public string cl_FILENAME
        {
            get { return fileName; }
            set { fileName = value; }
        }
        public string cl_DOCTYPE
        {
            get { return docType; }
            set { docType = value; }
        }
        public string cl_DOCDESCR
        {
            get { return docDescr; }
            set { docDescr = value; }
        }
    }
}
