/*
 * Holds one row of the AwbPkgDetailAcc table as 59 columns, each with a ct_ constant naming its
 * .NET type, a private string field and a public cl_ property that reads and writes that field
 * directly. Every property stores a string whatever its ct_ type says, so Int32, Decimal and
 * DateTime columns all pass through as text with no parsing, range check or null check. The
 * constant, field and property for a column share one suffix, for example ct_Girth, m_Girth and
 * cl_Girth. That suffix is the only link between the three, and nothing ties them together at
 * compile time.
 */
namespace SeldaRix {
    public class tbl_AwbPkgDetailAcc {
        /// <summary>
        /// The table name is plain text, and nothing in this class checks it against a database
        /// schema.
        /// </summary>
        public const string TableName = "AwbPkgDetailAcc";

        #region Getters
        /// <summary>
        /// Each ct_ value is a full .NET type name, so Type.GetType("System.Decimal") resolves to
        /// decimal; these strings are the only type information the row carries.
        /// </summary>
        public const string ct_AWBNo = "System.String";
        public const string ct_PkgId = "System.String";
        /// <summary>
        /// ct_PCs declares System.Int32 but cl_PCs holds a string, so "3" stays the text "3" until
        /// some caller converts it.
        /// </summary>
        public const string ct_PCs = "System.Int32";
        /// <summary>
        /// DimL, DimW and DimH, together with Weight, ActWeight and GoodsValue, are Decimal columns
        /// kept as strings; an empty string and null are both stored as given, and neither becomes
        /// zero.
        /// </summary>
        public const string ct_DimL = "System.Decimal";
        public const string ct_DimW = "System.Decimal";
        public const string ct_DimH = "System.Decimal";
        public const string ct_Weight = "System.Decimal";
        public const string ct_ActWeight = "System.Decimal";
        public const string ct_GoodsValue = "System.Decimal";
        public const string ct_GoodsDesc = "System.String";
        public const string ct_DTAG = "System.String";
        /// <summary>
        /// CRDt is declared DateTime, yet its value is stored as a string, so the date format is
        /// whatever text was assigned.
        /// </summary>
        public const string ct_CRDt = "System.DateTime";
        public const string ct_COO = "System.String";
        public const string ct_HSNCode = "System.String";
        public const string ct_PDevice = "System.Decimal";
        /// <summary>
        /// Slno, CStatus and SortSlno are the Int32 columns besides PCs; compared as strings, "10"
        /// orders before "9" unless the values are converted first.
        /// </summary>
        public const string ct_Slno = "System.Int32";
        /// <summary>
        /// DeliveryDate is declared DateTime but DeliveryTime is declared String, and
        /// DAllocationDate and DAllocationTime split the same way; the class keeps the two halves
        /// apart and never combines them.
        /// </summary>
        public const string ct_DeliveryDate = "System.DateTime";
        public const string ct_DeliveryTime = "System.String";
        public const string ct_ReceivedBy = "System.String";
        public const string ct_LStatus = "System.String";
        public const string ct_CStatus = "System.Int32";
        public const string ct_Remarks = "System.String";
        public const string ct_DeliveryLocation = "System.String";
        public const string ct_DeliveryRoute = "System.String";
        public const string ct_DAllocationDate = "System.DateTime";
        public const string ct_DAllocationTime = "System.String";
        public const string ct_DeliveryCourier = "System.String";
        /// <summary>
        /// RTAG through OTAG, together with DTAG above, make eleven String columns that follow the
        /// same constant, field and property pattern.
        /// </summary>
        public const string ct_RTAG = "System.String";
        public const string ct_XTAG = "System.String";
        public const string ct_ITAG = "System.String";
        public const string ct_ETAG = "System.String";
        public const string ct_PTAG = "System.String";
        public const string ct_CTAG = "System.String";
        public const string ct_ATAG = "System.String";
        public const string ct_MTAG = "System.String";
        public const string ct_STAG = "System.String";
        public const string ct_OTAG = "System.String";
        public const string ct_ADate = "System.DateTime";
        public const string ct_EXPR11 = "System.String";
        public const string ct_SortSlno = "System.Int32";
        public const string ct_SortNo = "System.String";
        public const string ct_AgAWBNo = "System.String";
        /// <summary>
        /// Every column from Girth to LTVal is Decimal except NSCRemarks, which is String.
        /// </summary>
        public const string ct_Girth = "System.Decimal";
        public const string ct_DWeight = "System.Decimal";
        public const string ct_Rate = "System.Decimal";
        public const string ct_Amount = "System.Decimal";
        /// <summary>
        /// OSC with OSCA, OWC with OWCA, OGC with OGCA, NSC with NSCA and OTC with OTCA are
        /// adjacent pairs of Decimal columns; the class does no arithmetic between them or with
        /// Amount, so each value is only what the caller stored.
        /// </summary>
        public const string ct_OSC = "System.Decimal";
        public const string ct_OSCA = "System.Decimal";
        public const string ct_OWC = "System.Decimal";
        public const string ct_OWCA = "System.Decimal";
        public const string ct_OGC = "System.Decimal";
        public const string ct_OGCA = "System.Decimal";
        public const string ct_NSC = "System.Decimal";
        public const string ct_NSCA = "System.Decimal";
        public const string ct_OTC = "System.Decimal";
        public const string ct_OTCA = "System.Decimal";
        public const string ct_NSCRemarks = "System.String";
        public const string ct_LT = "System.Decimal";
        public const string ct_LTVal = "System.Decimal";
        #endregion

        #region PrivateVariables
        /// <summary>
        /// All 59 fields start null, the default for string fields, so a reader cannot tell a
        /// column that was never set from one that was set to null.
        /// </summary>
        private string m_AWBNo;
        private string m_PkgId;
        /// <summary>
        /// m_PCs is a string even though ct_PCs says Int32; the same gap holds for every non-String
        /// column's field.
        /// </summary>
        private string m_PCs;
        private string m_DimL;
        private string m_DimW;
        private string m_DimH;
        private string m_Weight;
        private string m_ActWeight;
        private string m_GoodsValue;
        private string m_GoodsDesc;
        private string m_DTAG;
        private string m_CRDt;
        private string m_COO;
        private string m_HSNCode;
        private string m_PDevice;
        private string m_Slno;
        private string m_DeliveryDate;
        private string m_DeliveryTime;
        private string m_ReceivedBy;
        private string m_LStatus;
        private string m_CStatus;
        private string m_Remarks;
        private string m_DeliveryLocation;
        private string m_DeliveryRoute;
        private string m_DAllocationDate;
        private string m_DAllocationTime;
        private string m_DeliveryCourier;
        private string m_RTAG;
        private string m_XTAG;
        private string m_ITAG;
        private string m_ETAG;
        private string m_PTAG;
        private string m_CTAG;
        private string m_ATAG;
        private string m_MTAG;
        private string m_STAG;
        private string m_OTAG;
        private string m_ADate;
        private string m_EXPR11;
        private string m_SortSlno;
        private string m_SortNo;
        private string m_AgAWBNo;
        private string m_Girth;
        private string m_DWeight;
        private string m_Rate;
        private string m_Amount;
        private string m_OSC;
        private string m_OSCA;
        private string m_OWC;
        private string m_OWCA;
        private string m_OGC;
        private string m_OGCA;
        private string m_NSC;
        private string m_NSCA;
        private string m_OTC;
        private string m_OTCA;
        private string m_NSCRemarks;
        private string m_LT;
        private string m_LTVal;
        #endregion

        #region Setters
        /// <summary>
        /// The setter stores the value unchanged, with no trimming or length limit, so "A1 " and
        /// "A1" are kept as different values.
        /// </summary>
        public string cl_AWBNo {
            get { return this.m_AWBNo; }
            set { this.m_AWBNo = value; }
        }

        public string cl_PkgId {
            get { return this.m_PkgId; }
            set { this.m_PkgId = value; }
        }

        /// <summary>
        /// Assigning "2.5" or "abc" succeeds, because the setter only copies the string;
        /// int.Parse("2.5") would throw FormatException if that text were later read as Int32.
        /// </summary>
        public string cl_PCs {
            get { return this.m_PCs; }
            set { this.m_PCs = value; }
        }

        public string cl_DimL {
            get { return this.m_DimL; }
            set { this.m_DimL = value; }
        }

        public string cl_DimW {
            get { return this.m_DimW; }
            set { this.m_DimW = value; }
        }

        public string cl_DimH {
            get { return this.m_DimH; }
            set { this.m_DimH = value; }
        }

        public string cl_Weight {
            get { return this.m_Weight; }
            set { this.m_Weight = value; }
        }

        public string cl_ActWeight {
            get { return this.m_ActWeight; }
            set { this.m_ActWeight = value; }
        }

        public string cl_GoodsValue {
            get { return this.m_GoodsValue; }
            set { this.m_GoodsValue = value; }
        }

        public string cl_GoodsDesc {
            get { return this.m_GoodsDesc; }
            set { this.m_GoodsDesc = value; }
        }

        public string cl_DTAG {
            get { return this.m_DTAG; }
            set { this.m_DTAG = value; }
        }

        /// <summary>
        /// cl_CRDt accepts any text, so the format and culture of the date are fixed by the code
        /// that assigns it, not by this class.
        /// </summary>
        public string cl_CRDt {
            get { return this.m_CRDt; }
            set { this.m_CRDt = value; }
        }

        public string cl_COO {
            get { return this.m_COO; }
            set { this.m_COO = value; }
        }

        public string cl_HSNCode {
            get { return this.m_HSNCode; }
            set { this.m_HSNCode = value; }
        }

        public string cl_PDevice {
            get { return this.m_PDevice; }
            set { this.m_PDevice = value; }
        }

        public string cl_Slno {
            get { return this.m_Slno; }
            set { this.m_Slno = value; }
        }

        public string cl_DeliveryDate {
            get { return this.m_DeliveryDate; }
            set { this.m_DeliveryDate = value; }
        }

        public string cl_DeliveryTime {
            get { return this.m_DeliveryTime; }
            set { this.m_DeliveryTime = value; }
        }

        public string cl_ReceivedBy {
            get { return this.m_ReceivedBy; }
            set { this.m_ReceivedBy = value; }
        }

        public string cl_LStatus {
            get { return this.m_LStatus; }
            set { this.m_LStatus = value; }
        }

        /// <summary>
        /// cl_CStatus carries an Int32 column as text, so a status of 0 and an unset status differ
        /// only as "0" versus null.
        /// </summary>
        public string cl_CStatus {
            get { return this.m_CStatus; }
            set { this.m_CStatus = value; }
        }

        public string cl_Remarks {
            get { return this.m_Remarks; }
            set { this.m_Remarks = value; }
        }

        public string cl_DeliveryLocation {
            get { return this.m_DeliveryLocation; }
            set { this.m_DeliveryLocation = value; }
        }

        public string cl_DeliveryRoute {
            get { return this.m_DeliveryRoute; }
            set { this.m_DeliveryRoute = value; }
        }

        public string cl_DAllocationDate {
            get { return this.m_DAllocationDate; }
            set { this.m_DAllocationDate = value; }
        }

        public string cl_DAllocationTime {
            get { return this.m_DAllocationTime; }
            set { this.m_DAllocationTime = value; }
        }

        public string cl_DeliveryCourier {
            get { return this.m_DeliveryCourier; }
            set { this.m_DeliveryCourier = value; }
        }

        public string cl_RTAG {
            get { return this.m_RTAG; }
            set { this.m_RTAG = value; }
        }

        public string cl_XTAG {
            get { return this.m_XTAG; }
            set { this.m_XTAG = value; }
        }

        public string cl_ITAG {
            get { return this.m_ITAG; }
            set { this.m_ITAG = value; }
        }

        public string cl_ETAG {
            get { return this.m_ETAG; }
            set { this.m_ETAG = value; }
        }

        public string cl_PTAG {
            get { return this.m_PTAG; }
            set { this.m_PTAG = value; }
        }

        public string cl_CTAG {
            get { return this.m_CTAG; }
            set { this.m_CTAG = value; }
        }

        public string cl_ATAG {
            get { return this.m_ATAG; }
            set { this.m_ATAG = value; }
        }

        public string cl_MTAG {
            get { return this.m_MTAG; }
            set { this.m_MTAG = value; }
        }

        public string cl_STAG {
            get { return this.m_STAG; }
            set { this.m_STAG = value; }
        }

        public string cl_OTAG {
            get { return this.m_OTAG; }
            set { this.m_OTAG = value; }
        }

        public string cl_ADate {
            get { return this.m_ADate; }
            set { this.m_ADate = value; }
        }

        public string cl_EXPR11 {
            get { return this.m_EXPR11; }
            set { this.m_EXPR11 = value; }
        }

        public string cl_SortSlno {
            get { return this.m_SortSlno; }
            set { this.m_SortSlno = value; }
        }

        public string cl_SortNo {
            get { return this.m_SortNo; }
            set { this.m_SortNo = value; }
        }

        public string cl_AgAWBNo {
            get { return this.m_AgAWBNo; }
            set { this.m_AgAWBNo = value; }
        }

        public string cl_Girth {
            get { return this.m_Girth; }
            set { this.m_Girth = value; }
        }

        public string cl_DWeight {
            get { return this.m_DWeight; }
            set { this.m_DWeight = value; }
        }

        public string cl_Rate {
            get { return this.m_Rate; }
            set { this.m_Rate = value; }
        }

        /// <summary>
        /// cl_Amount keeps a Decimal column as text, so "100" and "100.00" are stored as different
        /// strings even though both parse to the same decimal value.
        /// </summary>
        public string cl_Amount {
            get { return this.m_Amount; }
            set { this.m_Amount = value; }
        }

        public string cl_OSC {
            get { return this.m_OSC; }
            set { this.m_OSC = value; }
        }

        public string cl_OSCA {
            get { return this.m_OSCA; }
            set { this.m_OSCA = value; }
        }

        public string cl_OWC {
            get { return this.m_OWC; }
            set { this.m_OWC = value; }
        }

        public string cl_OWCA {
            get { return this.m_OWCA; }
            set { this.m_OWCA = value; }
        }

        public string cl_OGC {
            get { return this.m_OGC; }
            set { this.m_OGC = value; }
        }

        public string cl_OGCA {
            get { return this.m_OGCA; }
            set { this.m_OGCA = value; }
        }

        public string cl_NSC {
            get { return this.m_NSC; }
            set { this.m_NSC = value; }
        }

        public string cl_NSCA {
            get { return this.m_NSCA; }
            set { this.m_NSCA = value; }
        }

        public string cl_OTC {
            get { return this.m_OTC; }
            set { this.m_OTC = value; }
        }

        public string cl_OTCA {
            get { return this.m_OTCA; }
            set { this.m_OTCA = value; }
        }

        public string cl_NSCRemarks {
            get { return this.m_NSCRemarks; }
            set { this.m_NSCRemarks = value; }
        }

        public string cl_LT {
            get { return this.m_LT; }
            set { this.m_LT = value; }
        }

        /// <summary>
        /// Like each property before it, cl_LTVal has no validation or change notification, so
        /// assigning it does nothing beyond replacing m_LTVal.
        /// </summary>
        public string cl_LTVal {
            get { return this.m_LTVal; }
            set { this.m_LTVal = value; }
        }
        #endregion
    }
}
