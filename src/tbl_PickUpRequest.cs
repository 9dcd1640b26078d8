/*
 * Holds one row of the PickUpRequest table as plain data: a table-name constant, a full .NET type
 * name for each of its 22 columns, and a private string field with a get/set property for each
 * column. Nothing here reads or writes storage. Callers fill and read the properties, and the
 * constants are values for other code to use.
 */
namespace SeldaRix {
    // Table 
    public class tbl_PickUpRequest {

        // Table Name
        public const string TableName = "PickUpRequest";

        // Table Column Data Types
        public const string ct_ReqNo = "System.String";
        /// <summary>
        /// The request date column is typed System.DateTime here, while its field and property hold
        /// a string, so any parsing or formatting between the two is left to callers.
        /// </summary>
        public const string ct_ReqDate = "System.DateTime";
        public const string ct_AcCode = "System.String";
        public const string ct_ShprRefNo = "System.String";
        public const string ct_ShprName = "System.String";
        public const string ct_ShprCPerson = "System.String";
        public const string ct_ShprAdd1 = "System.String";
        public const string ct_ShprAdd2 = "System.String";
        public const string ct_ShprCity = "System.String";
        public const string ct_ShprCtry = "System.String";
        public const string ct_ShprTel1 = "System.String";
        public const string ct_ShprTel2 = "System.String";
        public const string ct_ServType = "System.String";
        public const string ct_ProdType = "System.String";
        /// <summary>
        /// Piece count and weight are declared as strings, not numeric types, so they carry no
        /// numeric checks and need converting before arithmetic.
        /// </summary>
        public const string ct_TotalPCs = "System.String";
        public const string ct_TotalWt = "System.String";
        public const string ct_SpNote = "System.String";
        public const string ct_CrDate = "System.DateTime";
        public const string ct_CreatedUser = "System.String";
        public const string ct_ETAG = "System.String";
        public const string ct_ReqRTime = "System.String";
        public const string ct_ReqCTime = "System.String";

        // Table Memebers
        private string _ReqNo;
        /// <summary>
        /// Every backing field is a string and stays null until set, so an unset column reads back
        /// as null rather than an empty string or a default date.
        /// </summary>
        private string _ReqDate;
        private string _AcCode;
        private string _ShprRefNo;
        private string _ShprName;
        private string _ShprCPerson;
        private string _ShprAdd1;
        private string _ShprAdd2;
        private string _ShprCity;
        private string _ShprCtry;
        private string _ShprTel1;
        private string _ShprTel2;
        private string _ServType;
        private string _ProdType;
        private string _TotalPCs;
        private string _TotalWt;
        private string _SpNote;
        private string _CrDate;
        private string _CreatedUser;
        private string _ETAG;
        private string _ReqRTime;
        private string _ReqCTime;

        /// <summary>
        /// Each property passes its value straight to and from its field with no validation,
        /// trimming or length limit. The cl_ prefix pairs it with the ct_ constant of the same
        /// column name.
        /// </summary>
        public string cl_ReqNo { get => _ReqNo; set => _ReqNo = value; }
        public string cl_ReqDate { get => _ReqDate; set => _ReqDate = value; }
        public string cl_AcCode { get => _AcCode; set => _AcCode = value; }
        public string cl_ShprRefNo { get => _ShprRefNo; set => _ShprRefNo = value; }
        public string cl_ShprName { get => _ShprName; set => _ShprName = value; }
        public string cl_ShprCPerson { get => _ShprCPerson; set => _ShprCPerson = value; }
        public string cl_ShprAdd1 { get => _ShprAdd1; set => _ShprAdd1 = value; }
        public string cl_ShprAdd2 { get => _ShprAdd2; set => _ShprAdd2 = value; }
        public string cl_ShprCity { get => _ShprCity; set => _ShprCity = value; }
        public string cl_ShprCtry { get => _ShprCtry; set => _ShprCtry = value; }
        public string cl_ShprTel1 { get => _ShprTel1; set => _ShprTel1 = value; }
        public string cl_ShprTel2 { get => _ShprTel2; set => _ShprTel2 = value; }
        public string cl_ServType { get => _ServType; set => _ServType = value; }
        public string cl_ProdType { get => _ProdType; set => _ProdType = value; }
        public string cl_TotalPCs { get => _TotalPCs; set => _TotalPCs = value; }
        public string cl_TotalWt { get => _TotalWt; set => _TotalWt = value; }
        public string cl_SpNote { get => _SpNote; set => _SpNote = value; }
        /// <summary>
        /// As with the request date, the creation date is held as a string even though its column
        /// constant names System.DateTime.
        /// </summary>
        public string cl_CrDate { get => _CrDate; set => _CrDate = value; }
        public string cl_CreatedUser { get => _CreatedUser; set => _CreatedUser = value; }
        public string cl_ETAG { get => _ETAG; set => _ETAG = value; }
        public string cl_ReqRTime { get => _ReqRTime; set => _ReqRTime = value; }
        /// <summary>
        /// The two time columns are strings both in their constants and in their properties, unlike
        /// the two date columns.
        /// </summary>
        public string cl_ReqCTime { get => _ReqCTime; set => _ReqCTime = value; }
    }
}
