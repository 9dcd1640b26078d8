/*
 * Holds one row of the BookingLogDetails table as plain string properties. It also keeps constants
 * for the table name and for the .NET type name of each column. The two sets are independent,
 * since nothing here converts between them. Every value, including the dates and integer flags, is
 * stored and returned as the same string it was given. Each property starts as null until it is
 * set.
 */
using System;

namespace SeldaRix
{
    public class tbl_BookingLogDetails
    {
        /// <summary>
        /// The table name is a const, so its value is compiled into any code that reads it, and
        /// changing it means rebuilding those callers.
        /// </summary>
        public const string TableName = "BookingLogDetails";

        /// <summary>
        /// Each ct_ constant pairs a column with the full name of a .NET type. Only TransDate is a
        /// date and only Cancelled and Exported are integers, while all the other columns are
        /// strings.
        /// </summary>
        public const string ct_BookingRefNo = "System.String";
        public const string ct_TransType = "System.String";
        public const string ct_StatusCode = "System.String";
        public const string ct_TransDate = "System.DateTime";
        public const string ct_TransTime = "System.String";
        public const string ct_TransDetails = "System.String";
        public const string ct_TransStation = "System.String";
        public const string ct_Courier = "System.String";
        public const string ct_Route = "System.String";
        public const string ct_CourierName = "System.String";
        public const string ct_RefNo = "System.String";
        public const string ct_BagNo = "System.String";
        public const string ct_StationCode = "System.String";
        public const string ct_MachineName = "System.String";
        public const string ct_CreatedBy = "System.String";
        public const string ct_Cancelled = "System.Int32";
        public const string ct_Exported = "System.Int32";

        /// <summary>
        /// Every field and property pair follows one pattern: the getter returns the field and the
        /// setter stores any value, null or empty included, with no trimming or checking.
        /// </summary>
        private string _BookingRefNo;
        public string cl_BookingRefNo
        {
            get { return _BookingRefNo; }
            set { _BookingRefNo = value; }
        }

        private string _TransType;
        public string cl_TransType
        {
            get { return _TransType; }
            set { _TransType = value; }
        }

        private string _StatusCode;
        public string cl_StatusCode
        {
            get { return _StatusCode; }
            set { _StatusCode = value; }
        }

        /// <summary>
        /// Although ct_TransDate names System.DateTime, the value is kept as a string, so its
        /// format is whatever the caller supplied and any parsing is left to the reader.
        /// </summary>
        private string _TransDate;
        public string cl_TransDate
        {
            get { return _TransDate; }
            set { _TransDate = value; }
        }

        private string _TransTime;
        public string cl_TransTime
        {
            get { return _TransTime; }
            set { _TransTime = value; }
        }

        private string _TransDetails;
        public string cl_TransDetails
        {
            get { return _TransDetails; }
            set { _TransDetails = value; }
        }

        private string _TransStation;
        public string cl_TransStation
        {
            get { return _TransStation; }
            set { _TransStation = value; }
        }

        private string _MachineName;
        public string cl_MachineName
        {
            get { return _MachineName; }
            set { _MachineName = value; }
        }

        private string _Courier;
        public string cl_Courier
        {
            get { return _Courier; }
            set { _Courier = value; }
        }

        private string _Route;
        public string cl_Route
        {
            get { return _Route; }
            set { _Route = value; }
        }

        private string _CourierName;
        public string cl_CourierName
        {
            get { return _CourierName; }
            set { _CourierName = value; }
        }

        private string _RefNo;
        public string cl_RefNo
        {
            get { return _RefNo; }
            set { _RefNo = value; }
        }

        private string _BagNo;
        public string cl_BagNo
        {
            get { return _BagNo; }
            set { _BagNo = value; }
        }

        private string _CreatedBy;
        public string cl_CreatedBy
        {
            get { return _CreatedBy; }
            set { _CreatedBy = value; }
        }

        /// <summary>
        /// Cancelled and Exported are declared System.Int32 in their ct_ constants but are held as
        /// strings here. A caller that needs a number must parse the text, for example turning "1"
        /// into 1, and must handle null or non-numeric values itself.
        /// </summary>
        private string _Cancelled;
        public string cl_Cancelled
        {
            get { return _Cancelled; }
            set { _Cancelled = value; }
        }

        private string _Exported;
        public string cl_Exported
        {
            get { return _Exported; }
            set { _Exported = value; }
        }
    }
}
