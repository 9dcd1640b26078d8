/*
 * Describes the AirlineWeightMaster table using the same pattern as the other table classes.
 * TableName holds the table's name, and each ct_ constant holds the full .NET type name for one
 * field. Each ct_ constant has a cl_ property with the same suffix that holds that field's value
 * as a string. The class has only constants and string-backed properties, so it performs no
 * parsing, validation or totalling; an instance is a set of text values that all start as null.
 */
using System;
using System.Web;


///////////////////////////////////////////////////////////////////
//              CLASS FOR TABLE AIRLINEWEIGHTMASTER              //
///////////////////////////////////////////////////////////////////

namespace SeldaRix
{
    /// <summary>
    /// Holds one row of the AirlineWeightMaster table, with every value kept as a string regardless
    /// of the type its ct_ constant names.
    /// </summary>
    public class tbl_AirlineWeightMaster
    {
        /// <summary>
        /// Table name for this class; it is a const, so callers compiled against it keep the old
        /// value until they are rebuilt.
        /// </summary>
        public const string TableName = "AirlineWeightMaster";
        //following constants represents table fields.
        public const string ct_RunNo = "System.String";
        /// <summary>
        /// Typed as System.DateTime, while cl_Dated holds text; the format is set by whoever
        /// assigns it, and DateTime.Parse reads it by the current culture unless told otherwise.
        /// </summary>
        public const string ct_Dated = "System.DateTime";
        public const string ct_CarMast = "System.String";
        public const string ct_Flight = "System.String";
        public const string ct_CarWght = "System.Decimal";
        public const string ct_Charges = "System.Decimal";
        public const string ct_DFees = "System.Decimal";
        public const string ct_AddDescr = "System.String";
        public const string ct_AddAmt = "System.Decimal";
        public const string ct_DedDescr = "System.String";
        public const string ct_DedAmt = "System.Decimal";
        /// <summary>
        /// BagCnt and CApp name System.Int32, so their cl_ text must be a whole number such as "3"
        /// to convert; "3.0" or an empty string makes int.Parse throw.
        /// </summary>
        public const string ct_BagCnt = "System.Int32";
        public const string ct_CApp = "System.Int32";
        public const string ct_CMode = "System.String";
        public const string ct_CType = "System.String";
        public const string ct_CalPerKg = "System.Decimal";
        public const string ct_CalPerRun = "System.Decimal";
        /// <summary>
        /// CalTotal, CarTotal and NetTotal are separate stored values; no code in this class
        /// derives NetTotal from the others or from the add and deduct amounts.
        /// </summary>
        public const string ct_CalTotal = "System.Decimal";
        public const string ct_CarTotal = "System.Decimal";
        public const string ct_NetTotal = "System.Decimal";
        public const string ct_ToLoc = "System.String";
        public const string ct_Cat = "System.String";
        public const string ct_CNotes = "System.String";
        public const string ct_MastAWBNo = "System.String";
        public const string ct_Refno = "System.String";
        public const string ct_RefDt = "System.DateTime";
        public const string ct_OthAmt = "System.Decimal";
        public const string ct_CRate = "System.Decimal";
        public const string ct_CoRate = "System.Decimal";
        /// <summary>
        /// Refno1 and Refno2, with their dates, are independent fields beside Refno and RefDt;
        /// setting one pair never changes another.
        /// </summary>
        public const string ct_Refno1 = "System.String";
        public const string ct_RefDt1 = "System.DateTime";
        public const string ct_Sacc = "System.String";
        public const string ct_OhType = "System.String";
        public const string ct_OhDescr = "System.String";
        public const string ct_OhAmount = "System.Decimal";
        public const string ct_BAmount = "System.Decimal";
        public const string ct_Refno2 = "System.String";
        public const string ct_RefDt2 = "System.DateTime";
        public const string ct_CarMode = "System.String";
        //following cl_ properties hold the values of the table fields
        String m_RunNo;
        /// <summary>
        /// Each cl_ property passes straight through to its m_ field with no conversion or check,
        /// and reads null until assigned.
        /// </summary>
        public string cl_RunNo { get { return m_RunNo; } set { m_RunNo = value; } }
        String m_Dated;
        public string cl_Dated { get { return m_Dated; } set { m_Dated = value; } }
        String m_CarMast;
        public string cl_CarMast { get { return m_CarMast; } set { m_CarMast = value; } }
        String m_Flight;
        public string cl_Flight { get { return m_Flight; } set { m_Flight = value; } }
        String m_CarWght;
        /// <summary>
        /// For the Decimal-typed fields such as this one, store text that decimal.Parse accepts;
        /// for example "120.5" becomes 120.5m under a culture that uses a dot as decimal separator.
        /// </summary>
        public string cl_CarWght { get { return m_CarWght; } set { m_CarWght = value; } }
        String m_Charges;
        public string cl_Charges { get { return m_Charges; } set { m_Charges = value; } }
        String m_DFees;
        public string cl_DFees { get { return m_DFees; } set { m_DFees = value; } }
        String m_AddDescr;
        public string cl_AddDescr { get { return m_AddDescr; } set { m_AddDescr = value; } }
        String m_AddAmt;
        public string cl_AddAmt { get { return m_AddAmt; } set { m_AddAmt = value; } }
        String m_DedDescr;
        public string cl_DedDescr { get { return m_DedDescr; } set { m_DedDescr = value; } }
        String m_DedAmt;
        public string cl_DedAmt { get { return m_DedAmt; } set { m_DedAmt = value; } }
        String m_BagCnt;
        /// <summary>
        /// Holds the bag count as text, so "10" and "010" are different strings even though both
        /// convert to 10.
        /// </summary>
        public string cl_BagCnt { get { return m_BagCnt; } set { m_BagCnt = value; } }
        String m_CApp;
        public string cl_CApp { get { return m_CApp; } set { m_CApp = value; } }
        String m_CMode;
        public string cl_CMode { get { return m_CMode; } set { m_CMode = value; } }
        String m_CType;
        public string cl_CType { get { return m_CType; } set { m_CType = value; } }
        String m_CalPerKg;
        public string cl_CalPerKg { get { return m_CalPerKg; } set { m_CalPerKg = value; } }
        String m_CalPerRun;
        public string cl_CalPerRun { get { return m_CalPerRun; } set { m_CalPerRun = value; } }
        String m_CalTotal;
        public string cl_CalTotal { get { return m_CalTotal; } set { m_CalTotal = value; } }
        String m_CarTotal;
        public string cl_CarTotal { get { return m_CarTotal; } set { m_CarTotal = value; } }
        String m_NetTotal;
        /// <summary>
        /// Read this as text; adding cl_ values without parsing them joins the strings, for example
        /// "100" + "20" gives "10020".
        /// </summary>
        public string cl_NetTotal { get { return m_NetTotal; } set { m_NetTotal = value; } }
        String m_ToLoc;
        public string cl_ToLoc { get { return m_ToLoc; } set { m_ToLoc = value; } }
        String m_Cat;
        public string cl_Cat { get { return m_Cat; } set { m_Cat = value; } }
        String m_CNotes;
        public string cl_CNotes { get { return m_CNotes; } set { m_CNotes = value; } }
        String m_MastAWBNo;
        public string cl_MastAWBNo { get { return m_MastAWBNo; } set { m_MastAWBNo = value; } }
        String m_Refno;
        public string cl_Refno { get { return m_Refno; } set { m_Refno = value; } }
        String m_RefDt;
        /// <summary>
        /// Reference dates are strings too, so comparing them as text does not give date order;
        /// convert them to DateTime first.
        /// </summary>
        public string cl_RefDt { get { return m_RefDt; } set { m_RefDt = value; } }
        String m_OthAmt;
        public string cl_OthAmt { get { return m_OthAmt; } set { m_OthAmt = value; } }
        String m_CRate;
        public string cl_CRate { get { return m_CRate; } set { m_CRate = value; } }
        String m_CoRate;
        public string cl_CoRate { get { return m_CoRate; } set { m_CoRate = value; } }
        String m_Refno1;
        public string cl_Refno1 { get { return m_Refno1; } set { m_Refno1 = value; } }
        String m_RefDt1;
        public string cl_RefDt1 { get { return m_RefDt1; } set { m_RefDt1 = value; } }
        String m_Sacc;
        public string cl_Sacc { get { return m_Sacc; } set { m_Sacc = value; } }
        String m_OhType;
        public string cl_OhType { get { return m_OhType; } set { m_OhType = value; } }
        String m_OhDescr;
        public string cl_OhDescr { get { return m_OhDescr; } set { m_OhDescr = value; } }
        String m_OhAmount;
        public string cl_OhAmount { get { return m_OhAmount; } set { m_OhAmount = value; } }
        String m_BAmount;
        public string cl_BAmount { get { return m_BAmount; } set { m_BAmount = value; } }
        String m_Refno2;
        public string cl_Refno2 { get { return m_Refno2; } set { m_Refno2 = value; } }
        String m_RefDt2;
        public string cl_RefDt2 { get { return m_RefDt2; } set { m_RefDt2 = value; } }
        String m_CarMode;
        /// <summary>
        /// Last property of the row; CarMode and CMode are distinct fields with separate constants
        /// and properties.
        /// </summary>
        public string cl_CarMode { get { return m_CarMode; } set { m_CarMode = value; } }
    }
}
