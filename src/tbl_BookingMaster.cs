/*
 * Holds one row of the BookingMaster table as string properties, alongside a table name constant
 * and ct_ constants that give each column's .NET type name, with no conversion or checks between
 * them.
 */
using System;

namespace SeldaRix
{
    public class tbl_BookingMaster
    {
        public const string TableName = "BookingMaster";

        public const string ct_BookingNo = "System.String";
        /// <summary>
        /// BookingDt and CreatedTime are declared System.DateTime, yet their properties below store
        /// strings, so any date text passes through unchanged.
        /// </summary>
        public const string ct_BookingDt = "System.DateTime";
        public const string ct_AcCode = "System.String";
        public const string ct_BookPrefix = "System.String";
        public const string ct_CreatedBy = "System.String";
        public const string ct_CreatedTime = "System.DateTime";

        /// <summary>
        /// Each property simply reads or writes its field, accepts null or empty text, and returns
        /// null until it is set.
        /// </summary>
        private string _BookingNo;
        public string cl_BookingNo
        {
            get { return _BookingNo; }
            set { _BookingNo = value; }
        }

        private string _BookingDt;
        public string cl_BookingDt
        {
            get { return _BookingDt; }
            set { _BookingDt = value; }
        }

        private string _AcCode;
        public string cl_AcCode
        {
            get { return _AcCode; }
            set { _AcCode = value; }
        }

        private string _BookPrefix;
        public string cl_BookPrefix
        {
            get { return _BookPrefix; }
            set { _BookPrefix = value; }
        }

        private string _CreatedBy;
        public string cl_CreatedBy
        {
            get { return _CreatedBy; }
            set { _CreatedBy = value; }
        }

        private string _CreatedTime;
        public string cl_CreatedTime
        {
            get { return _CreatedTime; }
            set { _CreatedTime = value; }
        }
    }
}
