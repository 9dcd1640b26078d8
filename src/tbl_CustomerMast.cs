/*
 * Carries one record of the CustomerMast table in memory. TableName gives the table name, and each
 * ct_ constant gives the .NET type name for one column. The cl_ property with the same suffix
 * holds that column's value, for example ct_CrLimit pairs with cl_CrLimit. Every value is kept as
 * a string and is never converted, checked or linked to another value. Code that reads or fills a
 * record must parse each value into the type named by its ct_ constant.
 */
using System;
using System.Data.OleDb;
using System.Data.SqlClient;
using SeldaRix;

namespace SeldaRix
{
    public class tbl_CustomerMast
    {
        /// <summary>
        /// TableName is a const, so the compiler copies the literal into each caller's compiled
        /// code. If the table is renamed here, those callers must be rebuilt as well as this class.
        /// </summary>
        public const string TableName = "CustomerMast";
        /// <summary>
        /// Each string is a full .NET type name in the form Type.GetType accepts for core types, so
        /// Type.GetType(ct_SignDate) yields typeof(DateTime) and Type.GetType(ct_CrLimit) yields
        /// typeof(decimal). Like TableName, these are const and get copied into callers at compile
        /// time.
        /// </summary>
        public const string ct_CustType = "System.String", ct_CustCode = "System.String", ct_AccCode = "System.String", ct_TariffAc = "System.String", ct_TariffInclusive = "System.Int32", ct_PODBilling = "System.Int32", ct_SignDate = "System.DateTime", ct_Hub = "System.String", ct_CustName = "System.String", ct_CPerson = "System.String", ct_Department = "System.String", ct_Designation = "System.String", ct_CustPOBox = "System.String", ct_CustAddress = "System.String", ct_CustAddress1 = "System.String", ct_CustAddress2 = "System.String", ct_CustCity = "System.String", ct_CustCountry = "System.String", ct_CustPhone = "System.String", ct_CustFax = "System.String", ct_CustMobile = "System.String", ct_CustEMail = "System.String", ct_CustAMail = "System.String", ct_CustWebSite = "System.String", ct_CustAlert = "System.String", ct_CustNote = "System.String", ct_CustLocation = "System.String", ct_OprTiming = "System.String", ct_Route = "System.String", ct_BudgetType = "System.String", ct_BudgetAmt = "System.Decimal", ct_SManCode = "System.String", ct_SaleArea = "System.String", ct_DivCode = "System.String", ct_AgentCode = "System.String", ct_Currency = "System.String", ct_CrDays = "System.Decimal", ct_CrLimit = "System.Decimal", ct_ContractAmt = "System.Decimal", ct_AccType = "System.String", ct_PayMode = "System.String", ct_LicenseNo = "System.String", ct_TaxRegNo = "System.String", ct_IdCardNo = "System.String", ct_AWBNoFr = "System.String", ct_AWBNoTo = "System.String", ct_Active = "System.Int32", ct_Blocked = "System.Int32", ct_Star = "System.Int32", ct_iConnect = "System.Int32", ct_iCoSpAccess = "System.String", ct_GPA = "System.String", ct_FSC = "System.String", ct_VAT = "System.String", ct_AlertType = "System.String", ct_BankName = "System.String", ct_ExportName = "System.String", ct_TariffImpAc = "System.String", ct_TariffIAc = "System.String", ct_GeoLoc = "System.String", ct_DtInv = "System.Int32", ct_MBV = "System.Decimal", ct_BlockReason = "System.String", ct_CustCityName = "System.String", ct_CustCountryName = "System.String", ct_AcMail = "System.String", ct_AcContact = "System.String", ct_Approved = "System.Int32", ct_DAdmin = "System.Decimal", ct_Tax = "System.Decimal", ct_FRate = "System.Decimal", ct_InsApp = "System.Int32", ct_AliasCode = "System.String", ct_IBANNo = "System.String";
        /// <summary>
        /// Every backing field is a string, whatever its ct_ type says, and each one starts as
        /// null. A new instance therefore reports null for every column until it is set, and
        /// numbers, flags and dates travel as text until a reader parses them.
        /// </summary>
        private string custType, custCode, accCode, tariffAc, tariffInclusive, podBilling, signDate, hub, custName, cPerson, department, designation, custPOBox, custAddress, custAddress1, custAddress2, custCity, custCountry, custPhone, custFax, custMobile, custEMail, custAMail, custWebSite, custAlert, custNote, custLocation, oprTiming, route, budgetType, budgetAmt, sManCode, saleArea, divCode, agentCode, currency, crDays, crLimit, contractAmt, accType, payMode, licenseNo, taxRegNo, idCardNo, awbNoFr, awbNoTo, active, blocked, star, iConnect, iCoSpAccess, gpa, fsc, vat, alertType, bankName, exportName, tariffImpAc, tariffIAc, geoLoc, dtInv, mbv, blockReason, custCityName, custCountryName, acMail, acContact, approved, dAdmin, tax, fRate, insApp, aliasCode, ibanNo;
        /// <summary>
        /// This property, like every property below it, stores and returns the assigned string as
        /// it is. It does no trimming, null check, length check or conversion, so null and an empty
        /// string stay distinct.
        /// </summary>
        public string cl_CustType
        {
            get { return custType; }
            set { custType = value; }
        }

        public string cl_CustCode
        {
            get { return custCode; }
            set { custCode = value; }
        }

        public string cl_AccCode
        {
            get { return accCode; }
            set { accCode = value; }
        }

        public string cl_TariffAc
        {
            get { return tariffAc; }
            set { tariffAc = value; }
        }

        /// <summary>
        /// ct_TariffInclusive names System.Int32, but any string is accepted here. For example, "1"
        /// converts with int.Parse to 1, while "yes" or "" is stored without complaint and only
        /// fails later, when a caller parses it.
        /// </summary>
        public string cl_TariffInclusive
        {
            get { return tariffInclusive; }
            set { tariffInclusive = value; }
        }

        public string cl_PODBilling
        {
            get { return podBilling; }
            set { podBilling = value; }
        }

        /// <summary>
        /// ct_SignDate names System.DateTime, but the value is held as text, so its format depends
        /// on whatever filled it. DateTime.Parse uses the current culture unless given one, so a
        /// day-first string and a month-first string can be read as different days on differently
        /// configured machines.
        /// </summary>
        public string cl_SignDate
        {
            get { return signDate; }
            set { signDate = value; }
        }

        public string cl_Hub
        {
            get { return hub; }
            set { hub = value; }
        }

        public string cl_CustName
        {
            get { return custName; }
            set { custName = value; }
        }

        public string cl_CPerson
        {
            get { return cPerson; }
            set { cPerson = value; }
        }

        public string cl_Department
        {
            get { return department; }
            set { department = value; }
        }

        public string cl_Designation
        {
            get { return designation; }
            set { designation = value; }
        }

        public string cl_CustPOBox
        {
            get { return custPOBox; }
            set { custPOBox = value; }
        }

        public string cl_CustAddress
        {
            get { return custAddress; }
            set { custAddress = value; }
        }

        public string cl_CustAddress1
        {
            get { return custAddress1; }
            set { custAddress1 = value; }
        }

        public string cl_CustAddress2
        {
            get { return custAddress2; }
            set { custAddress2 = value; }
        }

        public string cl_CustCity
        {
            get { return custCity; }
            set { custCity = value; }
        }

        public string cl_CustCountry
        {
            get { return custCountry; }
            set { custCountry = value; }
        }

        public string cl_CustPhone
        {
            get { return custPhone; }
            set { custPhone = value; }
        }

        public string cl_CustFax
        {
            get { return custFax; }
            set { custFax = value; }
        }

        public string cl_CustMobile
        {
            get { return custMobile; }
            set { custMobile = value; }
        }

        public string cl_CustEMail
        {
            get { return custEMail; }
            set { custEMail = value; }
        }

        public string cl_CustAMail
        {
            get { return custAMail; }
            set { custAMail = value; }
        }

        public string cl_CustWebSite
        {
            get { return custWebSite; }
            set { custWebSite = value; }
        }

        public string cl_CustAlert
        {
            get { return custAlert; }
            set { custAlert = value; }
        }

        public string cl_CustNote
        {
            get { return custNote; }
            set { custNote = value; }
        }

        public string cl_CustLocation
        {
            get { return custLocation; }
            set { custLocation = value; }
        }

        public string cl_OprTiming
        {
            get { return oprTiming; }
            set { oprTiming = value; }
        }

        public string cl_Route
        {
            get { return route; }
            set { route = value; }
        }

        public string cl_BudgetType
        {
            get { return budgetType; }
            set { budgetType = value; }
        }

        /// <summary>
        /// ct_BudgetAmt names System.Decimal. Keeping the value as a string preserves the exact
        /// digits given, so "1200.50" comes back as "1200.50". decimal.Parse with the current
        /// culture may reject that dot, or read it wrongly, where a comma is the decimal separator.
        /// </summary>
        public string cl_BudgetAmt
        {
            get { return budgetAmt; }
            set { budgetAmt = value; }
        }

        public string cl_SManCode
        {
            get { return sManCode; }
            set { sManCode = value; }
        }

        public string cl_SaleArea
        {
            get { return saleArea; }
            set { saleArea = value; }
        }

        public string cl_DivCode
        {
            get { return divCode; }
            set { divCode = value; }
        }

        public string cl_AgentCode
        {
            get { return agentCode; }
            set { agentCode = value; }
        }

        public string cl_Currency
        {
            get { return currency; }
            set { currency = value; }
        }

        /// <summary>
        /// ct_CrDays names System.Decimal rather than an integer type, so a parsed value can carry
        /// a fraction, for example "30.5" parses to 30.5m. Code that needs whole days must round or
        /// truncate the value itself.
        /// </summary>
        public string cl_CrDays
        {
            get { return crDays; }
            set { crDays = value; }
        }

        public string cl_CrLimit
        {
            get { return crLimit; }
            set { crLimit = value; }
        }

        public string cl_ContractAmt
        {
            get { return contractAmt; }
            set { contractAmt = value; }
        }

        public string cl_AccType
        {
            get { return accType; }
            set { accType = value; }
        }

        public string cl_PayMode
        {
            get { return payMode; }
            set { payMode = value; }
        }

        public string cl_LicenseNo
        {
            get { return licenseNo; }
            set { licenseNo = value; }
        }

        public string cl_TaxRegNo
        {
            get { return taxRegNo; }
            set { taxRegNo = value; }
        }

        public string cl_IdCardNo
        {
            get { return idCardNo; }
            set { idCardNo = value; }
        }

        /// <summary>
        /// cl_AWBNoFr and cl_AWBNoTo are stored separately. Nothing here checks that both are set
        /// or how they relate. If they are compared as strings instead of numbers, ordinal order
        /// puts "900" after "1000".
        /// </summary>
        public string cl_AWBNoFr
        {
            get { return awbNoFr; }
            set { awbNoFr = value; }
        }

        public string cl_AWBNoTo
        {
            get { return awbNoTo; }
            set { awbNoTo = value; }
        }

        /// <summary>
        /// ct_Active names System.Int32, so a caller would expect text such as "0" or "1". Any
        /// other string is still accepted.
        /// </summary>
        public string cl_Active
        {
            get { return active; }
            set { active = value; }
        }

        /// <summary>
        /// cl_Blocked is independent of cl_Active, so both can hold any combination of values at
        /// once. This class does nothing to keep them consistent.
        /// </summary>
        public string cl_Blocked
        {
            get { return blocked; }
            set { blocked = value; }
        }

        public string cl_Star
        {
            get { return star; }
            set { star = value; }
        }

        public string cl_iConnect
        {
            get { return iConnect; }
            set { iConnect = value; }
        }

        public string cl_iCoSpAccess
        {
            get { return iCoSpAccess; }
            set { iCoSpAccess = value; }
        }

        public string cl_GPA
        {
            get { return gpa; }
            set { gpa = value; }
        }

        public string cl_FSC
        {
            get { return fsc; }
            set { fsc = value; }
        }

        public string cl_VAT
        {
            get { return vat; }
            set { vat = value; }
        }

        public string cl_AlertType
        {
            get { return alertType; }
            set { alertType = value; }
        }

        public string cl_BankName
        {
            get { return bankName; }
            set { bankName = value; }
        }

        public string cl_ExportName
        {
            get { return exportName; }
            set { exportName = value; }
        }

        public string cl_TariffImpAc
        {
            get { return tariffImpAc; }
            set { tariffImpAc = value; }
        }

        public string cl_TariffIAc
        {
            get { return tariffIAc; }
            set { tariffIAc = value; }
        }

        public string cl_GeoLoc
        {
            get { return geoLoc; }
            set { geoLoc = value; }
        }

        /// <summary>
        /// ct_DtInv names System.Int32. The value is text until parsed, and a blank or non-numeric
        /// string is only rejected when int.Parse is called on it.
        /// </summary>
        public string cl_DtInv
        {
            get { return dtInv; }
            set { dtInv = value; }
        }

        public string cl_MBV
        {
            get { return mbv; }
            set { mbv = value; }
        }

        /// <summary>
        /// Setting cl_Blocked does not clear or fill this value, so an old reason stays in place
        /// until a caller overwrites it.
        /// </summary>
        public string cl_BlockReason
        {
            get { return blockReason; }
            set { blockReason = value; }
        }

        /// <summary>
        /// cl_CustCityName is separate from cl_CustCity, and changing one leaves the other as it
        /// was. The same applies to cl_CustCountryName and cl_CustCountry below.
        /// </summary>
        public string cl_CustCityName
        {
            get { return custCityName; }
            set { custCityName = value; }
        }

        public string cl_CustCountryName
        {
            get { return custCountryName; }
            set { custCountryName = value; }
        }

        public string cl_AcMail
        {
            get { return acMail; }
            set { acMail = value; }
        }

        public string cl_AcContact
        {
            get { return acContact; }
            set { acContact = value; }
        }

        /// <summary>
        /// ct_Approved names System.Int32. As with the other Int32 columns, parsing is up to the
        /// reader, and the stored string is returned exactly as it was assigned.
        /// </summary>
        public string cl_Approved
        {
            get { return approved; }
            set { approved = value; }
        }

        public string cl_DAdmin
        {
            get { return dAdmin; }
            set { dAdmin = value; }
        }

        public string cl_Tax
        {
            get { return tax; }
            set { tax = value; }
        }

        /// <summary>
        /// ct_FRate names System.Decimal. The decimal type holds values such as "0.1" exactly once
        /// parsed, but the parse itself depends on culture, as noted for cl_BudgetAmt.
        /// </summary>
        public string cl_FRate
        {
            get { return fRate; }
            set { fRate = value; }
        }

        /// <summary>
        /// ct_InsApp names System.Int32, and no range is enforced here, so "2" or "-1" is kept just
        /// like "0" or "1".
        /// </summary>
        public string cl_InsApp
        {
            get { return insApp; }
            set { insApp = value; }
        }

        public string cl_AliasCode
        {
            get { return aliasCode; }
            set { aliasCode = value; }
        }

        /// <summary>
        /// This is the last column in the ct_ list. It is stored with no format or checksum
        /// validation, so spaces and lowercase letters pass through unchanged.
        /// </summary>
        public string cl_IBANNo
        {
            get { return ibanNo; }
            set { ibanNo = value; }
        }

    }
}
