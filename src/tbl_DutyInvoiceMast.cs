/*
 * Holds one record of the DutyInvoiceMast table in memory as a plain data container that only
 * stores and returns values. The ct_ constants pair each column with a .NET type name, while the
 * private fields and their cl_ properties keep every value as a string, whatever its column type.
 * Each property reads and writes only its own field, so there is no shared state, no required call
 * order, and every value starts as null on a new instance. Parsing, formatting and checks against
 * the listed column sizes are left to the code that fills and reads the object.
 */
using System;
using System.Data.SqlClient;

namespace SeldaRix {
//Entity class for tbl_DutyInvoiceMast Table
public class tbl_DutyInvoiceMast {

                // Constants for DataType for Columns in tbl_DutyInvoiceMast
                public const string TableName = "DutyInvoiceMast";
                /// <summary>
                /// Each value is a fully qualified .NET type name in the form Type.GetType accepts,
                /// matched by name to a cl_ property. Because these are const, referencing
                /// assemblies compile the text in, so changing one needs those assemblies rebuilt
                /// too.
                /// </summary>
                public const string ct_InvNo=  "System.String";        // varchar(10)
                public const string ct_Tag=  "System.String";           // varchar(10)
                /// <summary>
                /// This names the type of the column, not of the stored value: the matching invDate
                /// field and cl_InvDate property hold a string.
                /// </summary>
                public const string ct_InvDate=  "System.DateTime";     // datetime(8)
                public const string ct_AWBNO=  "System.String";         // Varchar(50)
                public const string ct_Jbcode=  "System.String";        // Varchar(20)
                /// <summary>
                /// Money columns map to System.Decimal here, the same as the decimal(9) columns
                /// further down, so this constant cannot tell the two column types apart.
                /// </summary>
                public const string ct_Amt=  "System.Decimal";          // Money(8)
                public const string ct_CustCode=  "System.String";      // Varchar(10)
                public const string ct_Origin=  "System.String";        // Varchar(3)
                public const string ct_Destination=  "System.String";   // Varchar(5)
                /// <summary>
                /// smalldatetime maps to the same System.DateTime as the datetime columns, so the
                /// smaller range and coarser precision of this column are not carried by the
                /// constant.
                /// </summary>
                public const string ct_SDate=  "System.DateTime";        // Smalldatetime(4)
                public const string ct_Dimension=  "System.String";     // varchar(255)
                public const string ct_ServMode=  "System.String";      // varchar(10)
                public const string ct_ServModeName=  "System.String";  // varchar(50)
                public const string ct_STYpe=  "System.String";         // varchar(10)
                /// <summary>
                /// Pcs maps to System.Decimal even though its column is listed as int(4), so any
                /// conversion driven by this constant yields a decimal for it; ct_St below maps
                /// int(4) to System.Int32 instead.
                /// </summary>
                public const string ct_Pcs=  "System.Decimal";          // int(4)
                public const string ct_Wght=  "System.Decimal";         // decimal(9)
                public const string ct_Service=  "System.String";       // varchar(50)
                public const string ct_ServiceCode=  "System.String";   // varchar(10)
                public const string ct_PayMethod=  "System.String";     // varchar(3)
                public const string ct_FNotes=  "System.String";        // varchar(255)
                public const string ct_FATT=  "System.String";          // varchar(255)
                public const string ct_CreatedBy=  "System.String";     // Varchar(10)
                public const string ct_CrDt=  "System.DateTime";        // datetime(8)
                public const string ct_ApprovedBy=  "System.String";    // Varchar(10)
                public const string ct_Disper=  "System.Decimal";       // decimal(9)
                public const string ct_DisAmt=  "System.Decimal";       // decimal(9)
                public const string ct_GAMT=  "System.Decimal";         // decimal(9)
                public const string ct_BSh=  "System.Decimal";          // decimal(9)
                public const string ct_CAdd=  "System.String";          // varchar(250)
                public const string ct_Cadd2=  "System.String";         // varchar(50)
                public const string ct_Cadd3=  "System.String";         // varchar(50)
                public const string ct_Cadd4=  "System.String";         // varchar(50)
                public const string ct_SAdd=  "System.String";          // varchar(250)
                public const string ct_Sadd2=  "System.String";         // varchar(50)
                public const string ct_Sadd3=  "System.String";         // varchar(50)
                public const string ct_Sadd4=  "System.String";         // varchar(50)
                public const string ct_SpNotes=  "System.String";       // varchar(255)
                public const string ct_Curr=  "System.String";          // varchar(10)
                public const string ct_UOM=  "System.String";           // varchar(10)
                public const string ct_UOM1=  "System.String";          // varchar(10)
                public const string ct_Org=  "System.String";           // varchar(10)
                public const string ct_Dest=  "System.String";          // varchar(10)
                public const string ct_BOE=  "System.String";           // varchar(50)
                public const string ct_ValueOfShipment=  "System.Decimal";    // decimal(9)
                public const string ct_ValueCurrency=  "System.String";       // varchar(3)
                public const string ct_VatNo=  "System.String";         // varchar(20)
                public const string ct_ShipperRef=  "System.String";    // varchar(255)
                /// <summary>
                /// This is the only constant in the list that names System.Int32.
                /// </summary>
                public const string ct_St=  "System.Int32";             // int(4)
                /// <summary>
                /// A char(1) column is still given System.String, not System.Char, so it converts
                /// the same way as the other text columns.
                /// </summary>
                public const string ct_Status=  "System.String";        // char(1)
                public const string ct_StDate=  "System.DateTime";      // datetime(8)
                public const string ct_Stcode=  "System.String";        // varchar(3)
                public const string ct_UpdBy=  "System.String";         // char(5)
                public const string ct_DBAccode=  "System.String";      // varchar(50)
                /// <summary>
                /// Last of the type constants; advAmount and cl_AdvAmount below belong to it.
                /// </summary>
                public const string ct_AdvAmount=  "System.Decimal";    // money(8)
        
        // Private Members
        private string invNo;     // varchar(10)
        /// <summary>
        /// Every backing field, like this one, is a string with no initializer, so it reads as null
        /// until a value is assigned through its property.
        /// </summary>
        private string tag;     // varchar(10)
        /// <summary>
        /// The date is kept as text, so this class neither knows nor checks its format; "2-3" and a
        /// full timestamp are both stored exactly as given.
        /// </summary>
        private string invDate;     // datetime(8)
        private string awbNo;     // Varchar(50)
        private string jbCode;     // Varchar(20)
        /// <summary>
        /// Numeric columns are also kept as text: setting "1250.50" returns "1250.50" unchanged,
        /// with no rounding and no culture conversion, and any decimal parsing happens in the
        /// caller.
        /// </summary>
        private string amt;     // Money(8)
        private string custCode;     // Varchar(10)
        private string origin;     // Varchar(3)
        private string destination;     // Varchar(5)
        private string sDate;     // Smalldatetime(4)
        private string dimension;     // varchar(255)
        private string servMode;     // varchar(10)
        private string servModeName;     // varchar(50)
        private string sType;     // varchar(10)
        /// <summary>
        /// The int(4) column is held as a string, so "3", "3.0" and "three" are all stored without
        /// complaint.
        /// </summary>
        private string pcs;     // int(4)
        private string wght;     // decimal(9)
        private string service;     // varchar(50)
        private string serviceCode;     // varchar(10)
        private string payMethod;     // varchar(3)
        private string fNotes;     // varchar(255)
        private string fAtt;     // varchar(255)
        private string createdBy;     // Varchar(10)
        private string crDt;     // datetime(8)
        private string approvedBy;     // Varchar(10)
        private string disPer;     // decimal(9)
        private string disAmt;     // decimal(9)
        private string gAmt;     // decimal(9)
        private string bSh;     // decimal(9)
        private string cAdd;     // varchar(250)
        private string cAdd2;     // varchar(50)
        private string cAdd3;     // varchar(50)
        private string cAdd4;     // varchar(50)
        private string sAdd;     // varchar(250)
        private string sAdd2;     // varchar(50)
        private string sAdd3;     // varchar(50)
        private string sAdd4;     // varchar(50)
        private string spNotes;     // varchar(255)
        private string curr;     // varchar(10)
        private string uom;     // varchar(10)
        private string uom1;     // varchar(10)
        private string org;     // varchar(10)
        private string dest;     // varchar(10)
        private string boe;     // varchar(50)
        private string valueOfShipment;     // decimal(9)
        private string valueCurrency;     // varchar(3)
        private string vatNo;     // varchar(20)
        private string shipperRef;     // varchar(255)
        /// <summary>
        /// Although ct_St names System.Int32, this field accepts any text, so an integer conversion
        /// can only fail later, in whatever code reads it.
        /// </summary>
        private string st;     // int(4)
        private string status;     // char(1)
        private string stDate;     // datetime(8)
        private string stCode;     // varchar(3)
        private string updBy;     // char(5)
        private string dbAcCode;     // varchar(50)
        private string advAmount;     // money(8)
        
        /// <summary>
        /// Each cl_ property has this same shape: the getter returns the field and the setter
        /// assigns it, with no trimming, null check or length check. For example, an 11-character
        /// invoice number is kept whole here even though the column is listed as varchar(10).
        /// </summary>
        public string cl_InvNo 
        {
            get { return invNo ;} 
            set { invNo = value ; } 
        }

        public string cl_Tag 
        {
            get { return tag ;} 
            set { tag = value ; } 
        }

        /// <summary>
        /// Any string is accepted, including one that is not a date. Reading it back returns the
        /// same reference that was assigned.
        /// </summary>
        public string cl_InvDate 
        {
            get { return invDate ;} 
            set { invDate = value ; } 
        }

        public string cl_AWBNO 
        {
            get { return awbNo ;} 
            set { awbNo = value ; } 
        }

        public string cl_Jbcode 
        {
            get { return jbCode ;} 
            set { jbCode = value ; } 
        }

        /// <summary>
        /// No arithmetic ties this value to cl_DisAmt, cl_Disper or cl_GAMT, so changing it does
        /// not update them.
        /// </summary>
        public string cl_Amt 
        {
            get { return amt ;} 
            set { amt = value ; } 
        }

        public string cl_CustCode 
        {
            get { return custCode ;} 
            set { custCode = value ; } 
        }

        public string cl_Origin 
        {
            get { return origin ;} 
            set { origin = value ; } 
        }

        public string cl_Destination 
        {
            get { return destination ;} 
            set { destination = value ; } 
        }

        /// <summary>
        /// Holds the smalldatetime column as text, so range limits of that column type are not
        /// applied here.
        /// </summary>
        public string cl_SDate 
        {
            get { return sDate ;} 
            set { sDate = value ; } 
        }

        public string cl_Dimension 
        {
            get { return dimension ;} 
            set { dimension = value ; } 
        }

        public string cl_ServMode 
        {
            get { return servMode ;} 
            set { servMode = value ; } 
        }

        public string cl_ServModeName 
        {
            get { return servModeName ;} 
            set { servModeName = value ; } 
        }

        public string cl_STYpe 
        {
            get { return sType ;} 
            set { sType = value ; } 
        }

        /// <summary>
        /// A fractional string such as "2.5" is stored as given, and this class does not check it
        /// against the int column.
        /// </summary>
        public string cl_Pcs 
        {
            get { return pcs ;} 
            set { pcs = value ; } 
        }

        public string cl_Wght 
        {
            get { return wght ;} 
            set { wght = value ; } 
        }

        public string cl_Service 
        {
            get { return service ;} 
            set { service = value ; } 
        }

        public string cl_ServiceCode 
        {
            get { return serviceCode ;} 
            set { serviceCode = value ; } 
        }

        public string cl_PayMethod 
        {
            get { return payMethod ;} 
            set { payMethod = value ; } 
        }

        public string cl_FNotes 
        {
            get { return fNotes ;} 
            set { fNotes = value ; } 
        }

        public string cl_FATT 
        {
            get { return fAtt ;} 
            set { fAtt = value ; } 
        }

        public string cl_CreatedBy 
        {
            get { return createdBy ;} 
            set { createdBy = value ; } 
        }

        public string cl_CrDt 
        {
            get { return crDt ;} 
            set { crDt = value ; } 
        }

        public string cl_ApprovedBy 
        {
            get { return approvedBy ;} 
            set { approvedBy = value ; } 
        }

        /// <summary>
        /// Disper, DisAmt and GAMT are independent stored strings. Setting one does not recompute
        /// the others, so keeping them consistent is the caller's job.
        /// </summary>
        public string cl_Disper 
        {
            get { return disPer ;} 
            set { disPer = value ; } 
        }

        public string cl_DisAmt 
        {
            get { return disAmt ;} 
            set { disAmt = value ; } 
        }

        public string cl_GAMT 
        {
            get { return gAmt ;} 
            set { gAmt = value ; } 
        }

        public string cl_BSh 
        {
            get { return bSh ;} 
            set { bSh = value ; } 
        }

        /// <summary>
        /// The four CAdd parts are separate properties, and nothing here joins them or checks their
        /// lengths (250 for the first, 50 for the rest).
        /// </summary>
        public string cl_CAdd 
        {
            get { return cAdd ;} 
            set { cAdd = value ; } 
        }

        public string cl_Cadd2 
        {
            get { return cAdd2 ;} 
            set { cAdd2 = value ; } 
        }

        public string cl_Cadd3 
        {
            get { return cAdd3 ;} 
            set { cAdd3 = value ; } 
        }

        public string cl_Cadd4 
        {
            get { return cAdd4 ;} 
            set { cAdd4 = value ; } 
        }

        /// <summary>
        /// The SAdd parts follow the same pattern as CAdd: four independent strings, with no
        /// combining.
        /// </summary>
        public string cl_SAdd 
        {
            get { return sAdd ;} 
            set { sAdd = value ; } 
        }

        public string cl_Sadd2 
        {
            get { return sAdd2 ;} 
            set { sAdd2 = value ; } 
        }

        public string cl_Sadd3 
        {
            get { return sAdd3 ;} 
            set { sAdd3 = value ; } 
        }

        public string cl_Sadd4 
        {
            get { return sAdd4 ;} 
            set { sAdd4 = value ; } 
        }

        public string cl_SpNotes 
        {
            get { return spNotes ;} 
            set { spNotes = value ; } 
        }

        public string cl_Curr 
        {
            get { return curr ;} 
            set { curr = value ; } 
        }

        public string cl_UOM 
        {
            get { return uom ;} 
            set { uom = value ; } 
        }

        public string cl_UOM1 
        {
            get { return uom1 ;} 
            set { uom1 = value ; } 
        }

        public string cl_Org 
        {
            get { return org ;} 
            set { org = value ; } 
        }

        public string cl_Dest 
        {
            get { return dest ;} 
            set { dest = value ; } 
        }

        public string cl_BOE 
        {
            get { return boe ;} 
            set { boe = value ; } 
        }

        /// <summary>
        /// The value is stored separately from cl_ValueCurrency, so nothing here ensures that a
        /// currency accompanies an amount.
        /// </summary>
        public string cl_ValueOfShipment 
        {
            get { return valueOfShipment ;} 
            set { valueOfShipment = value ; } 
        }

        public string cl_ValueCurrency 
        {
            get { return valueCurrency ;} 
            set { valueCurrency = value ; } 
        }

        public string cl_VatNo 
        {
            get { return vatNo ;} 
            set { vatNo = value ; } 
        }

        public string cl_ShipperRef 
        {
            get { return shipperRef ;} 
            set { shipperRef = value ; } 
        }

        /// <summary>
        /// Returns whatever text was set, even though the column constant names System.Int32.
        /// </summary>
        public string cl_St 
        {
            get { return st ;} 
            set { st = value ; } 
        }

        /// <summary>
        /// The column is char(1), but the setter accepts a string of any length or null, and the
        /// value is returned unchanged.
        /// </summary>
        public string cl_Status 
        {
            get { return status ;} 
            set { status = value ; } 
        }

        /// <summary>
        /// Kept as text like the other dates. No link to cl_Status or cl_Stcode is enforced, so
        /// they can be set in any order or left null.
        /// </summary>
        public string cl_StDate 
        {
            get { return stDate ;} 
            set { stDate = value ; } 
        }

        public string cl_Stcode 
        {
            get { return stCode ;} 
            set { stCode = value ; } 
        }

        /// <summary>
        /// The column is char(5), yet a value of any length is kept here as given.
        /// </summary>
        public string cl_UpdBy 
        {
            get { return updBy ;} 
            set { updBy = value ; } 
        }

        public string cl_DBAccode 
        {
            get { return dbAcCode ;} 
            set { dbAcCode = value ; } 
        }

        /// <summary>
        /// Last property: a money column held as a string, with parsing and currency handling left
        /// to the code that uses the object.
        /// </summary>
        public string cl_AdvAmount 
        {
            get { return advAmount ;} 
            set { advAmount = value ; } 
        }

}

}
