/*
 * Holds one AWBDetail record as a plain in-memory object, carrying the AWB number, the shipper's
 * and the consignee's name, address and contact columns, a CRDt value and two EXPR columns. Every
 * value is kept in a string field that starts as null, and each public cl_ property only reads or
 * writes that field. The ct_ constants give each column's .NET type name as text, one per column,
 * while the stored values stay strings whatever type is named. Nothing here opens a connection,
 * runs a query or converts a value, so filling the object and turning strings into typed values
 * happen in calling code.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Data.SqlClient;

namespace  SeldaRix
{
    /// <summary>
    /// An instance stands for one record. It has only the default constructor, so a new object has
    /// every field null until a caller assigns it, and a null property cannot tell a column that
    /// was never set from one that held a database null.
    /// </summary>
    public class tbl_AWBDetail
    {

        // Constants
        public const string TableName = "AWBDetail";
        /// <summary>
        /// Each ct_ constant names a column's .NET type as a string, for code that needs the type
        /// as text. Because they are const, their values are compiled into any calling assembly, so
        /// a changed value only reaches callers after they are rebuilt.
        /// </summary>
        public const string ct_AWBNo= "System.String";
        public const string ct_Shipper= "System.String";
        public const string ct_ShipperName= "System.String";
        public const string ct_ShipperAddress1= "System.String";
        public const string ct_ShipperAddress2= "System.String";
        public const string ct_ShipperAddress3= "System.String";
        public const string ct_ShipperCity= "System.String";
        public const string ct_ShipperCountry= "System.String";
        public const string ct_ShipperTel1= "System.String";
        public const string ct_ShipperTel2= "System.String";
        public const string ct_ShipperMob1= "System.String";
        public const string ct_ShipperMob2= "System.String";
        public const string ct_ShipperMail= "System.String";
        public const string ct_ShipperZipCode= "System.String";
        public const string ct_ShipperMakani= "System.String";
        /// <summary>
        /// The consignee columns mirror the shipper columns one for one and in the same order, from
        /// the party code through Makani, so each party has fourteen columns.
        /// </summary>
        public const string ct_Consignee= "System.String";
        public const string ct_ConsigneeName= "System.String";
        public const string ct_ConsigneeAddress1= "System.String";
        public const string ct_ConsigneeAddress2= "System.String";
        public const string ct_ConsigneeAddress3= "System.String";
        public const string ct_ConsigneeCity= "System.String";
        public const string ct_ConsigneeCountry= "System.String";
        public const string ct_ConsigneeTel1= "System.String";
        public const string ct_ConsigneeTel2= "System.String";
        public const string ct_ConsigneeMob1= "System.String";
        public const string ct_ConsigneeMob2= "System.String";
        public const string ct_ConsigneeMail= "System.String";
        public const string ct_ConsigneeZipCode= "System.String";
        public const string ct_ConsigneeMakani= "System.String";
        /// <summary>
        /// CRDt is the only column in this class whose type is named as System.DateTime. All
        /// others, including the two EXPR columns, are named as System.String.
        /// </summary>
        public const string ct_CRDt= "System.DateTime";
        public const string ct_EXPR21= "System.String";
        public const string ct_EXPR22= "System.String";


        // Data Members
        string _AWBNo= null;
        /// <summary>
        /// All backing fields are strings that start as null, matching the string properties below.
        /// </summary>
        string _Shipper= null;
        string _ShipperName= null;
        string _ShipperAddress1= null;
        string _ShipperAddress2= null;
        string _ShipperAddress3= null;
        string _ShipperCity= null;
        string _ShipperCountry= null;
        string _ShipperTel1= null;
        string _ShipperTel2= null;
        string _ShipperMob1= null;
        string _ShipperMob2= null;
        string _ShipperMail= null;
        string _ShipperZipCode= null;
        string _ShipperMakani= null;
        string _Consignee= null;
        string _ConsigneeName= null;
        string _ConsigneeAddress1= null;
        string _ConsigneeAddress2= null;
        string _ConsigneeAddress3= null;
        string _ConsigneeCity= null;
        string _ConsigneeCountry= null;
        string _ConsigneeTel1= null;
        string _ConsigneeTel2= null;
        string _ConsigneeMob1= null;
        string _ConsigneeMob2= null;
        string _ConsigneeMail= null;
        string _ConsigneeZipCode= null;
        string _ConsigneeMakani= null;
        /// <summary>
        /// _CRDt is a string even though its constant names System.DateTime, so the date is held as
        /// whatever text the caller assigned, with no parsing or format check.
        /// </summary>
        string _CRDt= null;
        string _EXPR21= null;
        string _EXPR22= null;




        // Properties
        public string cl_AWBNo {
            // Every getter returns its field as stored, and every setter stores the value
            // unchanged. There is no trimming, length check or null replacement, so an empty
            // string and null stay distinct.
            get { return _AWBNo; } 
            set { _AWBNo = value; } 
        }
        public string cl_Shipper {
            get { return _Shipper; } 
            set { _Shipper = value; } 
        }
        public string cl_ShipperName {
            get { return _ShipperName; } 
            set { _ShipperName = value; } 
        }
        public string cl_ShipperAddress1 {
            get { return _ShipperAddress1; } 
            set { _ShipperAddress1 = value; } 
        }
        public string cl_ShipperAddress2 {
            get { return _ShipperAddress2; } 
            set { _ShipperAddress2 = value; } 
        }
        public string cl_ShipperAddress3 {
            get { return _ShipperAddress3; } 
            set { _ShipperAddress3 = value; } 
        }
        public string cl_ShipperCity {
            get { return _ShipperCity; } 
            set { _ShipperCity = value; } 
        }
        public string cl_ShipperCountry {
            get { return _ShipperCountry; } 
            set { _ShipperCountry = value; } 
        }
        public string cl_ShipperTel1 {
            get { return _ShipperTel1; } 
            set { _ShipperTel1 = value; } 
        }
        public string cl_ShipperTel2 {
            get { return _ShipperTel2; } 
            set { _ShipperTel2 = value; } 
        }
        public string cl_ShipperMob1 {
            get { return _ShipperMob1; } 
            set { _ShipperMob1 = value; } 
        }
        public string cl_ShipperMob2 {
            get { return _ShipperMob2; } 
            set { _ShipperMob2 = value; } 
        }
        public string cl_ShipperMail {
            get { return _ShipperMail; } 
            set { _ShipperMail = value; } 
        }
        public string cl_ShipperZipCode {
            get { return _ShipperZipCode; } 
            set { _ShipperZipCode = value; } 
        }
        public string cl_ShipperMakani {
            get { return _ShipperMakani; } 
            set { _ShipperMakani = value; } 
        }
        /// <summary>
        /// The consignee properties follow the same pass-through pattern as the shipper properties
        /// above, so a value written through cl_Consignee is returned as is by the next read.
        /// </summary>
        public string cl_Consignee {
            get { return _Consignee; } 
            set { _Consignee = value; } 
        }
        public string cl_ConsigneeName {
            get { return _ConsigneeName; } 
            set { _ConsigneeName = value; } 
        }
        public string cl_ConsigneeAddress1 {
            get { return _ConsigneeAddress1; } 
            set { _ConsigneeAddress1 = value; } 
        }
        public string cl_ConsigneeAddress2 {
            get { return _ConsigneeAddress2; } 
            set { _ConsigneeAddress2 = value; } 
        }
        public string cl_ConsigneeAddress3 {
            get { return _ConsigneeAddress3; } 
            set { _ConsigneeAddress3 = value; } 
        }
        public string cl_ConsigneeCity {
            get { return _ConsigneeCity; } 
            set { _ConsigneeCity = value; } 
        }
        public string cl_ConsigneeCountry {
            get { return _ConsigneeCountry; } 
            set { _ConsigneeCountry = value; } 
        }
        public string cl_ConsigneeTel1 {
            get { return _ConsigneeTel1; } 
            set { _ConsigneeTel1 = value; } 
        }
        public string cl_ConsigneeTel2 {
            get { return _ConsigneeTel2; } 
            set { _ConsigneeTel2 = value; } 
        }
        public string cl_ConsigneeMob1 {
            get { return _ConsigneeMob1; } 
            set { _ConsigneeMob1 = value; } 
        }
        public string cl_ConsigneeMob2 {
            get { return _ConsigneeMob2; } 
            set { _ConsigneeMob2 = value; } 
        }
        public string cl_ConsigneeMail {
            get { return _ConsigneeMail; } 
            set { _ConsigneeMail = value; } 
        }
        public string cl_ConsigneeZipCode {
            get { return _ConsigneeZipCode; } 
            set { _ConsigneeZipCode = value; } 
        }
        public string cl_ConsigneeMakani {
            get { return _ConsigneeMakani; } 
            set { _ConsigneeMakani = value; } 
        }
        /// <summary>
        /// cl_CRDt exposes the date column as a string. Two records compared or sorted by this
        /// property are ordered as text, not by time, unless the caller parses the value first.
        /// </summary>
        public string cl_CRDt {
            get { return _CRDt; } 
            set { _CRDt = value; } 
        }
        public string cl_EXPR21 {
            get { return _EXPR21; } 
            set { _EXPR21 = value; } 
        }
        /// <summary>
        /// cl_EXPR22 is the last property and, like cl_EXPR21, a plain pass-through, with no link
        /// between the two fields.
        /// </summary>
        public string cl_EXPR22 {
            get { return _EXPR22; } 
            set { _EXPR22 = value; } 
        }




    }
}
