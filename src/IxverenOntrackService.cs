/*
 * Reads invoice data from SQL Server and returns it as mapped objects or JSON text. Each method
 * opens its own connection through ConnectionDAL and runs either a parameterised text query
 * through SQLSERVER.ExecuteDataSet or a stored procedure through a SqlDataAdapter. Result columns
 * are copied as strings into tbl_ objects, and the connection is closed afterwards. Three of the
 * methods first assign GlobalClass.AC_DATABASE from their argument, a static value that stays set
 * for later callers. Failures are not thrown: they come back as a null or partly built result,
 * with exception text in an out string where the method has one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web.Script.Serialization;

namespace SeldaRix
{
    public class InvoiceService
    {
        /// <summary>
        /// Returns an InvoiceMastList for one account, newest invoice first. If the connection
        /// cannot be opened, the array stays null. If an exception occurs after the array is sized,
        /// it is returned with the unfilled slots null. There is no out message, so these cases
        /// show only in the returned object.
        /// </summary>
        public InvoiceMastList getInvoiceListCustWise(string strCustCode, string strFilter)
        {
            SqlConnection v_SqlCon =null;
            InvoiceMastList objInvmlst = new InvoiceMastList();
            try
            {
                if (ConnectionDAL.openConnection(ref v_SqlCon))
                {
                    // Style 103 of SQL Server's convert gives dd/mm/yyyy text, so the formatted
                    // dates come back as strings, while the raw InvoiceDate is also selected so
                    // the order by below sorts by date rather than by text.
                    string strSql = "select InvoiceNo,InvoiceDate,convert(varchar,InvoiceDate,103) InvoiceDate1,convert(varchar,InvFrDate,103) as InvFrDate,convert(varchar,InvToDate,103) as InvToDate,";
                    strSql+= " InvToDate from iCoInvoiceSmry where accountno=@AccountNo";
                    // The filter is appended as-is after "and", so it must be a complete SQL
                    // condition over iCoInvoiceSmry's columns; an empty filter adds nothing.
                    if (GlobalClass.toString(strFilter) != "")
                        strSql += " and " + strFilter;
                    strSql += " order by InvoiceDate desc";

                    SqlParameter[] v_Params = { new SqlParameter("@AccountNo", GlobalClass.toString(strCustCode)) };

                    SQLSERVER v_SqlServer = new SQLSERVER();
                    DataSet v_dsInvmst = new DataSet();
                    v_dsInvmst = v_SqlServer.ExecuteDataSet(strSql, CommandType.Text, v_Params, v_SqlCon);
                    // The array is sized to the row count and filled by the running index vm, so
                    // each invoice lands in the slot matching its position in the ordered result.
                    objInvmlst.invoiceMastList = new tbl_InvoiceMaster[v_dsInvmst.Tables[0].Rows.Count];
                    int vm = 0;
                    tbl_InvoiceMaster objInvm;
                    foreach (DataRow dr in v_dsInvmst.Tables[0].Rows)
                    {
                        objInvm = new tbl_InvoiceMaster();
                        // The account code comes from the argument rather than the row, and
                        // cl_InvoiceDate takes the formatted InvoiceDate1 column.
                        objInvm.cl_AccCode = GlobalClass.toString(strCustCode);
                        objInvm.cl_InvoiceNo = GlobalClass.toString(dr["InvoiceNo"]);
                        objInvm.cl_InvoiceDate = GlobalClass.toString(dr["InvoiceDate1"]);
                        objInvm.cl_InvFrDate = GlobalClass.toString(dr["InvFrDate"]);
                        objInvm.cl_InvToDate = GlobalClass.toString(dr["InvToDate"]);

                        objInvmlst.invoiceMastList[vm] = objInvm;
                        vm = vm + 1;
                    }
                    v_dsInvmst.Dispose();
                    ConnectionDAL.closeConnection(ref v_SqlCon);
                }
                return objInvmlst;
            }
            catch (Exception)
            {
                return objInvmlst;
            }
        }
        /// <summary>
        /// Runs the stored procedure CustomerInvoicePendingConditional with the four filter
        /// arguments and returns its rows as JSON built by
        /// GlobalClass.DataTableToJSONWithJavaScriptSerializer. An empty string is returned both
        /// when the connection cannot be opened and when an exception occurs. Only the exception
        /// case fills strOutString, with an "Error : " prefix.
        /// </summary>
        public string CustomerPendingAWBList(string argDatabase,string argFromDate,string argToDate,string argCourier,
                        string argType,out string strOutString)
        {
            string json = "";
            strOutString = "";
            SqlConnection svrConnection = null;
            try
            {
                // AC_DATABASE is a static member of GlobalClass, set before the connection is
                // opened and left set after this method returns.
                GlobalClass.AC_DATABASE = argDatabase;
                if (ConnectionDAL.openConnection(ref svrConnection))
                {
                    String strSP = "CustomerInvoicePendingConditional";

                    SqlCommand objCommand = new SqlCommand();
                    objCommand.CommandType = CommandType.StoredProcedure;
                    objCommand.CommandText = strSP;
                    objCommand.Connection = svrConnection;

                    // The parameter names must match those declared by the stored procedure, since
                    // the command runs as CommandType.StoredProcedure.
                    objCommand.Parameters.Add(new SqlParameter("@Fdate", argFromDate));
                    objCommand.Parameters.Add(new SqlParameter("@TDate", argToDate));
                    objCommand.Parameters.Add(new SqlParameter("@Courier", argCourier));
                    objCommand.Parameters.Add(new SqlParameter("@Typ", argType));

                    DataTable dt = new DataTable();
                    SqlDataAdapter da = new SqlDataAdapter(objCommand);
                    // The connection is already open, so Fill leaves it open afterwards for
                    // closeConnection below.
                    da.Fill(dt);
                    var json_serializer = new JavaScriptSerializer();

                    string rows_to_return = GlobalClass.DataTableToJSONWithJavaScriptSerializer(dt);
                    json = rows_to_return;
                    dt.Dispose();
                    ConnectionDAL.closeConnection(ref svrConnection);
                }
                return json;
            }
            catch (Exception ex)
            {
                // The connection is closed here with SqlConnection.Close rather than through
                // ConnectionDAL.
                strOutString = "Error : " + ex.Message;
                if (svrConnection != null)
                    svrConnection.Close();
                return json;
            }
        }
        /// <summary>
        /// Returns one tbl_AgentInvoiceDetails per AgentInvoiceImport row for the invoice, ordered
        /// by AWB number, with every charge copied as a string. The result is null if the
        /// connection cannot be opened or an exception occurs, and an empty list when no rows
        /// match. strOutMessage is set only on an exception, so null with an empty message means no
        /// connection was opened.
        /// </summary>
        public List<tbl_AgentInvoiceDetails> GetAgentInvoiceDetails(string argDatabase,string argInvoiceNo,out string strOutMessage)
        {
            SqlConnection svrConnection = null;
            List<tbl_AgentInvoiceDetails> objAgInv = null;
            strOutMessage = "";
            try
            {
                GlobalClass.AC_DATABASE = argDatabase;
                string strSql = "   select AwbNo,AgentAWB,FreightAmount,CustomsRecoChg,HandlingChg,SignatureChg,BadAddressChg,"; 
                strSql += " CustomDuty,CustomsChg,BrokerageChg,LegalizationChg,DeliveryChg,ReturnLabelChg,PickupChg,FreeDomicile,"; 
                strSql += " FuelSurcharge,OvermaxChg,OtherChg,Insurance,Levy,BillOfEntry,AddCharges1,AddCharges2,";
                strSql += " ExtraChargeAmount,NetAmount,BilledWeight,SLNO ";
                strSql = strSql + " from AgentInvoiceImport  where invoicenumber =@InvoiceNo";
                strSql += " order by awbno";

                if (ConnectionDAL.openConnection(ref svrConnection))
                {
                    SqlParameter[] objParams = { new SqlParameter("@InvoiceNo", GlobalClass.toString(argInvoiceNo)) };

                    SQLSERVER objSQLSERVER = new SQLSERVER();
                    DataSet dsINVOICE = new DataSet();
                    dsINVOICE = objSQLSERVER.ExecuteDataSet(strSql, CommandType.Text, objParams, svrConnection);

                    objAgInv = new List<tbl_AgentInvoiceDetails>();
                    int vm = 0;
                    tbl_AgentInvoiceDetails objaginv;

                    foreach (DataRow dr in dsINVOICE.Tables[0].Rows)
                    {
                        objaginv = new tbl_AgentInvoiceDetails();

                        // The invoice number comes from the argument rather than the row; the
                        // where clause selected rows by that same value.
                        objaginv.cl_InvoiceNumber = argInvoiceNo;
                        objaginv.cl_AgentAWB = GlobalClass.toString(dr["AgentAWB"]);
                        objaginv.cl_AWBNo = GlobalClass.toString(dr["AwbNo"]);
                        objaginv.cl_FreightAmount = GlobalClass.toString(dr["FreightAmount"]);
                        objaginv.cl_CustomsRecoChg = GlobalClass.toString(dr["CustomsRecoChg"]);
                        objaginv.cl_HandlingChg = GlobalClass.toString(dr["HandlingChg"]);
                        objaginv.cl_SignatureChg = GlobalClass.toString(dr["SignatureChg"]);
                        objaginv.cl_BadAddressChg = GlobalClass.toString(dr["BadAddressChg"]);

                        objaginv.cl_CustomDuty = GlobalClass.toString(dr["CustomDuty"]);
                        objaginv.cl_CustomsChg = GlobalClass.toString(dr["CustomsChg"]);
                        objaginv.cl_BrokerageChg = GlobalClass.toString(dr["BrokerageChg"]);
                        objaginv.cl_LegalizationChg = GlobalClass.toString(dr["LegalizationChg"]);
                        objaginv.cl_DeliveryChg = GlobalClass.toString(dr["DeliveryChg"]);
                        objaginv.cl_ReturnLabelChg = GlobalClass.toString(dr["ReturnLabelChg"]);
                        objaginv.cl_PickupChg = GlobalClass.toString(dr["PickupChg"]);
                        objaginv.cl_FreeDomicile = GlobalClass.toString(dr["FreeDomicile"]);

                        objaginv.cl_FuelSurcharge = GlobalClass.toString(dr["FuelSurcharge"]);
                        objaginv.cl_OvermaxChg = GlobalClass.toString(dr["OvermaxChg"]);
                        objaginv.cl_OtherChg = GlobalClass.toString(dr["OtherChg"]);
                        objaginv.cl_Insurance = GlobalClass.toString(dr["Insurance"]);
                        objaginv.cl_Levy = GlobalClass.toString(dr["Levy"]);
                        objaginv.cl_BillOfEntry = GlobalClass.toString(dr["BillOfEntry"]);
                        objaginv.cl_AddCharges1 = GlobalClass.toString(dr["AddCharges1"]);
                        objaginv.cl_AddCharges2 = GlobalClass.toString(dr["AddCharges2"]);
                        objaginv.cl_ExtraChargeAmount = GlobalClass.toString(dr["ExtraChargeAmount"]);
                        objaginv.cl_NetAmount = GlobalClass.toString(dr["NetAmount"]);
                        objaginv.cl_BilledWeight = GlobalClass.toString(dr["BilledWeight"]);

                        objaginv.cl_SLNO = GlobalClass.toString(dr["SLNO"]);

                        objAgInv.Add(objaginv);

                    }
                    dsINVOICE.Dispose();
                    ConnectionDAL.closeConnection(ref svrConnection);
                }

                return objAgInv;
            }
            catch (Exception ex)
            {
                strOutMessage = "ERROR : " + ex.Message;
                return null;
            }
        }
        /// <summary>
        /// Runs the stored procedure AgentInvoiceDetailsForVerify for one invoice and maps each row
        /// to a tbl_AgentInvoiceImport. It returns null with an empty message when no connection is
        /// opened, null with "ERROR : " text on an exception, and an empty list when no rows come
        /// back.
        /// </summary>
        public List<tbl_AgentInvoiceImport> GetAgentInvoiceDetailsForVerify(string argDatabase, string argInvoiceNo, out string strOutMessage)
        {
            SqlConnection svrConnection = null;
            List<tbl_AgentInvoiceImport> objAgInv = null;
            strOutMessage = "";
            try
            {
                GlobalClass.AC_DATABASE = argDatabase;
                if (ConnectionDAL.openConnection(ref svrConnection))
                {
                    String strSP = "AgentInvoiceDetailsForVerify";
                    SqlCommand objCommand = new SqlCommand();
                    objCommand.CommandType = CommandType.StoredProcedure;
                    objCommand.CommandText = strSP;
                    objCommand.Connection = svrConnection;

                    objCommand.Parameters.Add(new SqlParameter("@InvoiceNo", argInvoiceNo));

                    DataTable dtAgv = new DataTable();
                    SqlDataAdapter da = new SqlDataAdapter(objCommand);
                    da.Fill(dtAgv);

                    objAgInv = new List<tbl_AgentInvoiceImport>();
                    int vm = 0;
                    tbl_AgentInvoiceImport objaginv;

                    foreach (DataRow dr in dtAgv.Rows)
                    {
                        objaginv = new tbl_AgentInvoiceImport();
                        objaginv.cl_AWBNo = GlobalClass.toString(dr["AwbNo"]);
                        objaginv.cl_Slno = GlobalClass.toString(dr["Slno"]);
                        objaginv.cl_Approved = GlobalClass.toString(dr["Approved"]);
                        objaginv.cl_AgentAWB = GlobalClass.toString(dr["AgentAWB"]);
                        objaginv.cl_FreightAmount = GlobalClass.toString(dr["FreightAmount"]);
                        objaginv.cl_BilledWeight = GlobalClass.toString(dr["BilledWeight"]);
                        objaginv.cl_OtherCharges = GlobalClass.toString(GlobalClass.toDouble(dr["NetAmount"]) - GlobalClass.toDouble(dr["FreightAmount"]));
                        objaginv.cl_NetAmount = GlobalClass.toString(dr["NetAmount"]);
                        objaginv.cl_ANotes = GlobalClass.toString(dr["ANotes"]);
                        // Here the invoice number is read from the row's invoicenumber column, not
                        // taken from the argument.
                        objaginv.cl_InvoiceNumber = GlobalClass.toString(dr["invoicenumber"]);
                        objaginv.cl_Batchno = GlobalClass.toString(dr["batchno"]);

                        objAgInv.Add(objaginv);
                    }
                    dtAgv.Dispose();
                    ConnectionDAL.closeConnection(ref svrConnection);
                }

                return objAgInv;
            }
            catch (Exception ex)
            {
                strOutMessage = "ERROR : " + ex.Message;
                return null;
            }
        }
    }
    /// <summary>
    /// Wraps the array built by getInvoiceListCustWise; it is null until that method has run its
    /// query.
    /// </summary>
    public class InvoiceMastList
    {
        private tbl_InvoiceMaster[] u_InvmstList;

        public tbl_InvoiceMaster[] invoiceMastList
        {
            get { return u_InvmstList; }
            set { u_InvmstList = value; }
        }
    }
}
