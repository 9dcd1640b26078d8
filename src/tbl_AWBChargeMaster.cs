/*
 * Holds one row of the AWBChargeMaster table in memory, with every column value kept as a string
 * whatever column type it declares. Each column has three parts that must stay in step: a public
 * ct_ constant naming the column's .NET type, a private string field, and a cl_ property that
 * reads and writes that field with no check or conversion. Turning text into decimals or dates,
 * and formatting them back, is left to whatever code fills or reads an instance. Two extra public
 * fields, Paid and OthInv, sit outside that pattern.
 */
using System;
using System.Security.Cryptography;
using System.Data.SqlClient;

namespace SeldaRix
{
    public class tbl_AWBChargeMaster
    {
        /// <summary>
        /// Table name as a constant so other code can refer to the table without a literal; nothing
        /// inside this class reads it.
        /// </summary>
        public const string TableName = "AWBChargeMaster";
        /// <summary>
        /// Each ct_ value is the full name of a CLR type, the same text typeof(string).FullName or
        /// typeof(decimal).FullName gives, so Type.GetType(ct_AWBNo) resolves to System.String. The
        /// constant only describes the column; the backing field is a string either way.
        /// </summary>
        public const string ct_AWBNo = "System.String";
        /// <summary>
        /// BillDate, VerifyDate, ApprovedDate and CDt are the four columns declared as
        /// System.DateTime, but their fields hold text, so the date format used when setting them
        /// decides how they can later be parsed.
        /// </summary>
        public const string ct_BillDate = "System.DateTime";
        public const string ct_VerifyDate = "System.DateTime";
        /// <summary>
        /// Most columns are System.Decimal. A value of twelve and a half might be stored in
        /// cl_Freight as "12.50"; whether it parses back depends on the culture the reader uses,
        /// since the class keeps the text exactly as given.
        /// </summary>
        public const string ct_Freight = "System.Decimal";
        public const string ct_Packing = "System.Decimal";
        public const string ct_Insurance = "System.Decimal";
        public const string ct_BOECharges = "System.Decimal";
        public const string ct_RemoteCharges = "System.Decimal";
        public const string ct_AdAreaCharges = "System.Decimal";
        public const string ct_ExAreaCharges = "System.Decimal";
        public const string ct_EleDestCharges = "System.Decimal";
        public const string ct_RestrDestCharges = "System.Decimal";
        public const string ct_OGCharges = "System.Decimal";
        public const string ct_OSCharges = "System.Decimal";
        public const string ct_OWCharges = "System.Decimal";
        public const string ct_NCPCharges = "System.Decimal";
        public const string ct_OthCharges = "System.Decimal";
        public const string ct_Vat = "System.Decimal";
        public const string ct_Disc = "System.Decimal";
        /// <summary>
        /// Amount is not computed from the charge columns in this class; setting Freight or Vat
        /// leaves cl_Amount unchanged, so any total has to be worked out and assigned by the
        /// caller.
        /// </summary>
        public const string ct_Amount = "System.Decimal";
        public const string ct_AcWeight = "System.Decimal";
        /// <summary>
        /// From here to NCPChargesAc each constant pairs with a charge declared above under the
        /// same name plus Ac. OthCharges, Vat, Disc and Amount have no Ac partner, so code that
        /// walks the pairs cannot assume one per charge.
        /// </summary>
        public const string ct_FreightAc = "System.Decimal";
        public const string ct_PackingAc = "System.Decimal";
        public const string ct_InsuranceAc = "System.Decimal";
        public const string ct_BOEChargesAc = "System.Decimal";
        public const string ct_RemoteChargesAc = "System.Decimal";
        public const string ct_AdAreaChargesAc = "System.Decimal";
        public const string ct_ExAreaChargesAc = "System.Decimal";
        public const string ct_EleDestChargesAc = "System.Decimal";
        public const string ct_RestrDestChargesAc = "System.Decimal";
        public const string ct_OGChargesAc = "System.Decimal";
        public const string ct_OSChargesAc = "System.Decimal";
        public const string ct_OWChargesAc = "System.Decimal";
        public const string ct_NCPChargesAc = "System.Decimal";
        /// <summary>
        /// FcRte and AmountFc are independent stored values; setting one does not touch the other.
        /// </summary>
        public const string ct_FcRte = "System.Decimal";
        public const string ct_AmountFc = "System.Decimal";
        /// <summary>
        /// Pay, VerifiedBy, ApprovedBy, ORemarks, SP and ANotes are the text columns besides AWBNo;
        /// like every other field they are null until set.
        /// </summary>
        public const string ct_Pay = "System.String";
        public const string ct_VerifiedBy = "System.String";
        public const string ct_ApprovedDate = "System.DateTime";
        public const string ct_ApprovedBy = "System.String";
        public const string ct_CDt = "System.DateTime";
        public const string ct_PCharges = "System.Decimal";
        public const string ct_ORemarks = "System.String";
        public const string ct_DDC = "System.Decimal";
        public const string ct_SP = "System.String";
        public const string ct_ANotes = "System.String";
        public const string ct_AFSC = "System.Decimal";
        public const string ct_AFSCPer = "System.Decimal";
        public const string ct_CAWght = "System.Decimal";
        /// <summary>
        /// Backing fields follow the column order of the constants above, all typed string. None is
        /// initialised, so on a new instance each one is null, not an empty string or zero.
        /// </summary>
        string awbNo;
        string billDate;
        string verifyDate;
        string freight;
        string packing;
        string insurance;
        string boeCharges;
        string remoteCharges;
        string adAreaCharges;
        string exAreaCharges;
        string eleDestCharges;
        string restrDestCharges;
        string ogCharges;
        string osCharges;
        string owCharges;
        string ncpCharges;
        string othCharges;
        string vat;
        string disc;
        string amount;
        string acWeight;
        string freightAc;
        string packingAc;
        string insuranceAc;
        string boeChargesAc;
        string remoteChargesAc;
        string adAreaChargesAc;
        string exAreaChargesAc;
        string eleDestChargesAc;
        string restrDestChargesAc;
        string ogChargesAc;
        string osChargesAc;
        string owChargesAc;
        string ncpChargesAc;
        string fcRte;
        string amountFc;
        string pay;
        string verifiedBy;
        string approvedDate;
        string approvedBy;
        string cDt;
        string pCharges;
        string oRemarks;
        string ddc;
        string sp;
        string aNotes;
        string afsc;
        string afscPer;
        string caWght;
        /// <summary>
        /// Every cl_ property is a plain pass-through: the setter stores any string, including
        /// null, empty or non-numeric text such as "abc" for a decimal column, and the getter
        /// returns that same reference.
        /// </summary>
        public string cl_AWBNo { get { return this.awbNo; } set { this.awbNo = value; } }
        public string cl_BillDate { get { return this.billDate; } set { this.billDate = value; } }
        public string cl_VerifyDate { get { return this.verifyDate; } set { this.verifyDate = value; } }
        public string cl_Freight { get { return this.freight; } set { this.freight = value; } }
        public string cl_Packing { get { return this.packing; } set { this.packing = value; } }
        public string cl_Insurance { get { return this.insurance; } set { this.insurance = value; } }
        public string cl_BOECharges { get { return this.boeCharges; } set { this.boeCharges = value; } }
        public string cl_RemoteCharges { get { return this.remoteCharges; } set { this.remoteCharges = value; } }
        public string cl_AdAreaCharges { get { return this.adAreaCharges; } set { this.adAreaCharges = value; } }
        public string cl_ExAreaCharges { get { return this.exAreaCharges; } set { this.exAreaCharges = value; } }
        public string cl_EleDestCharges { get { return this.eleDestCharges; } set { this.eleDestCharges = value; } }
        public string cl_RestrDestCharges { get { return this.restrDestCharges; } set { this.restrDestCharges = value; } }
        public string cl_OGCharges { get { return this.ogCharges; } set { this.ogCharges = value; } }
        public string cl_OSCharges { get { return this.osCharges; } set { this.osCharges = value; } }
        public string cl_OWCharges { get { return this.owCharges; } set { this.owCharges = value; } }
        public string cl_NCPCharges { get { return this.ncpCharges; } set { this.ncpCharges = value; } }
        public string cl_OthCharges { get { return this.othCharges; } set { this.othCharges = value; } }
        public string cl_Vat { get { return this.vat; } set { this.vat = value; } }
        public string cl_Disc { get { return this.disc; } set { this.disc = value; } }
        public string cl_Amount { get { return this.amount; } set { this.amount = value; } }
        public string cl_AcWeight { get { return this.acWeight; } set { this.acWeight = value; } }
        public string cl_FreightAc { get { return this.freightAc; } set { this.freightAc = value; } }
        public string cl_PackingAc { get { return this.packingAc; } set { this.packingAc = value; } }
        public string cl_InsuranceAc { get { return this.insuranceAc; } set { this.insuranceAc = value; } }
        public string cl_BOEChargesAc { get { return this.boeChargesAc; } set { this.boeChargesAc = value; } }
        public string cl_RemoteChargesAc { get { return this.remoteChargesAc; } set { this.remoteChargesAc = value; } }
        public string cl_AdAreaChargesAc { get { return this.adAreaChargesAc; } set { this.adAreaChargesAc = value; } }
        public string cl_ExAreaChargesAc { get { return this.exAreaChargesAc; } set { this.exAreaChargesAc = value; } }
        public string cl_EleDestChargesAc { get { return this.eleDestChargesAc; } set { this.eleDestChargesAc = value; } }
        public string cl_RestrDestChargesAc { get { return this.restrDestChargesAc; } set { this.restrDestChargesAc = value; } }
        public string cl_OGChargesAc { get { return this.ogChargesAc; } set { this.ogChargesAc = value; } }
        public string cl_OSChargesAc { get { return this.osChargesAc; } set { this.osChargesAc = value; } }
        public string cl_OWChargesAc { get { return this.owChargesAc; } set { this.owChargesAc = value; } }
        public string cl_NCPChargesAc { get { return this.ncpChargesAc; } set { this.ncpChargesAc = value; } }
        public string cl_FcRte { get { return this.fcRte; } set { this.fcRte = value; } }
        public string cl_AmountFc { get { return this.amountFc; } set { this.amountFc = value; } }
        public string cl_Pay { get { return this.pay; } set { this.pay = value; } }
        public string cl_VerifiedBy { get { return this.verifiedBy; } set { this.verifiedBy = value; } }
        public string cl_ApprovedDate { get { return this.approvedDate; } set { this.approvedDate = value; } }
        public string cl_ApprovedBy { get { return this.approvedBy; } set { this.approvedBy = value; } }
        public string cl_CDt { get { return this.cDt; } set { this.cDt = value; } }
        public string cl_PCharges { get { return this.pCharges; } set { this.pCharges = value; } }
        public string cl_ORemarks { get { return this.oRemarks; } set { this.oRemarks = value; } }
        public string cl_DDC { get { return this.ddc; } set { this.ddc = value; } }
        public string cl_SP { get { return this.sp; } set { this.sp = value; } }
        public string cl_ANotes { get { return this.aNotes; } set { this.aNotes = value; } }
        public string cl_AFSC { get { return this.afsc; } set { this.afsc = value; } }
        public string cl_AFSCPer { get { return this.afscPer; } set { this.afscPer = value; } }
        /// <summary>
        /// Last property of the column set; a new column needs its ct_ constant, its field and a
        /// property like this one added together to keep the three parts matched.
        /// </summary>
        public string cl_CAWght { get { return this.caWght; } set { this.caWght = value; } }
        /// <summary>
        /// Paid has no ct_ constant and no cl_ property, so anything keyed on those prefixes does
        /// not see it; it starts null.
        /// </summary>
        public string Paid;
        /// <summary>
        /// OthInv is the only member held as a number, a double rather than a string, so it starts
        /// at 0 rather than null.
        /// </summary>
        public double OthInv;
        /// <summary>
        /// Parameterless constructor that sets nothing, leaving every field at its default; an
        /// instance is filled through the properties and public fields after creation.
        /// </summary>
        public tbl_AWBChargeMaster() { }
    }
}
