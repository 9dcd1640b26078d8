/*
 * Reads and posts cash settlements for shipments, identified by AWB numbers, in SQL Server. Two
 * query methods run stored procedures over a date range and courier and return the rows as JSON
 * text. Two posting paths exist. One first checks that the voucher is still unapproved, then
 * builds a settlement table and calls a posting procedure. The courier path also saves deduction
 * rows in the same transaction. Two readers load a voucher header and then its detail lines on one
 * connection. Each public method writes the database name into the static GlobalClass.AC_DATABASE
 * before opening a connection, and reports problems through an out string rather than by throwing.
 */
using SeldaRix.BLL;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace SeldaRix
{
	/// <summary>
	/// Holds no fields. Each public call opens and closes its own connection, so instances carry no
	/// state between calls.
	/// </summary>
	public class CourierCashSettlementService
	{
		/// <summary>
		/// Runs the procedure CashPendingAgainstAllocationConditional with the date range, courier
		/// and type passed as text, and returns the result rows as JSON. If the connection does not
		/// open, it returns "" and leaves strOutString empty. If an exception occurs, it returns ""
		/// and sets strOutString to "Error : " followed by the exception message.
		/// </summary>
		public string AllocationCashSettlement(string argDatabase, string argFromDate, string argToDate, string argCourier, string argType, out string strOutString)
		{
			string result = "";
			strOutString = "";
			SqlConnection sqlcon = null;
			try
			{
				
				// The database name lives in a static field shared by every caller, so it must be
				// set immediately before the connection is opened.
				GlobalClass.AC_DATABASE = argDatabase;
				if (ConnectionDAL.openConnection(ref sqlcon))
				{
					string str = "CashPendingAgainstAllocationConditional";
					SqlCommand sqlCommand = new SqlCommand();
					
					sqlCommand.CommandType = CommandType.StoredProcedure;
					sqlCommand.CommandText = str;
					sqlCommand.Connection = sqlcon;
					
					
					sqlCommand.Parameters.Add(new SqlParameter("@Fdate", argFromDate));
					sqlCommand.Parameters.Add(new SqlParameter("@TDate", argToDate));
					sqlCommand.Parameters.Add(new SqlParameter("@Courier", argCourier));
					sqlCommand.Parameters.Add(new SqlParameter("@Typ", argType));
					DataTable dataTable = new DataTable();
					// Fill leaves an already open connection open, so the closeConnection call
					// below is what releases it.
					new SqlDataAdapter(sqlCommand).Fill(dataTable);
					string text = GlobalClass.DataTableToJSONWithJavaScriptSerializer(dataTable);
					result = text;
					dataTable.Dispose();
					ConnectionDAL.closeConnection(ref sqlcon);
				}
				return result;
			}
			catch (Exception ex)
			{
				strOutString = "Error : " + ex.Message;
				if (sqlcon != null)
				{
					sqlcon.Close();
				}
				
				return result;
			}
		}

		/// <summary>
		/// Works exactly like AllocationCashSettlement, but calls
		/// CustomerCashPendingAgainstAllocationConditional instead.
		/// </summary>
		public string CustomerAllocationCashSettlement(string argDatabase, string argFromDate, string argToDate, string argCourier, string argType, out string strOutString)
		{
			string result = "";
			strOutString = "";
			SqlConnection sqlcon = null;
			try
			{

				GlobalClass.AC_DATABASE = argDatabase;
				if (ConnectionDAL.openConnection(ref sqlcon))
				{
					string str = "CustomerCashPendingAgainstAllocationConditional";
					SqlCommand sqlCommand = new SqlCommand();

					sqlCommand.CommandType = CommandType.StoredProcedure;
					sqlCommand.CommandText = str;
					sqlCommand.Connection = sqlcon;


					sqlCommand.Parameters.Add(new SqlParameter("@Fdate", argFromDate));
					sqlCommand.Parameters.Add(new SqlParameter("@TDate", argToDate));
					sqlCommand.Parameters.Add(new SqlParameter("@Courier", argCourier));
					sqlCommand.Parameters.Add(new SqlParameter("@Typ", argType));
					DataTable dataTable = new DataTable();
					new SqlDataAdapter(sqlCommand).Fill(dataTable);
					string text = GlobalClass.DataTableToJSONWithJavaScriptSerializer(dataTable);
					result = text;
					dataTable.Dispose();
					ConnectionDAL.closeConnection(ref sqlcon);
				}
				return result;
			}
			catch (Exception ex)
			{
				strOutString = "Error : " + ex.Message;
				if (sqlcon != null)
				{
					sqlcon.Close();
				}

				return result;
			}
		}

		/// <summary>
		/// Decides whether a customer settlement voucher may still be edited. Mode "A" passes
		/// without any query. Any other mode passes only when CODSettleMast holds a row with this
		/// TrnNo and approved=0. A missing row or any exception returns false.
		/// </summary>
		private bool ValidateValidSettle(string strCode, string Mode)
		{
			string query;
			bool result = false;
			bool flag = false;
			SqlConnection sqlcon = null;
			SqlTransaction sqlttran = null;
			try
			{
				if (Mode == "A")
				{
					return true;
				}
				// sqlcon is a local that starts as null, so this branch always runs. The method
				// always owns the connection it opens and closes it itself.
				if (sqlcon == null)
				{
					flag = true;
					ConnectionDAL.openConnection(ref sqlcon);
				}
				// Single quotes in the code are doubled so the value stays inside the SQL string
				// literal.
				query = "select TrnNo from CODSettleMast where 1=1 and approved=0 and  TrnNo = '" + (strCode ?? "").Replace("'", "''") + " ' ";
				SqlDataReader sqlDataReader = GlobalClass.selectDataReader(query, sqlcon, sqlttran);
				if (sqlDataReader.HasRows)
				{
					sqlDataReader.Read();
					result = true;
					sqlDataReader.Close();
				}
				else
				{
					
					result = false;
				}
				sqlDataReader.Close();
				if (flag)
				{
					ConnectionDAL.closeConnection(ref sqlcon);
				}
				return result;
			}
			catch (Exception)
			{
				return result;
			}
		}

		/// <summary>
		/// The same check as ValidateValidSettle, made against CashReceiptsMast, which is the
		/// header table for courier cash receipts.
		/// </summary>
		private bool ValidateValidBooking(string strCode, string Mode)
		{
			string query;
			bool result = false;
			bool flag = false;
			SqlConnection sqlcon = null;
			SqlTransaction sqlttran = null;
			try
			{
				if (Mode == "A")
				{
					return true;
				}
				if (sqlcon == null)
				{
					flag = true;
					ConnectionDAL.openConnection(ref sqlcon);
				}
				query = "select TrnNo from CashReceiptsMast where 1=1 and approved=0 and  TrnNo = '" + (strCode ?? "").Replace("'", "''") + " ' ";
				SqlDataReader sqlDataReader = GlobalClass.selectDataReader(query, sqlcon, sqlttran);
				if (sqlDataReader.HasRows)
				{
					sqlDataReader.Read();
					result = true;
					sqlDataReader.Close();
				}
				else
				{
					
					result = false;
				}
				sqlDataReader.Close();
				if (flag)
				{
					ConnectionDAL.closeConnection(ref sqlcon);
				}
				return result;
			}
			catch (Exception)
			{
				return result;
			}
		}

		/// <summary>
		/// Posts a customer settlement. It first checks the voucher through ValidateValidSettle. It
		/// then fills a table with only AWBNo and a running slno for each non-blank AWB, and passes
		/// the table to ExexuteCustomerCashSettlementPosting. strOutString is overwritten at each
		/// step as a progress marker. The executor's own message goes into strPostingMessage, which
		/// is not returned to the caller.
		/// </summary>
		public bool CustomerCashSettlementPosting(List<AWBCashReceiptDetails> argSettlement_DT, string argDatabase
		   , string Mode
		   , string TrnNo
		   , string TrnDt
		   , string Branch
		   , string Courier
		   , string ColAmt
		   , string DedAmt
		   , string TotalAmt
		   , string Remarks
		   , string RcpTno
		   , string Crtdby
		   , string DedNotes
		   , string SysDtls
		   , string InvFrom
		   , string InvTo

			, out string strCashSetllementVoucNo, out string strOutString)
		{

			bool result = false;
			strOutString = "";
			string strPostingMessage = "";
			string awbno = "";
			strOutString = "Start";
			string text = "";
			strCashSetllementVoucNo = "";
			
			try
			{
				GlobalClass.AC_DATABASE = argDatabase;
				if (ValidateValidSettle(TrnNo, Mode))
				{
					// The dtCODSETTLEMENT schema is shared with CashSettlementPosting. This path
					// fills only two of its columns.
					DataTable dataTable = GlobalClass.dtCODSETTLEMENT();
					strOutString = "Assign arry";
					int rowNo = 0;
					foreach (AWBCashReceiptDetails aWBCashReceiptDetails in argSettlement_DT)
					{
						strOutString = "Loop arry";
						// Blank AWB numbers are skipped and do not use up a serial number. For
						// example, the list "A1", "", "B2" produces rows with slno 1 and 2.
						if (GlobalClass.toString(aWBCashReceiptDetails.AWBNo).Trim() != "")
						{
							strOutString = "Inseide Loop";
							rowNo++;
							text = GlobalClass.toString(rowNo).Trim();
							awbno = GlobalClass.toString(aWBCashReceiptDetails.AWBNo).Trim();
							DataRow dataRow = dataTable.NewRow();
							dataRow["AWBNo"] = awbno;
							dataRow["slno"] = GlobalClass.toString(text).Trim();
							dataTable.Rows.Add(dataRow);
						}
					}
					// text holds the last slno given out, which equals the number of rows added.
					// The marker therefore reads, for example, "Excute sql2".
					strOutString = "Excute sql" + GlobalClass.toString(text).Trim();
					result = ExexuteCustomerCashSettlementPosting(dataTable, argDatabase, Mode, TrnNo, TrnDt, Branch, Courier, ColAmt, DedAmt, TotalAmt, Remarks, RcpTno, Crtdby, DedNotes, SysDtls, InvFrom, InvTo
												, out strCashSetllementVoucNo, out strPostingMessage);
					return result;
				}
				// Any false from the check is reported as already approved, including a failed
				// lookup or a missing voucher.
				strOutString = "Already Approved Cannot Edit";
				result = false;
				return result;
			}
			catch (Exception ex)
			{
				strOutString = ex.Message;
				return result;
			}
		}

		private bool ExexuteCustomerCashSettlementPosting(DataTable Settlement_DT, string argDatabase
		   , string Mode
		   , string TrnNo
		   , string TrnDt
		   , string Branch
		   , string Courier
		   , string ColAmt
		   , string DedAmt
		   , string TotalAmt
		   , string Remarks
		   , string RcpTno
		   , string Crtdby
		   , string DedNotes
		   , string SysDtls
		   , string InvFrom
		   , string InvTo
		   , out string strCashSetllementVoucNo, out string strOutString)
		{
			bool result = false;
			strOutString = "Exceute";
			strCashSetllementVoucNo = "";
			SqlConnection sqlcon = null;
			try
			{
				GlobalClass.AC_DATABASE = argDatabase;
				if (ConnectionDAL.openConnection(ref sqlcon))
				{
					string cmdText = "AWBCustomerCashReceiptsPosting";
					// There are 17 inputs followed by the output at index 17. Adding a parameter
					// means enlarging the array and shifting the output.
					SqlParameter[] array = new SqlParameter[18];
					array[0] = new SqlParameter("@AWBDtls", Settlement_DT);
					array[1] = new SqlParameter("@Mode", GlobalClass.toString(Mode));
					array[2] = new SqlParameter("@TrnNo", GlobalClass.toString(TrnNo));
					array[3] = new SqlParameter("@TrnDt", GlobalClass.toString(TrnDt));
					array[4] = new SqlParameter("@Branch", GlobalClass.toString(Branch));
					array[5] = new SqlParameter("@Courier", GlobalClass.toString(Courier));
					array[6] = new SqlParameter("@ColAmt", GlobalClass.toString(ColAmt));
					array[7] = new SqlParameter("@DedAmt", GlobalClass.toString(DedAmt));
					array[8] = new SqlParameter("@TotalAmt", GlobalClass.toString(TotalAmt));
					array[9] = new SqlParameter("@Remarks", GlobalClass.toString(Remarks));
					array[10] = new SqlParameter("@RcpTno", GlobalClass.toString(RcpTno));
					// The creation date is today's local date in yyyy-MM-dd form, independent of
					// TrnDt.
					array[11] = new SqlParameter("@CrtDate", GlobalClass.toString(DateTime.Now.ToString("yyyy-MM-dd")));
					array[12] = new SqlParameter("@Crtdby", GlobalClass.toString(Crtdby));
					array[13] = new SqlParameter("@DedNotes", GlobalClass.toString(DedNotes));
					array[14] = new SqlParameter("@SysDtls", GlobalClass.toString(SysDtls));
					array[15] = new SqlParameter("@Invfrom", GlobalClass.toString(InvFrom));
					array[16] = new SqlParameter("@InvTo", GlobalClass.toString(InvTo));
					// A VarChar of size 20 caps the voucher number that can be returned at 20
					// characters.
					SqlParameter sqlParameter = new SqlParameter("@Batch_No", SqlDbType.VarChar, 20);
					strOutString = "Exceute add";
					sqlParameter.Direction = ParameterDirection.Output;
					sqlParameter.Value = "";
					array[17] = sqlParameter;
					SQLSERVER sQLSERVER = new SQLSERVER();
					// The wrapper writes its message into strOutString, replacing "Exceute add". A
					// count of zero or less counts as failure, so no voucher number is returned
					// and result stays false.
					if (sQLSERVER.ExecuteNonQueryError(cmdText, CommandType.StoredProcedure, array, sqlcon, null, out strOutString) > 0)
					{
						strOutString = "Exceute done";
						strCashSetllementVoucNo = GlobalClass.toString(sqlParameter.Value);
						result = true;
					}
					ConnectionDAL.closeConnection(ref sqlcon);
				}
				return result;
			}
			catch (Exception ex)
			{
				strOutString = ex.Message;
				if (sqlcon != null)
				{
					sqlcon.Close();
				}
				return result;
			}
		}

		/// <summary>
		/// Replaces the deductions stored for a voucher, using the caller's connection and
		/// transaction. It deletes all rows for the voucher, then inserts each item that has a type
		/// and a non-zero amount, stamping each with the voucher number. It stops at the first
		/// insert that reports no row and returns false. An empty list only clears the stored
		/// deductions and returns true.
		/// </summary>
		private bool SaveCashReceiptPayment(string strVocherNo, List<tbl_CashReceiptPayments> objTrnDtls, out string strOutMessage, SqlConnection sqlcon, SqlTransaction sqltran)
		{
			strOutMessage = "";
			bool result = true;
			try
			{
				DMCreation.delete(new tbl_CashReceiptPayments
				{
					cl_TrnNo = strVocherNo
				}, sqlcon, sqltran);
				// Markers build a trace of the steps. Two kept items give "334455445566", and one
				// skipped item shows as "44" without "55".
				strOutMessage += "33";
				foreach (tbl_CashReceiptPayments tbl_CashReceiptPayments in objTrnDtls)
				{
					strOutMessage += "44";
					// Items with a blank type or an amount that converts to zero are dropped
					// without any message. For example, type "Fuel" with amount "0" is skipped.
					if (GlobalClass.toString(tbl_CashReceiptPayments.cl_DedType) != "" && GlobalClass.toDouble(tbl_CashReceiptPayments.cl_DedAmount) != 0.0)
					{
						strOutMessage += "55";
						// Writes the voucher number into the caller's own objects, so the list
						// passed in is changed.
						tbl_CashReceiptPayments.cl_TrnNo = strVocherNo;
						if (DMCreation.insert(tbl_CashReceiptPayments, sqlcon, sqltran) > 0)
						{
							result = true;
							
						}
						else
						{
							result = false;
							break;
						}
					}
				}
				strOutMessage += "66";
				return result;
			}
			catch (Exception ex)
			{
				
				strOutMessage += ex.Message;
				return false;
			}
		}

		/// <summary>
		/// Loads the deductions of a voucher, leaving out SlNo 0 and ordering by slno. When none
		/// exist, it returns one placeholder row with a blank type, amount "0" and slno "1", so the
		/// form always gets at least one row. It returns null only on an exception.
		/// </summary>
		private List<tbl_CashReceiptPayments> getCashReceiptPayment(string strTrNo, SqlConnection sqlcon, out string strOutMessage)
		{
			strOutMessage = "";
			List<tbl_CashReceiptPayments> result = null;
			try
			{
				string query = "select * from CashReceiptPayments where TrnNo =" + GlobalClass.C(strTrNo, 0);
				query += " and SlNo <>0  order by slno";
				SQLSERVER sQLSERVER = new SQLSERVER();
				DataSet dataSet = new DataSet();
				dataSet = sQLSERVER.ExecuteDataSet(query, CommandType.Text, null, sqlcon);
				if (dataSet.Tables[0].Rows.Count > 0)
				{
					result = new List<tbl_CashReceiptPayments>();
					foreach (DataRow dataRow in dataSet.Tables[0].Rows)
					{
						tbl_CashReceiptPayments tbl_CashReceiptPayments = new tbl_CashReceiptPayments();
						tbl_CashReceiptPayments.cl_TrnNo = strTrNo;
						tbl_CashReceiptPayments.cl_DedType = GlobalClass.toString(dataRow["DedType"]);
						tbl_CashReceiptPayments.cl_DedAmount = GlobalClass.toString(dataRow["DedAmount"]);
						tbl_CashReceiptPayments.cl_DedDescr = GlobalClass.toString(dataRow["DedDescr"]);
						tbl_CashReceiptPayments.cl_Acc = GlobalClass.toString(dataRow["Acc"]);
						tbl_CashReceiptPayments.cl_SlNo = GlobalClass.toString(dataRow["SlNo"]);
						tbl_CashReceiptPayments.cl_VehicleNo = GlobalClass.toString(dataRow["VehicleNo"]);
						result.Add(tbl_CashReceiptPayments);
					}
				}
				else
				{
					// The placeholder keeps the voucher number, so a later save through
					// SaveCashReceiptPayment drops it by the type and amount rule.
					result = new List<tbl_CashReceiptPayments>();
					tbl_CashReceiptPayments tbl_CashReceiptPayments = new tbl_CashReceiptPayments();
					tbl_CashReceiptPayments.cl_TrnNo = strTrNo;
					tbl_CashReceiptPayments.cl_DedType = "";
					tbl_CashReceiptPayments.cl_DedAmount = "0";
					tbl_CashReceiptPayments.cl_DedDescr = "";
					tbl_CashReceiptPayments.cl_Acc = "";
					tbl_CashReceiptPayments.cl_SlNo = "1";
					tbl_CashReceiptPayments.cl_VehicleNo = "";
					result.Add(tbl_CashReceiptPayments);
				}
				return result;
			}
			catch (Exception ex)
			{
				strOutMessage = ex.Message;
				return null;
			}
		}

		/// <summary>
		/// Posts a courier cash settlement. It checks the voucher through ValidateValidBooking,
		/// builds the settlement table, opens a connection and starts a transaction. It then runs
		/// ExexuteCashSettlementPosting and SaveCashReceiptPayment, and commits only if both
		/// succeed. strOutString carries progress markers and later the messages of the called
		/// methods.
		/// </summary>
		public bool CashSettlementPosting(List<AWBCashReceiptDetails> argSettlement_DT, List<tbl_CashReceiptPayments> argCashRcptPayt, string argDatabase, string Mode, string TrnNo, string TrnDt, string Branch, string Courier, string ColAmt, string DedAmt, string TotalAmt, string Remarks, string RcpTno, string Crtdby, string DedNotes, string SysDtls, out string strCashSetllementVoucNo, out string strOutString)
		{
			bool result = true;
			strOutString = "";
			string awbno = "";
			double num = 0.0;
			string text = "";
			strCashSetllementVoucNo = "";
			SqlConnection sqlcon = null;
			SqlTransaction sqltran = null;
			try
			{
				strOutString = "0.1";
				GlobalClass.AC_DATABASE = argDatabase;
				if (ValidateValidBooking(TrnNo, Mode))
				{
					DataTable dataTable = GlobalClass.dtCODSETTLEMENT();
					int rowNo = 0;
					strOutString = "1";
					foreach (AWBCashReceiptDetails aWBCashReceiptDetails in argSettlement_DT)
					{
						// Only rows with an AWB number and a non-zero receipt amount are kept. For
						// example, AWB "X9" with RcptAmt "0" is left out and does not use up an
						// slno.
						if (GlobalClass.toString(aWBCashReceiptDetails.AWBNo).Trim() != "" && GlobalClass.toDouble(aWBCashReceiptDetails.RcptAmt) != 0.0)
						{
							strOutString += "2";
							strOutString = "Loop";
							rowNo++;
							text = GlobalClass.toString(rowNo).Trim();
							awbno = GlobalClass.toString(aWBCashReceiptDetails.AWBNo).Trim();
							num = GlobalClass.toDouble(aWBCashReceiptDetails.RcptAmt);
							DataRow dataRow = dataTable.NewRow();
							dataRow["AWBNo"] = awbno;
							// The receipt amount is written to both AWBAmt and RcptAmt. The UI's
							// AccountNo goes into AWBRemarks, and RcvdBy is always the creating
							// user rather than a value from each row.
							dataRow["AWBAmt"] = GlobalClass.toString(num).Trim();
							dataRow["RcptAmt"] = GlobalClass.toString(num).Trim();
							dataRow["RcptType"] = GlobalClass.toString(aWBCashReceiptDetails.AmountType).Trim();
							dataRow["PayType"] = GlobalClass.toString(aWBCashReceiptDetails.PaymentType).Trim();
							dataRow["RcvdBy"] = GlobalClass.toString(Crtdby).Trim();
							dataRow["ChqDtls"] = GlobalClass.toString(aWBCashReceiptDetails.ChqDtls).Trim();
							dataRow["AWBRemarks"] = GlobalClass.toString(aWBCashReceiptDetails.AccountNo).Trim();
							dataRow["Refno"] = GlobalClass.toString(aWBCashReceiptDetails.Refno).Trim();
							dataRow["slno"] = GlobalClass.toString(text).Trim();
							// Stored as 1 or 0. GetCODCashDtls reads it back as true only for "1".
							dataRow["VatApplicable"] = GlobalClass.toint(GlobalClass.toBoolean(aWBCashReceiptDetails.VatApplicable) ? 1 : 0);
							dataTable.Rows.Add(dataRow);
						}
					}
					strOutString += "3";
					// Set again right before opening, because the static value is shared and the
					// validation step has already opened a connection.
					GlobalClass.AC_DATABASE = argDatabase;
					if (ConnectionDAL.openConnection(ref sqlcon))
					{
						strOutString += "4";
						sqltran = sqlcon.BeginTransaction();
						// Tests the caller's list, not the filtered table. A list whose rows were
						// all filtered out still posts an empty table.
						if (argSettlement_DT != null && argSettlement_DT.Count > 0)
						{
							result = ExexuteCashSettlementPosting(dataTable, Mode, TrnNo, TrnDt, Branch, Courier, ColAmt, DedAmt, TotalAmt, Remarks, RcpTno, Crtdby, DedNotes, SysDtls, out strCashSetllementVoucNo, out strOutString, sqlcon, sqltran);
							strOutString += "5";
						}

						// result starts true, so when the shipment list is empty nothing is posted,
						// no deductions are saved (they need the posted voucher number) and the
						// call still reports success.
						if (result==true)
						{
							if (argCashRcptPayt != null && argSettlement_DT.Count > 0)
							{
								// SaveCashReceiptPayment deletes every stored deduction for the
								// voucher number the posting answered before inserting, so the list
								// passed in replaces the saved set rather than adding to it.
								result = SaveCashReceiptPayment(strCashSetllementVoucNo, argCashRcptPayt, out strOutString, sqlcon, sqltran);
								strOutString += "6";
							}
						}

						// One commit covers both the posting and the deductions, so a failed
						// deduction insert also undoes the posting. strCashSetllementVoucNo still
						// holds the number the posting returned, so trust it only when the method
						// returns true.
						if (result)
						{
							sqltran.Commit();
							
						}
						else
						{
							sqltran.Rollback();
						}
					}
                    ConnectionDAL.closeConnection(ref sqlcon);
                    return result;
				}
				// This point is reached only when validation fails. No connection or transaction
				// was opened on this path, so both guards find null. The message is appended to
				// "0.1", giving "0.1Already Approved Cannot Edit".
				result = false;
				if (sqltran != null)
				{
					sqltran.Rollback();
				}
				if (sqlcon != null && sqlcon.State == ConnectionState.Open)
				{
					sqlcon.Close();
				}
				strOutString += "Already Approved Cannot Edit";
				return result;
			}
			catch (Exception ex)
			{
				strOutString = ex.Message;
				return false;
			}
		}

		/// <summary>
		/// Calls AWBCashReceiptsPosting on the caller's connection and transaction, and never
		/// opens, commits or closes either one. It has the same parameters as the customer executor
		/// but without the invoice range, so the output sits at index 15. Exceptions are reported
		/// with the prefix "insert; ".
		/// </summary>
		private bool ExexuteCashSettlementPosting(DataTable Settlement_DT, string Mode, string TrnNo, string TrnDt, string Branch, string Courier, string ColAmt, string DedAmt, string TotalAmt, string Remarks, string RcpTno, string Crtdby, string DedNotes, string SysDtls, out string strCashSetllementVoucNo, out string strOutString, SqlConnection sqlcon, SqlTransaction sqltran)
		{
			bool result = false;
			strOutString = "";
			strCashSetllementVoucNo = "";
			try
			{
				string cmdText = "AWBCashReceiptsPosting";
				SqlParameter[] array = new SqlParameter[16];
				array[0] = new SqlParameter("@AWBDtls", Settlement_DT);
				array[1] = new SqlParameter("@Mode", GlobalClass.toString(Mode));
				array[2] = new SqlParameter("@TrnNo", GlobalClass.toString(TrnNo));
				array[3] = new SqlParameter("@TrnDt", GlobalClass.toString(TrnDt));
				array[4] = new SqlParameter("@Branch", GlobalClass.toString(Branch));
				array[5] = new SqlParameter("@Courier", GlobalClass.toString(Courier));
				array[6] = new SqlParameter("@ColAmt", GlobalClass.toString(ColAmt));
				array[7] = new SqlParameter("@DedAmt", GlobalClass.toString(DedAmt));
				array[8] = new SqlParameter("@TotalAmt", GlobalClass.toString(TotalAmt));
				array[9] = new SqlParameter("@Remarks", GlobalClass.toString(Remarks));
				array[10] = new SqlParameter("@RcpTno", GlobalClass.toString(RcpTno));
				array[11] = new SqlParameter("@CrtDate", GlobalClass.toString(DateTime.Now.ToString("yyyy-MM-dd")));
				array[12] = new SqlParameter("@Crtdby", GlobalClass.toString(Crtdby));
				array[13] = new SqlParameter("@DedNotes", GlobalClass.toString(DedNotes));
				array[14] = new SqlParameter("@SysDtls", GlobalClass.toString(SysDtls));
				SqlParameter sqlParameter = new SqlParameter("@Batch_No", SqlDbType.VarChar, 20);
				sqlParameter.Direction = ParameterDirection.Output;
				sqlParameter.Value = "";
				array[15] = sqlParameter;
				SQLSERVER sQLSERVER = new SQLSERVER();
				if (sQLSERVER.ExecuteNonQueryError(cmdText, CommandType.StoredProcedure, array, sqlcon, sqltran, out strOutString) > 0)
				{
					strCashSetllementVoucNo = GlobalClass.toString(sqlParameter.Value);
					result = true;
				}
				return result;
			}
			catch (Exception ex)
			{
				strOutString = "insert; " + ex.Message;
				return result;
			}
		}

		/// <summary>
		/// Loads a courier voucher. It reads the first CashReceiptsMast row for the number, then
		/// its AWB lines and its deductions on the same connection. It returns null when the
		/// connection fails or no header row exists. strOutString ends with the deduction loader's
		/// message, because that call comes last and overwrites the earlier one.
		/// </summary>
		public CourCODInfoData GetCODCashSettlementDtls(string argDatabase, string strVoucherNo, out string strOutString)
		{
			strOutString = "";
			SqlConnection sqlcon = null;
			CourCODInfoData courCODInfoData = null;
			try
			{
				GlobalClass.AC_DATABASE = argDatabase;
				if (ConnectionDAL.openConnection(ref sqlcon))
				{
					string query = "select * from CashReceiptsMast where TrnNo =" + GlobalClass.C(strVoucherNo, 0);
					SQLSERVER sQLSERVER = new SQLSERVER();
					SqlDataReader sqlDataReader = sQLSERVER.ExecuteReader(query, sqlcon);
					if (sqlDataReader.HasRows)
					{
						sqlDataReader.Read();
						courCODInfoData = new CourCODInfoData();
						courCODInfoData.TrnNo = GlobalClass.toString(sqlDataReader["TrnNo"]);
						// Dates are returned as yyyy/MM/dd text. If the conversion throws, the
						// catch returns the partly filled object with the message.
						courCODInfoData.TrnDt = Convert.ToDateTime(sqlDataReader["TrnDt"]).ToString("yyyy/MM/dd");
						courCODInfoData.Branch = GlobalClass.toString(sqlDataReader["Branch"]);
						courCODInfoData.Courier = GlobalClass.toString(sqlDataReader["Courier"]);
						courCODInfoData.Crtdby = GlobalClass.toString(sqlDataReader["Crtdby"]);
						courCODInfoData.ColAmt = GlobalClass.toString(sqlDataReader["ColAmt"]);
						courCODInfoData.DedAmt = GlobalClass.toString(sqlDataReader["DedAmt"]);
						courCODInfoData.DedNotes = GlobalClass.toString(sqlDataReader["DedNotes"]);
						courCODInfoData.TotalAmt = GlobalClass.toString(sqlDataReader["TotalAmt"]);
						courCODInfoData.Remarks = GlobalClass.toString(sqlDataReader["Remarks"]);
						courCODInfoData.RcpTno = GlobalClass.toString(sqlDataReader["RcpTno"]);
						courCODInfoData.Approved = GlobalClass.toString(sqlDataReader["approved"]);
					}
					// The header reader must be closed before the detail readers run, because one
					// connection cannot have two open readers unless multiple active result sets
					// are enabled.
					sqlDataReader.Close();
					if (courCODInfoData != null)
					{
						courCODInfoData.SettlementData = GetCODCashDtls(strVoucherNo, sqlcon, out strOutString);
						courCODInfoData.CashRcptPymtData = getCashReceiptPayment(strVoucherNo, sqlcon, out strOutString);
					}
					ConnectionDAL.closeConnection(ref sqlcon);
				}
				return courCODInfoData;
			}
			catch (Exception ex)
			{
				strOutString = ex.Message;
				if (sqlcon != null)
				{
					sqlcon.Close();
				}
				return courCODInfoData;
			}
		}

		/// <summary>
		/// Loads a customer voucher from CODSettleMast, followed by its lines from
		/// GetCODSettleDtls. Deductions are not loaded here, so CashRcptPymtData is not set.
		/// </summary>
		public CourCODInfoData GetCustCashSettlementDtls(string argDatabase, string strVoucherNo, out string strOutString)
		{
			strOutString = "";
			SqlConnection sqlcon = null;
			CourCODInfoData courCODInfoData = null;
			try
			{
				GlobalClass.AC_DATABASE = argDatabase;
				if (ConnectionDAL.openConnection(ref sqlcon))
				{
					string query = "select * from CODSettleMast where TrnNo =" + GlobalClass.C(strVoucherNo, 0);
					SQLSERVER sQLSERVER = new SQLSERVER();
					SqlDataReader sqlDataReader = sQLSERVER.ExecuteReader(query, sqlcon);
					if (sqlDataReader.HasRows)
					{
						sqlDataReader.Read();
						courCODInfoData = new CourCODInfoData();
						courCODInfoData.TrnNo = GlobalClass.toString(sqlDataReader["TrnNo"]);
						courCODInfoData.TrnDt = Convert.ToDateTime(sqlDataReader["TrnDt"]).ToString("yyyy/MM/dd");
						// The customer fields reuse the courier shape: CustName goes into Branch,
						// CustCode into Courier, and PMode into PaymentBy.
						courCODInfoData.Branch = GlobalClass.toString(sqlDataReader["CustName"]);
						courCODInfoData.Courier = GlobalClass.toString(sqlDataReader["CustCode"]);
						courCODInfoData.Crtdby = GlobalClass.toString(sqlDataReader["Crtdby"]);
						courCODInfoData.ColAmt = GlobalClass.toString(sqlDataReader["ColAmt"]);
						courCODInfoData.DedAmt = GlobalClass.toString(sqlDataReader["DedAmt"]);
						courCODInfoData.DedNotes = GlobalClass.toString(sqlDataReader["DedNotes"]);
						courCODInfoData.TotalAmt = GlobalClass.toString(sqlDataReader["TotalAmt"]);
						courCODInfoData.Remarks = GlobalClass.toString(sqlDataReader["Remarks"]);
						courCODInfoData.RcpTno = GlobalClass.toString(sqlDataReader["RcpTno"]);
						courCODInfoData.Approved = GlobalClass.toString(sqlDataReader["approved"]);
						courCODInfoData.PaymentBy = GlobalClass.toString(sqlDataReader["PMode"]);
						courCODInfoData.InvFrom = Convert.ToDateTime(sqlDataReader["InvFrom"]).ToString("yyyy/MM/dd");
						courCODInfoData.InvTo = Convert.ToDateTime(sqlDataReader["InvTo"]).ToString("yyyy/MM/dd");
					}
					sqlDataReader.Close();
					if (courCODInfoData != null)
					{
						courCODInfoData.SettlementData = GetCODSettleDtls(strVoucherNo, sqlcon, out strOutString);
					}
					ConnectionDAL.closeConnection(ref sqlcon);
				}
				return courCODInfoData;
			}
			catch (Exception ex)
			{
				strOutString = ex.Message;
				if (sqlcon != null)
				{
					sqlcon.Close();
				}
				return courCODInfoData;
			}
		}

		/// <summary>
		/// Reads the AWB lines of a courier voucher in slno order. An inner join with awbactive
		/// adds ServiceType and Shipper, so a line whose AWB has no awbactive row is not returned.
		/// It returns an empty list when nothing matches. On an exception it returns the rows read
		/// so far, together with the message.
		/// </summary>
		private List<AWBCashReceiptDetails> GetCODCashDtls(string strVoucherNo, SqlConnection sqlcon, out string strOutString)
		{
			strOutString = "";
			List<AWBCashReceiptDetails> result = null;
			try
			{				
				result = new List<AWBCashReceiptDetails>();
				string query = "select dtls.*,awb.ServiceType,awb.Shipper from AWBCashReceiptDetails dtls inner join awbactive awb on dtls.awbno=awb.awbno where TrnNo =" + GlobalClass.C(strVoucherNo, 0) + " order by slno";
				SQLSERVER sQLSERVER = new SQLSERVER();
				SqlDataReader sqlDataReader = sQLSERVER.ExecuteReader(query, sqlcon);
				while (sqlDataReader.Read())
				{
					AWBCashReceiptDetails aWBCashReceiptDetails = new AWBCashReceiptDetails();
					aWBCashReceiptDetails.AWBNo = GlobalClass.toString(sqlDataReader["AWBNo"]);
					aWBCashReceiptDetails.AWBAmt = GlobalClass.toString(sqlDataReader["AWBAmt"]);
					aWBCashReceiptDetails.RcptAmt = GlobalClass.toString(sqlDataReader["RcptAmt"]);
					aWBCashReceiptDetails.AmountType = GlobalClass.toString(sqlDataReader["RcptType"]);
					aWBCashReceiptDetails.PaymentType = GlobalClass.toString(sqlDataReader["PayType"]);
					aWBCashReceiptDetails.RcvdBy = GlobalClass.toString(sqlDataReader["RcvdBy"]);
					aWBCashReceiptDetails.ChqDtls = GlobalClass.toString(sqlDataReader["ChqDtls"]);
					aWBCashReceiptDetails.AccountNo = GlobalClass.toString(sqlDataReader["AWBRemarks"]);
					aWBCashReceiptDetails.Refno = GlobalClass.toString(sqlDataReader["Refno"]);
					aWBCashReceiptDetails.SlNo = GlobalClass.toString(sqlDataReader["slno"]);
					aWBCashReceiptDetails.Shipper = GlobalClass.toString(sqlDataReader["Shipper"]);
					aWBCashReceiptDetails.ServiceType = GlobalClass.toString(sqlDataReader["ServiceType"]);
					// Matches the 1 or 0 written by CashSettlementPosting. Any other text reads as
					// false.
					aWBCashReceiptDetails.VatApplicable = (GlobalClass.toString(sqlDataReader["VatApplicable"]) == "1");
					result.Add(aWBCashReceiptDetails);
				}
				sqlDataReader.Close();
				return result;
			}
			catch (Exception ex)
			{
				strOutString = ex.Message;
				return result;
			}
		}

		/// <summary>
		/// Reads customer settlement lines in slno order. The columns map to differently named
		/// properties: AWBAmt goes to RcptAmt, NetAmt to AWBAmt, CodCharge to PayType, and CodTax
		/// to PaymentType. Any change must keep this mapping in step with the UI that reads it.
		/// </summary>
		private List<AWBCashReceiptDetails> GetCODSettleDtls(string strVoucherNo, SqlConnection sqlcon, out string strOutString)
		{
			strOutString = "";
			List<AWBCashReceiptDetails> result = null;
			try
			{
				result = new List<AWBCashReceiptDetails>();
				string query = "select * from CODSettleDetails where TrnNo =" + GlobalClass.C(strVoucherNo, 0) + " order by slno";
				SQLSERVER sQLSERVER = new SQLSERVER();
				SqlDataReader sqlDataReader = sQLSERVER.ExecuteReader(query, sqlcon);
				while (sqlDataReader.Read())
				{
					AWBCashReceiptDetails aWBCashReceiptDetails = new AWBCashReceiptDetails();
					aWBCashReceiptDetails.AWBNo = GlobalClass.toString(sqlDataReader["AWBNo"]);
					aWBCashReceiptDetails.RcptAmt = GlobalClass.toString(sqlDataReader["AWBAmt"]);
					aWBCashReceiptDetails.AWBAmt = GlobalClass.toString(sqlDataReader["NetAmt"]);
					aWBCashReceiptDetails.PayType = GlobalClass.toString(sqlDataReader["CodCharge"]);
					aWBCashReceiptDetails.PaymentType = GlobalClass.toString(sqlDataReader["CodTax"]);
					aWBCashReceiptDetails.RcvdBy = GlobalClass.toString(sqlDataReader["RcvdBy"]);
					aWBCashReceiptDetails.ChqDtls = GlobalClass.toString(sqlDataReader["ChqDtls"]);
					aWBCashReceiptDetails.AccountNo = GlobalClass.toString(sqlDataReader["AWBRemarks"]);
					aWBCashReceiptDetails.Refno = GlobalClass.toString(sqlDataReader["Refno"]);
					aWBCashReceiptDetails.SlNo = GlobalClass.toString(sqlDataReader["slno"]);
					result.Add(aWBCashReceiptDetails);
				}
				sqlDataReader.Close();
				return result;
			}
			catch (Exception ex)
			{
				strOutString = ex.Message;
				return result;
			}
		}
	}
}
