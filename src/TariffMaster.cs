/*
 * Reads and replaces per-account tariff, zone, charge, exchange-rate, surcharge and agent-status
 * rows in SQL Server, and bulk-loads rate sheets that arrive as JSON. Each public method sets the
 * static GlobalClass.AC_DATABASE, opens a connection through ConnectionDAL and, on the normal
 * path, closes it again before returning. Readers build a SELECT, copy every DataRow into a tbl_
 * object whose fields are strings, and return a one-row placeholder list when nothing matches.
 * Writers work inside one transaction: they hand DMCreation.delete a key-only template, insert the
 * items they keep, then either commit and call GlobalClass.AuditUpdate or roll back. Failures come
 * back through an out string.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
namespace SeldaRix
{
	/// <summary>
	/// Declares no fields, so the only state its methods share is the static
	/// GlobalClass.AC_DATABASE. Everything else they touch lives in locals or in the objects the
	/// caller passes in.
	/// </summary>
	public class TariffMaster
	{
		/// <summary>
		/// Returns the TariffMast rows for one account and one start date, sorted by origin,
		/// destination, service type and weight band. strOutString works as a progress trail: it
		/// steps from "1" to "7", holds the SQL text while Fill runs, and gets the exception
		/// message appended on failure. The returned list is null if the exception comes before the
		/// list is created. It is partly filled if the exception comes while rows are being copied,
		/// because the catch returns whatever lstTariffMaster holds at that moment.
		/// </summary>
		public List<tbl_TariffMast> GetTariffMastDetails(string strAccCode, string strDatabase, string strEffDtFrom, string strTariffType, out string strOutString)
		{
			strOutString = "";
			// Stays null when openConnection returns false, so the caller then gets null together
			// with strOutString "7".
			List<tbl_TariffMast> lstTariffMaster = null;
			SqlConnection cnApp = null;
			try
			{
				strOutString = "1";
				// Set before openConnection. AC_DATABASE is a static member, so the database name
				// assigned here stays in GlobalClass after this call and is what any later caller
				// in the process sees until it is assigned again.
				GlobalClass.AC_DATABASE = strDatabase;
				if (ConnectionDAL.openConnection(ref cnApp))
				{
					strOutString = "2";
					// Style 104 renders the two dates as dd.mm.yyyy in the extra FrDate and ToDate
					// columns. These come first, ahead of the table's own columns from the
					// asterisk.
					string strSql = "Select Convert(varchar,EffectiveDateFrom,104) FrDate,Convert(varchar,EffectiveDateTo,104) ToDate,*";
					strSql = strSql + " from TariffMast where AcCode =" + GlobalClass.C(strAccCode, 0);
					// IsNull maps a missing start date to 1900.01.01, so undated rows are returned
					// only when the value produced by GlobalClass.D for strEffDtFrom equals that
					// date.
					strSql = strSql + " and IsNull(EffectiveDateFrom,'1900.01.01') = " + GlobalClass.D(strEffDtFrom, 0);
					strSql = strSql + " Order by  origin,destination, ServiceType, WtFrom,WtTo";
					SqlCommand cmd = new SqlCommand(strSql, cnApp);
					SqlDataAdapter da = new SqlDataAdapter(cmd);
					DataTable dt = new DataTable();
					// The SQL text replaces the step marker until Fill returns. If the query
					// fails, the catch therefore reports the full statement followed by the
					// database message.
					strOutString = strSql;
					da.Fill(dt);
					strOutString = "3";
					tbl_TariffMast lstTariff;
					// Each DataRow becomes one tbl_TariffMast whose fields are converted with
					// GlobalClass.toString. Columns are looked up by name, so a missing column
					// makes the DataRow indexer throw and the catch reports "5" plus the message.
					if (dt.Rows.Count > 0)
					{
						lstTariffMaster = new List<tbl_TariffMast>();
						strOutString = "4";
						foreach (DataRow dr in dt.Rows)
						{
							strOutString = "5";
							lstTariff = new tbl_TariffMast();
							lstTariff.cl_Zone1 = GlobalClass.toString(dr["Zone1"]);
							lstTariff.cl_Zone2 = GlobalClass.toString(dr["Zone2"]);
							lstTariff.cl_Origin = GlobalClass.toString(dr["Origin"]);
							lstTariff.cl_Destination = GlobalClass.toString(dr["Destination"]);
							lstTariff.cl_Status = GlobalClass.toString(dr["Status"]);
							lstTariff.cl_RateType = GlobalClass.toString(dr["RateType"]);
							lstTariff.cl_Destination = GlobalClass.toString(dr["Destination"]);
							lstTariff.cl_ServiceType = GlobalClass.toString(dr["ServiceType"]);
							lstTariff.cl_ProductType = GlobalClass.toString(dr["ProductType"]);
							lstTariff.cl_TariffType = GlobalClass.toString(dr["TariffType"]);
							lstTariff.cl_WtFrom = GlobalClass.toString(dr["WtFrom"]);
							lstTariff.cl_WtTo = GlobalClass.toString(dr["WtTo"]);
							lstTariff.cl_Discount = GlobalClass.toString(dr["Discount"]);
							lstTariff.cl_Amount = GlobalClass.toString(dr["Amount"]);
							lstTariff.cl_AddWtTo = GlobalClass.toString(dr["AddWtTo"]);
							lstTariff.cl_AddWtSlab = GlobalClass.toString(dr["AddWtSlab"]);
							lstTariff.cl_AddWtAmt = GlobalClass.toString(dr["AddWtAmt"]);
							lstTariffMaster.Add(lstTariff);
						}
						strOutString = "6";
						dt.Dispose();
					}
					else
					{
						// With no matching rows the caller still gets one entry, blank except for
						// Status "N". A non-null result from this method therefore never has zero
						// entries, and the empty case shows up only as this blank row.
						lstTariffMaster = new List<tbl_TariffMast>();
						strOutString = "4";
						{
							strOutString = "5";
							lstTariff = new tbl_TariffMast();
							lstTariff.cl_Zone1 = "";
							lstTariff.cl_Zone2 = "";
							lstTariff.cl_Origin = "";
							lstTariff.cl_Destination = "";
							lstTariff.cl_Status = "N";
							lstTariff.cl_RateType = "";
							lstTariff.cl_Destination = "";
							lstTariff.cl_ServiceType = "";
							lstTariff.cl_ProductType = "";
							lstTariff.cl_TariffType = "";
							lstTariff.cl_WtFrom = "";
							lstTariff.cl_WtTo = "";
							lstTariff.cl_Discount = "";
							lstTariff.cl_Amount = "";
							lstTariff.cl_AddWtTo = "";
							lstTariff.cl_AddWtSlab = "";
							lstTariff.cl_AddWtAmt = "";
							lstTariffMaster.Add(lstTariff);
						}
						strOutString = "6";
					}
				}
				// Also reached when openConnection returned false. In that case closeConnection
				// receives the still-null reference and the method returns null.
				strOutString = "7";
				ConnectionDAL.closeConnection(ref cnApp);
				return lstTariffMaster;
			}
			catch (Exception ex)
			{
				// The message is appended to the last marker. For example, a failure while copying
				// rows yields "5" followed by the message, and a failure in Fill yields the SQL
				// followed by the message.
				strOutString = strOutString + ex.Message;
				return lstTariffMaster;
			}
		}
		/// <summary>
		/// Removes one account's tariff set for a given start date and tariff type inside a
		/// transaction, then records a "D" audit entry under "TRF". The method returns true unless
		/// something throws. In that case ConnectionDAL.releaseConnection receives the connection
		/// and transaction, and strOutString carries the exception message.
		/// </summary>
		public bool DeleteTariffMast(List<tbl_TariffMast> objTariffMastInt, string strCustCode, string strDatabase, string strDtFrom, string strDtTo, string TariffType, string UserID, out string strOutString)
		{
			bool bReturn = true;
			strOutString = "";
			SqlConnection cnApp = null;
			SqlTransaction sqlTrans = null;
			try
			{
				GlobalClass.AC_DATABASE = strDatabase;
				if (ConnectionDAL.openConnection(ref cnApp))
				{
					sqlTrans = cnApp.BeginTransaction();
					// Only the account code, start date and tariff type are set on this template.
					// Every other field keeps its default when the template is passed to
					// DMCreation.delete.
					tbl_TariffMast objTariffMastIn = new tbl_TariffMast();
					objTariffMastIn = new tbl_TariffMast();
					objTariffMastIn.cl_AcCode = strCustCode;
					objTariffMastIn.cl_EffectiveDateFrom = strDtFrom;
					objTariffMastIn.cl_TariffType = TariffType;
					DMCreation.delete(objTariffMastIn, cnApp, sqlTrans);
					// bReturn is not changed between its initialisation and this test, so the
					// commit branch runs whenever DMCreation.delete returns without throwing.
					if (bReturn)
					{
						sqlTrans.Commit();
						// Called only after Commit has succeeded, so an audit entry is written
						// only for deletions that were committed.
						GlobalClass.AuditUpdate("01", "TRF", "", "TRF", strCustCode, TariffType, "D", UserID);
					}
					else
						sqlTrans.Rollback();
				}
				ConnectionDAL.closeConnection(ref cnApp);
				return bReturn;
			}
			catch (Exception ex)
			{
				// sqlTrans is still null when the failure happens before BeginTransaction, and
				// both the null and the open transaction go to releaseConnection.
				ConnectionDAL.releaseConnection(ref cnApp, sqlTrans);
				bReturn = false;
				strOutString = ex.Message;
				return false;
			}
		}
		/// <summary>
		/// Replaces an account's TariffMast rows for one start date. DMCreation.delete gets a
		/// template holding the account and date; then every item with a non-zero amount is stamped
		/// with the account, start and end dates and inserted on the same transaction. An insert
		/// reporting zero or fewer rows sets bReturn false and the whole set is rolled back.
		/// Example: amounts "12", "0" and "7" with successful inserts give two inserts and a
		/// commit.
		/// </summary>
		public bool SaveTariffMast(List<tbl_TariffMast> objTariffMast, string strCustCode, string strDatabase, string strDtFrom, string strDtTo, string TariffType, string UserID, out string strOutString)
		{
			bool bReturn = true;
			strOutString = "";
			SqlConnection cnApp = null;
			SqlTransaction sqlTrans = null;
			try
			{
				GlobalClass.AC_DATABASE = strDatabase;
				if (ConnectionDAL.openConnection(ref cnApp))
				{
					sqlTrans = cnApp.BeginTransaction();
					tbl_TariffMast objTariffMastIn = new tbl_TariffMast();
					objTariffMastIn = new tbl_TariffMast();
					objTariffMastIn.cl_AcCode = strCustCode;
					objTariffMastIn.cl_EffectiveDateFrom = strDtFrom;
					// Unlike DeleteTariffMast, this template leaves cl_TariffType unset, so
					// DMCreation.delete receives only the account code and start date.
					DMCreation.delete(objTariffMastIn, cnApp, sqlTrans);
					foreach (tbl_TariffMast lstItem in objTariffMast)
					{
						// The bReturn test in the condition means that once one insert has failed,
						// every later item is skipped and the loop only runs out before the
						// rollback.
						if (GlobalClass.toDouble(lstItem.cl_Amount) != 0 && bReturn == true)
						{
							// The caller's objects are changed in place, so after the call the
							// caller's list holds the stamped account code and dates, whether the
							// save committed or not.
							lstItem.cl_AcCode = strCustCode;
							lstItem.cl_EffectiveDateFrom = strDtFrom;
							lstItem.cl_EffectiveDateTo = strDtTo;
							if (DMCreation.insert(lstItem, cnApp, sqlTrans) <= 0)
							{
								bReturn = false;
							}
						}
					}
					if (bReturn == true)
					{
						sqlTrans.Commit();
						// The audit entry uses action "A" and is written only on the commit path.
						// A rolled-back save leaves no entry.
						GlobalClass.AuditUpdate("01", "TRF", "", "TRF", strCustCode, TariffType, "A", UserID);
					}
					else
						sqlTrans.Rollback();
				}
				ConnectionDAL.closeConnection(ref cnApp);
				return bReturn;
			}
			catch (Exception ex)
			{
				// Any exception from the delete, an insert, the commit or the audit call ends
				// here. The method then returns false even if Commit had already run.
				ConnectionDAL.releaseConnection(ref cnApp, sqlTrans);
				bReturn = false;
				strOutString = ex.Message;
				return false;
			}
		}
		/// <summary>
		/// Loads rate sheets sent as a JSON DataSet into per-carrier import tables for one account,
		/// all in one transaction. For each recognised table name it deletes the account's earlier
		/// rows in the matching import table, then inserts one row per sheet row, taking values by
		/// column position. Any insert that reports zero or fewer rows marks the upload as failed
		/// and everything is rolled back at the end. Errors are logged with the last SQL text
		/// through GlobalClass.NoteError.
		/// </summary>
		public bool UploadRate(string strJasonString, string strEffectiveFrom, string strEffectiveTo, string strDatabase, string strAccCode, string UserID, out string strOutString, out int SplRate)
		{
			strOutString = "";
			bool bReturn = true;
			string strSql = "";
			// SpecialRate sets SplRate to 1, the two courier sheets set it to 2 and the two cargo
			// sheets set it to 3. Otherwise it stays 0. The last such table in the DataSet
			// decides: tables SpecialRate then UPSaverTransCargo leave 3.
			SplRate = 0;
			SqlConnection cn = null;
			SqlTransaction tr = null;
			try
			{
				// Newtonsoft turns each top-level JSON property holding an array of row objects
				// into a DataTable named after that property. Those names select the branches
				// below, and a table whose name matches none of them is skipped without error.
				// Parsing runs before the connection opens, so malformed JSON reaches the catch
				// with cn and tr still null.
				DataSet dsJason = (DataSet)JsonConvert.DeserializeObject(strJasonString, (typeof(DataSet)));
				GlobalClass.AC_DATABASE = strDatabase;
				if (ConnectionDAL.openConnection(ref cn))
				{
					// One transaction spans every sheet. A failure in any table therefore also
					// undoes the deletes and inserts already done for the other tables.
					tr = cn.BeginTransaction();
					foreach (DataTable dt in dsJason.Tables)
					{
						// Names are compared exactly, case and spaces included. "DPD Uk" and "GDPD
						// Sector3" contain spaces, while "GDPD-Sector1" and "GDPD-Sector2" use
						// hyphens.
						if (dt.TableName == "DPD Uk")
						{
							// Clears the account's earlier import before re-inserting. The delete
							// count is not checked, so a first upload with nothing to remove
							// proceeds normally.
							strSql = "delete from RateImportDUK where  Acc=" + GlobalClass.C(strAccCode, 0);
							SqlCommand cmd = new SqlCommand(strSql, cn, tr);
							cmd.ExecuteNonQuery();
							foreach (DataRow row in dt.Rows)
							{
								strSql = "insert into RateImportDUK(Acc,Dated,wghtRange,AmountDescr,RateDescr)values(";
								// Values are taken by position: row[0], row[1] and row[2] fill
								// wghtRange, AmountDescr and RateDescr, so the sheet's column
								// order matters rather than its headers. Only the last value of
								// each insert goes through the two-argument GlobalClass.C; every
								// insert in this method keeps that pattern.
								strSql = strSql + GlobalClass.C(strAccCode) + GlobalClass.C(strEffectiveFrom) + GlobalClass.C(row[0]) + GlobalClass.C(row[1]) + GlobalClass.C(row[2], 0) + ")";
								SqlCommand cmd1 = new SqlCommand(strSql, cn, tr);
								// A failed row sets bReturn false, but the loop keeps inserting
								// the remaining rows. The rollback after all tables have been
								// processed discards them together.
								if (cmd1.ExecuteNonQuery() <= 0)
								{
									bReturn = false;
								}
							}
						}
						else if (dt.TableName == "DPDOthers")
						{
							// Same three-value layout as "DPD Uk", but aimed at RateImportDUKOth.
							strSql = "delete from RateImportDUKOth where  Acc=" + GlobalClass.C(strAccCode, 0);
							SqlCommand cmd = new SqlCommand(strSql, cn, tr);
							cmd.ExecuteNonQuery();
							foreach (DataRow row in dt.Rows)
							{
								strSql = "insert into RateImportDUKOth(Acc,Dated,wghtRange,AmountDescr,RateDescr)values(";
								strSql = strSql + GlobalClass.C(strAccCode) + GlobalClass.C(strEffectiveFrom) + GlobalClass.C(row[0]) + GlobalClass.C(row[1]) + GlobalClass.C(row[2], 0) + ")";
								SqlCommand cmd1 = new SqlCommand(strSql, cn, tr);
								if (cmd1.ExecuteNonQuery() <= 0)
								{
									bReturn = false;
								}
							}
						}
						else if (dt.TableName == "SpecialRate")
						{
							// Set before any row is written, so the caller sees 1 even when an
							// insert in this sheet later fails and the upload returns false.
							SplRate = 1;

							strSql = "delete from RateImportSpecial where  Acc=" + GlobalClass.C(strAccCode, 0);
							SqlCommand cmd = new SqlCommand(strSql, cn, tr);
							cmd.ExecuteNonQuery();
							foreach (DataRow row in dt.Rows)
							{
								strSql = "insert into RateImportSpecial(Acc,Dated,DateTo,Sector,Service,Cn,Zone, wghtRange,AmountDescr )values(";
								// Nine columns: the account, both effective dates from the
								// arguments, then row[0] to row[5] for sector, service, Cn, zone,
								// weight range and amount. This is the only sheet here that stores
								// strEffectiveTo.
								strSql = strSql + GlobalClass.C(strAccCode) + GlobalClass.C(strEffectiveFrom) + GlobalClass.C(strEffectiveTo);
								strSql = strSql + GlobalClass.C(row[0]) + GlobalClass.C(row[1]) + GlobalClass.C(row[2]) + GlobalClass.C(row[3]) + GlobalClass.C(row[4]) + GlobalClass.C(row[5], 0) + ")";
								SqlCommand cmd1 = new SqlCommand(strSql, cn, tr);
								if (cmd1.ExecuteNonQuery() <= 0)
								{
									bReturn = false;
								}
							}
						}
						else if (dt.TableName == "GDPD")
						{
							// GDPD sheets use the same three-value layout, stored in RateImportGD.
							strSql = "delete from RateImportGD where  Acc=" + GlobalClass.C(strAccCode, 0);
							SqlCommand cmd = new SqlCommand(strSql, cn, tr);
							cmd.ExecuteNonQuery();
							foreach (DataRow row in dt.Rows)
							{
								strSql = "insert into RateImportGD(Acc,Dated,wghtRange,AmountDescr,RateDescr)values(";
								strSql = strSql + GlobalClass.C(strAccCode) + GlobalClass.C(strEffectiveFrom) + GlobalClass.C(row[0]) + GlobalClass.C(row[1]) + GlobalClass.C(row[2], 0) + ")";
								SqlCommand cmd1 = new SqlCommand(strSql, cn, tr);
								if (cmd1.ExecuteNonQuery() <= 0)
								{
									bReturn = false;
								}
							}
						}
						else if (dt.TableName == "GDPD-Sector1")
						{
							// Sector sheet one goes to RateImportGD1 with the same three values
							// per row.
							strSql = "delete from RateImportGD1 where  Acc=" + GlobalClass.C(strAccCode, 0);
							SqlCommand cmd = new SqlCommand(strSql, cn, tr);
							cmd.ExecuteNonQuery();
							foreach (DataRow row in dt.Rows)
							{
								strSql = "insert into RateImportGD1(Acc,Dated,wghtRange,AmountDescr,RateDescr)values(";
								strSql = strSql + GlobalClass.C(strAccCode) + GlobalClass.C(strEffectiveFrom) + GlobalClass.C(row[0]) + GlobalClass.C(row[1]) + GlobalClass.C(row[2], 0) + ")";
								SqlCommand cmd1 = new SqlCommand(strSql, cn, tr);
								if (cmd1.ExecuteNonQuery() <= 0)
								{
									bReturn = false;
								}
							}
						}
						else if (dt.TableName == "GDPD-Sector2")
						{
							// Sector sheet two goes to RateImportGD2 with the same layout.
							strSql = "delete from RateImportGD2 where  Acc=" + GlobalClass.C(strAccCode, 0);
							SqlCommand cmd = new SqlCommand(strSql, cn, tr);
							cmd.ExecuteNonQuery();
							foreach (DataRow row in dt.Rows)
							{
								strSql = "insert into RateImportGD2(Acc,Dated,wghtRange,AmountDescr,RateDescr)values(";
								strSql = strSql + GlobalClass.C(strAccCode) + GlobalClass.C(strEffectiveFrom) + GlobalClass.C(row[0]) + GlobalClass.C(row[1]) + GlobalClass.C(row[2], 0) + ")";
								SqlCommand cmd1 = new SqlCommand(strSql, cn, tr);
								if (cmd1.ExecuteNonQuery() <= 0)
								{
									bReturn = false;
								}
							}
						}
						else if (dt.TableName == "GDPD Sector3")
						{
							// The table name uses a space here, unlike the hyphenated sector names
							// above, so a sheet called "GDPD-Sector3" matches no branch.
							strSql = "delete from RateImportGD3 where  Acc=" + GlobalClass.C(strAccCode, 0);
							SqlCommand cmd = new SqlCommand(strSql, cn, tr);
							cmd.ExecuteNonQuery();
							foreach (DataRow row in dt.Rows)
							{
								strSql = "insert into RateImportGD3(Acc,Dated,wghtRange,AmountDescr,RateDescr)values(";
								strSql = strSql + GlobalClass.C(strAccCode) + GlobalClass.C(strEffectiveFrom) + GlobalClass.C(row[0]) + GlobalClass.C(row[1]) + GlobalClass.C(row[2], 0) + ")";
								SqlCommand cmd1 = new SqlCommand(strSql, cn, tr);
								if (cmd1.ExecuteNonQuery() <= 0)
								{
									bReturn = false;
								}
							}
						}
						else if (dt.TableName == "DHL")
						{
							strSql = "delete from RateImportDHL where  Acc=" + GlobalClass.C(strAccCode, 0);
							SqlCommand cmd = new SqlCommand(strSql, cn, tr);
							cmd.ExecuteNonQuery();
							foreach (DataRow row in dt.Rows)
							{
								// Sixteen columns: the account, the start date, then row[0] to
								// row[13] as wghtRange and zones z1 to z13. A sheet row with fewer
								// than fourteen values throws IndexOutOfRangeException, which
								// rolls back the whole upload through the catch.
								strSql = "insert into RateImportDHL(Acc,Dated,wghtRange,z1,z2,z3,z4,z5,z6,z7,z8,z9,z10,z11,z12,z13)values(";
								strSql = strSql + GlobalClass.C(strAccCode) + GlobalClass.C(strEffectiveFrom) + GlobalClass.C(row[0]) + GlobalClass.C(row[1]) + GlobalClass.C(row[2]);
								strSql = strSql + GlobalClass.C(row[3]) + GlobalClass.C(row[4]) + GlobalClass.C(row[5]) + GlobalClass.C(row[6]) + GlobalClass.C(row[7]) + GlobalClass.C(row[8]);
								strSql = strSql + GlobalClass.C(row[9]) + GlobalClass.C(row[10]) + GlobalClass.C(row[11]) + GlobalClass.C(row[12]) + GlobalClass.C(row[13], 0) + ")";
								SqlCommand cmd1 = new SqlCommand(strSql, cn, tr);
								if (cmd1.ExecuteNonQuery() <= 0)
								{
									bReturn = false;
								}
							}
						}
						else if (dt.TableName == "DHLTransCargo")
						{
							// Uses the same fourteen-value zone layout as DHL, stored in
							// RateImportDHLTrans.
							strSql = "delete from RateImportDHLTrans where  Acc=" + GlobalClass.C(strAccCode, 0);
							SqlCommand cmd = new SqlCommand(strSql, cn, tr);
							cmd.ExecuteNonQuery();
							foreach (DataRow row in dt.Rows)
							{
								strSql = "insert into RateImportDHLTrans(Acc,Dated,wghtRange,z1,z2,z3,z4,z5,z6,z7,z8,z9,z10,z11,z12,z13)values(";
								strSql = strSql + GlobalClass.C(strAccCode) + GlobalClass.C(strEffectiveFrom) + GlobalClass.C(row[0]) + GlobalClass.C(row[1]) + GlobalClass.C(row[2]);
								strSql = strSql + GlobalClass.C(row[3]) + GlobalClass.C(row[4]) + GlobalClass.C(row[5]) + GlobalClass.C(row[6]) + GlobalClass.C(row[7]) + GlobalClass.C(row[8]);
								strSql = strSql + GlobalClass.C(row[9]) + GlobalClass.C(row[10]) + GlobalClass.C(row[11]) + GlobalClass.C(row[12]) + GlobalClass.C(row[13], 0) + ")";
								SqlCommand cmd1 = new SqlCommand(strSql, cn, tr);
								if (cmd1.ExecuteNonQuery() <= 0)
								{
									bReturn = false;
								}
							}
						}
						else if (dt.TableName == "UPSaver")
						{
							strSql = "delete from RateImportUPS where  Acc=" + GlobalClass.C(strAccCode, 0);
							SqlCommand cmd = new SqlCommand(strSql, cn, tr);
							cmd.ExecuteNonQuery();
							foreach (DataRow row in dt.Rows)
							{
								// Twenty-four columns: row[0] is the weight range and row[1] to
								// row[21] fill z1 to z21, so these sheets need at least twenty-two
								// values per row.
								strSql = "insert into RateImportUPS(Acc,Dated,wghtRange,z1,z2,z3,z4,z5,z6,z7,z8,z9,z10,z11,z12,z13,z14,z15,z16,z17,z18,z19,z20,z21)values(";
								strSql = strSql + GlobalClass.C(strAccCode) + GlobalClass.C(strEffectiveFrom) + GlobalClass.C(row[0]) + GlobalClass.C(row[1]) + GlobalClass.C(row[2]);
								strSql = strSql + GlobalClass.C(row[3]) + GlobalClass.C(row[4]) + GlobalClass.C(row[5]) + GlobalClass.C(row[6]) + GlobalClass.C(row[7]) + GlobalClass.C(row[8]);
								strSql = strSql + GlobalClass.C(row[9]) + GlobalClass.C(row[10]) + GlobalClass.C(row[11]) + GlobalClass.C(row[12]) + GlobalClass.C(row[13]) + GlobalClass.C(row[14]);
								strSql = strSql + GlobalClass.C(row[15]) + GlobalClass.C(row[16]) + GlobalClass.C(row[17]) + GlobalClass.C(row[18]) + GlobalClass.C(row[19]) + GlobalClass.C(row[20]);
								strSql = strSql + GlobalClass.C(row[21], 0) + ")";
								SqlCommand cmd1 = new SqlCommand(strSql, cn, tr);
								if (cmd1.ExecuteNonQuery() <= 0)
								{
									bReturn = false;
								}
							}
						}
						else if (dt.TableName == "UpsExpeditedTransCourier")
						{
							// Courier sheets report SplRate 2, which a later special-rate table in
							// the same DataSet can still overwrite.
							SplRate = 2;
							strSql = "delete from RateImportUPSTrans where  Acc=" + GlobalClass.C(strAccCode, 0);
							SqlCommand cmd = new SqlCommand(strSql, cn, tr);
							cmd.ExecuteNonQuery();
							foreach (DataRow row in dt.Rows)
							{
								// Fourteen values per row: the weight range and z1 to z13.
								strSql = "insert into RateImportUPSTrans(Acc,Dated,wghtRange,z1,z2,z3,z4,z5,z6,z7,z8,z9,z10,z11,z12,z13)values(";
								strSql = strSql + GlobalClass.C(strAccCode) + GlobalClass.C(strEffectiveFrom) + GlobalClass.C(row[0]) + GlobalClass.C(row[1]) + GlobalClass.C(row[2]);
								strSql = strSql + GlobalClass.C(row[3]) + GlobalClass.C(row[4]) + GlobalClass.C(row[5]) + GlobalClass.C(row[6]) + GlobalClass.C(row[7]) + GlobalClass.C(row[8]);
								strSql = strSql + GlobalClass.C(row[9]) + GlobalClass.C(row[10]) + GlobalClass.C(row[11]) + GlobalClass.C(row[12]) + GlobalClass.C(row[13], 0) + ")";
								SqlCommand cmd1 = new SqlCommand(strSql, cn, tr);
								if (cmd1.ExecuteNonQuery() <= 0)
								{
									bReturn = false;
								}
							}
						}
						else if (dt.TableName == "UPSaverTransCargo")
						{
							// Cargo sheets report SplRate 3.
							SplRate = 3;
							// Writes to RateImportUPSExpeditedTrans, the same table that the
							// UPSaverTransCourier branch also clears and fills.
							strSql = "delete from RateImportUPSExpeditedTrans where  Acc=" + GlobalClass.C(strAccCode, 0);
							SqlCommand cmd = new SqlCommand(strSql, cn, tr);
							cmd.ExecuteNonQuery();
							foreach (DataRow row in dt.Rows)
							{
								strSql = "insert into RateImportUPSExpeditedTrans(Acc,Dated,wghtRange,z1,z2,z3,z4,z5,z6,z7,z8,z9,z10,z11,z12,z13,z14,z15,z16,z17,z18,z19,z20,z21)values(";
								strSql = strSql + GlobalClass.C(strAccCode) + GlobalClass.C(strEffectiveFrom) + GlobalClass.C(row[0]) + GlobalClass.C(row[1]) + GlobalClass.C(row[2]);
								strSql = strSql + GlobalClass.C(row[3]) + GlobalClass.C(row[4]) + GlobalClass.C(row[5]) + GlobalClass.C(row[6]) + GlobalClass.C(row[7]) + GlobalClass.C(row[8]);
								strSql = strSql + GlobalClass.C(row[9]) + GlobalClass.C(row[10]) + GlobalClass.C(row[11]) + GlobalClass.C(row[12]) + GlobalClass.C(row[13]) + GlobalClass.C(row[14]);
								strSql = strSql + GlobalClass.C(row[15]) + GlobalClass.C(row[16]) + GlobalClass.C(row[17]) + GlobalClass.C(row[18]) + GlobalClass.C(row[19]) + GlobalClass.C(row[20]);
								strSql = strSql + GlobalClass.C(row[21], 0) + ")";
								SqlCommand cmd1 = new SqlCommand(strSql, cn, tr);
								if (cmd1.ExecuteNonQuery() <= 0)
								{
									bReturn = false;
								}
							}
						}
						else if (dt.TableName == "UPSaverTransCourier")
						{
							SplRate = 2;
							strSql = "delete from RateImportUPSExpeditedTrans where  Acc=" + GlobalClass.C(strAccCode, 0);
							SqlCommand cmd = new SqlCommand(strSql, cn, tr);
							cmd.ExecuteNonQuery();
							foreach (DataRow row in dt.Rows)
							{
								// This layout carries 24 zones: row[0] is the weight range and
								// row[1] to row[24] fill z1 to z24, 27 columns in all.
								strSql = "insert into RateImportUPSExpeditedTrans(Acc,Dated,wghtRange,z1,z2,z3,z4,z5,z6,z7,z8,z9,z10,z11,z12,z13,z14,z15,z16,z17,z18,z19,z20,z21,z22,z23,z24)values(";
								strSql = strSql + GlobalClass.C(strAccCode) + GlobalClass.C(strEffectiveFrom) + GlobalClass.C(row[0]) + GlobalClass.C(row[1]) + GlobalClass.C(row[2]);
								strSql = strSql + GlobalClass.C(row[3]) + GlobalClass.C(row[4]) + GlobalClass.C(row[5]) + GlobalClass.C(row[6]) + GlobalClass.C(row[7]) + GlobalClass.C(row[8]);
								strSql = strSql + GlobalClass.C(row[9]) + GlobalClass.C(row[10]) + GlobalClass.C(row[11]) + GlobalClass.C(row[12]) + GlobalClass.C(row[13]) + GlobalClass.C(row[14]);
								strSql = strSql + GlobalClass.C(row[15]) + GlobalClass.C(row[16]) + GlobalClass.C(row[17]) + GlobalClass.C(row[18]) + GlobalClass.C(row[19]) + GlobalClass.C(row[20]);
								strSql = strSql + GlobalClass.C(row[21]) + GlobalClass.C(row[22]) + GlobalClass.C(row[23]) + GlobalClass.C(row[24], 0) + ")";
								SqlCommand cmd1 = new SqlCommand(strSql, cn, tr);
								if (cmd1.ExecuteNonQuery() <= 0)
								{
									bReturn = false;
								}
							}
						}
						else if (dt.TableName == "UpsExpedited")
						{
							strSql = "delete from RateImportUE where  Acc=" + GlobalClass.C(strAccCode, 0);
							SqlCommand cmd = new SqlCommand(strSql, cn, tr);
							cmd.ExecuteNonQuery();
							foreach (DataRow row in dt.Rows)
							{
								// Columns c1 to c13 are filled from row[1] to row[13] after the
								// weight range in row[0].
								strSql = "insert into RateImportUE(Acc,Dated,wghtRange,c1,c2,c3,c4,c5,c6,c7,c8,c9,c10,c11,c12,c13)values(";
								strSql = strSql + GlobalClass.C(strAccCode) + GlobalClass.C(strEffectiveFrom) + GlobalClass.C(row[0]) + GlobalClass.C(row[1]) + GlobalClass.C(row[2]);
								strSql = strSql + GlobalClass.C(row[3]) + GlobalClass.C(row[4]) + GlobalClass.C(row[5]) + GlobalClass.C(row[6]) + GlobalClass.C(row[7]) + GlobalClass.C(row[8]);
								strSql = strSql + GlobalClass.C(row[9]) + GlobalClass.C(row[10]) + GlobalClass.C(row[11]) + GlobalClass.C(row[12]) + GlobalClass.C(row[13], 0) + ")";
								SqlCommand cmd1 = new SqlCommand(strSql, cn, tr);
								if (cmd1.ExecuteNonQuery() <= 0)
								{
									bReturn = false;
								}
							}
						}
						else if (dt.TableName == "GUPSV")
						{
							strSql = "delete from RateImportGUS where  Acc=" + GlobalClass.C(strAccCode, 0);
							SqlCommand cmd = new SqlCommand(strSql, cn, tr);
							cmd.ExecuteNonQuery();
							foreach (DataRow row in dt.Rows)
							{
								// Only two rate columns: row[0] is the weight range, then c1 and
								// c2 come from row[1] and row[2].
								strSql = "insert into RateImportGUS(Acc,Dated,wghtRange,c1,c2)values(";
								strSql = strSql + GlobalClass.C(strAccCode) + GlobalClass.C(strEffectiveFrom) + GlobalClass.C(row[0]) + GlobalClass.C(row[1]) + GlobalClass.C(row[2], 0) + ")";
								SqlCommand cmd1 = new SqlCommand(strSql, cn, tr);
								if (cmd1.ExecuteNonQuery() <= 0)
								{
									bReturn = false;
								}
							}
						}
						else if (dt.TableName == "UpsExpeditedTransCargo")
						{
							// This cargo sheet also reports SplRate 3 but is stored in
							// RateImportUPSCARGO with just c1 and c2.
							SplRate = 3;
							strSql = "delete from RateImportUPSCARGO where  Acc=" + GlobalClass.C(strAccCode, 0);
							SqlCommand cmd = new SqlCommand(strSql, cn, tr);
							cmd.ExecuteNonQuery();
							foreach (DataRow row in dt.Rows)
							{
								strSql = "insert into RateImportUPSCARGO(Acc,Dated,wghtRange,c1,c2 )values(";
								strSql = strSql + GlobalClass.C(strAccCode) + GlobalClass.C(strEffectiveFrom) + GlobalClass.C(row[0]) + GlobalClass.C(row[1]) + GlobalClass.C(row[2], 0) + ")";
								SqlCommand cmd1 = new SqlCommand(strSql, cn, tr);
								if (cmd1.ExecuteNonQuery() <= 0)
								{
									bReturn = false;
								}
							}
						}
						else if (dt.TableName == "GUPSE")
						{
							// Same two-column layout as GUPSV, stored in RateImportGUE.
							strSql = "delete from RateImportGUE where  Acc=" + GlobalClass.C(strAccCode, 0);
							SqlCommand cmd = new SqlCommand(strSql, cn, tr);
							cmd.ExecuteNonQuery();
							foreach (DataRow row in dt.Rows)
							{
								strSql = "insert into RateImportGUE(Acc,Dated,wghtRange,c1,c2 )values(";
								strSql = strSql + GlobalClass.C(strAccCode) + GlobalClass.C(strEffectiveFrom) + GlobalClass.C(row[0]) + GlobalClass.C(row[1]) + GlobalClass.C(row[2], 0) + ")";
								SqlCommand cmd1 = new SqlCommand(strSql, cn, tr);
								if (cmd1.ExecuteNonQuery() <= 0)
								{
									bReturn = false;
								}
							}
						}
						else if (dt.TableName == "OWNLINEHAULCANADA")
						{
							// Line-haul sheets use the three-value layout of the DPD tables.
							strSql = "delete from RateImportOLHCANADA where  Acc=" + GlobalClass.C(strAccCode, 0);
							SqlCommand cmd = new SqlCommand(strSql, cn, tr);
							cmd.ExecuteNonQuery();
							foreach (DataRow row in dt.Rows)
							{
								strSql = "insert into RateImportOLHCANADA(Acc,Dated,wghtRange,AmountDescr,RateDescr)values(";
								strSql = strSql + GlobalClass.C(strAccCode) + GlobalClass.C(strEffectiveFrom) + GlobalClass.C(row[0]) + GlobalClass.C(row[1]) + GlobalClass.C(row[2], 0) + ")";
								SqlCommand cmd1 = new SqlCommand(strSql, cn, tr);
								if (cmd1.ExecuteNonQuery() <= 0)
								{
									bReturn = false;
								}
							}
						}
						else if (dt.TableName == "OWNLINEHAULSWITZERLAND")
						{
							// Same three-value layout, stored in RateImportOLHSWITZERLAND.
							strSql = "delete from RateImportOLHSWITZERLAND where  Acc=" + GlobalClass.C(strAccCode, 0);
							SqlCommand cmd = new SqlCommand(strSql, cn, tr);
							cmd.ExecuteNonQuery();
							foreach (DataRow row in dt.Rows)
							{
								strSql = "insert into RateImportOLHSWITZERLAND(Acc,Dated,wghtRange,AmountDescr,RateDescr)values(";
								strSql = strSql + GlobalClass.C(strAccCode) + GlobalClass.C(strEffectiveFrom) + GlobalClass.C(row[0]) + GlobalClass.C(row[1]) + GlobalClass.C(row[2], 0) + ")";
								SqlCommand cmd1 = new SqlCommand(strSql, cn, tr);
								if (cmd1.ExecuteNonQuery() <= 0)
								{
									bReturn = false;
								}
							}
						}
					}
					// Reached after every table has been processed. A single failed insert
					// anywhere turns the outcome into a rollback of the entire upload.
					if (bReturn == true)
						tr.Commit();
					else
						tr.Rollback();
				}
				ConnectionDAL.closeConnection(ref cn);
				return bReturn;
			}
			catch (Exception ex)
			{
				// Rolls back here rather than through releaseConnection. Both null checks matter
				// because a JSON parse error arrives before either object exists.
				if (tr != null)
					tr.Rollback();

				if (cn != null)
					ConnectionDAL.closeConnection(ref cn);
				bReturn = false;
				// strSql still holds the statement that was being built or run when the failure
				// happened, so the log pairs it with the exception message.
				GlobalClass.NoteError(strSql);
				GlobalClass.NoteError(ex.Message);
				strOutString = ex.Message;
				return bReturn;
			}
		}
		/// <summary>
		/// Loads cost sheets from a JSON DataSet in the same way as UploadRate, with one
		/// transaction, a delete per recognised table, and positional inserts. Three cost tables
		/// additionally report their name through FormatName. Several table names shared with
		/// UploadRate write fewer columns here. SplRate is set only for SpecialRate.
		/// </summary>
		public bool UploadCostRate(string strJasonString, string strEffectiveFrom, string strEffectiveTo, string strDatabase, string strAccCode, string UserID, out string strOutString, out int SplRate, out string FormatName)
		{
			FormatName = "";
			strOutString = "";
			bool bReturn = true;
			string strSql = "";
			SplRate = 0;
			SqlConnection cn = null;
			SqlTransaction tr = null;
			try
			{
				// As in UploadRate, a JSON text that fails to parse throws before the connection
				// is opened. The caller then gets false and the parser's message.
				DataSet dsJason = (DataSet)JsonConvert.DeserializeObject(strJasonString, (typeof(DataSet)));
				GlobalClass.AC_DATABASE = strDatabase;
				if (ConnectionDAL.openConnection(ref cn))
				{
					tr = cn.BeginTransaction();
					foreach (DataTable dt in dsJason.Tables)
					{
						if (dt.TableName == "DPD Uk")
						{
							strSql = "delete from RateImportDUK where  Acc=" + GlobalClass.C(strAccCode, 0);
							SqlCommand cmd = new SqlCommand(strSql, cn, tr);
							cmd.ExecuteNonQuery();
							foreach (DataRow row in dt.Rows)
							{
								strSql = "insert into RateImportDUK(Acc,Dated,wghtRange,AmountDescr,RateDescr)values(";
								strSql = strSql + GlobalClass.C(strAccCode) + GlobalClass.C(strEffectiveFrom) + GlobalClass.C(row[0]) + GlobalClass.C(row[1]) + GlobalClass.C(row[2], 0) + ")";
								SqlCommand cmd1 = new SqlCommand(strSql, cn, tr);
								if (cmd1.ExecuteNonQuery() <= 0)
								{
									bReturn = false;
								}
							}
						}
						else if (dt.TableName == "DPDOthers")
						{
							strSql = "delete from RateImportDUKOth where  Acc=" + GlobalClass.C(strAccCode, 0);
							SqlCommand cmd = new SqlCommand(strSql, cn, tr);
							cmd.ExecuteNonQuery();
							foreach (DataRow row in dt.Rows)
							{
								strSql = "insert into RateImportDUKOth(Acc,Dated,wghtRange,AmountDescr,RateDescr)values(";
								strSql = strSql + GlobalClass.C(strAccCode) + GlobalClass.C(strEffectiveFrom) + GlobalClass.C(row[0]) + GlobalClass.C(row[1]) + GlobalClass.C(row[2], 0) + ")";
								SqlCommand cmd1 = new SqlCommand(strSql, cn, tr);
								if (cmd1.ExecuteNonQuery() <= 0)
								{
									bReturn = false;
								}
							}
						}
						else if (dt.TableName == "SpecialRate")
						{
							SplRate = 1;

							strSql = "delete from RateImportSpecial where  Acc=" + GlobalClass.C(strAccCode, 0);
							SqlCommand cmd = new SqlCommand(strSql, cn, tr);
							cmd.ExecuteNonQuery();
							foreach (DataRow row in dt.Rows)
							{
								strSql = "insert into RateImportSpecial(Acc,Dated,DateTo,Sector,Service,Cn,Zone, wghtRange,AmountDescr )values(";
								strSql = strSql + GlobalClass.C(strAccCode) + GlobalClass.C(strEffectiveFrom) + GlobalClass.C(strEffectiveTo);
								strSql = strSql + GlobalClass.C(row[0]) + GlobalClass.C(row[1]) + GlobalClass.C(row[2]) + GlobalClass.C(row[3]) + GlobalClass.C(row[4]) + GlobalClass.C(row[5], 0) + ")";
								SqlCommand cmd1 = new SqlCommand(strSql, cn, tr);
								if (cmd1.ExecuteNonQuery() <= 0)
								{
									bReturn = false;
								}
							}
						}
						else if (dt.TableName == "GDPD")
						{
							strSql = "delete from RateImportGD where  Acc=" + GlobalClass.C(strAccCode, 0);
							SqlCommand cmd = new SqlCommand(strSql, cn, tr);
							cmd.ExecuteNonQuery();
							foreach (DataRow row in dt.Rows)
							{
								strSql = "insert into RateImportGD(Acc,Dated,wghtRange,AmountDescr,RateDescr)values(";
								strSql = strSql + GlobalClass.C(strAccCode) + GlobalClass.C(strEffectiveFrom) + GlobalClass.C(row[0]) + GlobalClass.C(row[1]) + GlobalClass.C(row[2], 0) + ")";
								SqlCommand cmd1 = new SqlCommand(strSql, cn, tr);
								if (cmd1.ExecuteNonQuery() <= 0)
								{
									bReturn = false;
								}
							}
						}
						else if (dt.TableName == "GDPD-Sector1")
						{
							strSql = "delete from RateImportGD1 where  Acc=" + GlobalClass.C(strAccCode, 0);
							SqlCommand cmd = new SqlCommand(strSql, cn, tr);
							cmd.ExecuteNonQuery();
							foreach (DataRow row in dt.Rows)
							{
								strSql = "insert into RateImportGD1(Acc,Dated,wghtRange,AmountDescr,RateDescr)values(";
								strSql = strSql + GlobalClass.C(strAccCode) + GlobalClass.C(strEffectiveFrom) + GlobalClass.C(row[0]) + GlobalClass.C(row[1]) + GlobalClass.C(row[2], 0) + ")";
								SqlCommand cmd1 = new SqlCommand(strSql, cn, tr);
								if (cmd1.ExecuteNonQuery() <= 0)
								{
									bReturn = false;
								}
							}
						}
						else if (dt.TableName == "GDPD-Sector2")
						{
							strSql = "delete from RateImportGD2 where  Acc=" + GlobalClass.C(strAccCode, 0);
							SqlCommand cmd = new SqlCommand(strSql, cn, tr);
							cmd.ExecuteNonQuery();
							foreach (DataRow row in dt.Rows)
							{
								strSql = "insert into RateImportGD2(Acc,Dated,wghtRange,AmountDescr,RateDescr)values(";
								strSql = strSql + GlobalClass.C(strAccCode) + GlobalClass.C(strEffectiveFrom) + GlobalClass.C(row[0]) + GlobalClass.C(row[1]) + GlobalClass.C(row[2], 0) + ")";
								SqlCommand cmd1 = new SqlCommand(strSql, cn, tr);
								if (cmd1.ExecuteNonQuery() <= 0)
								{
									bReturn = false;
								}
							}
						}
						else if (dt.TableName == "GDPD Sector3")
						{
							strSql = "delete from RateImportGD3 where  Acc=" + GlobalClass.C(strAccCode, 0);
							SqlCommand cmd = new SqlCommand(strSql, cn, tr);
							cmd.ExecuteNonQuery();
							foreach (DataRow row in dt.Rows)
							{
								strSql = "insert into RateImportGD3(Acc,Dated,wghtRange,AmountDescr,RateDescr)values(";
								strSql = strSql + GlobalClass.C(strAccCode) + GlobalClass.C(strEffectiveFrom) + GlobalClass.C(row[0]) + GlobalClass.C(row[1]) + GlobalClass.C(row[2], 0) + ")";
								SqlCommand cmd1 = new SqlCommand(strSql, cn, tr);
								if (cmd1.ExecuteNonQuery() <= 0)
								{
									bReturn = false;
								}
							}
						}
						else if (dt.TableName == "UpsExpCost")
						{
							// FormatName returns the cost sheet's own table name. If an upload
							// contains several cost sheets, the last one processed decides it.
							FormatName = dt.TableName;
							strSql = "delete from RateImportCostUEX where  Acc=" + GlobalClass.C(strAccCode, 0);
							SqlCommand cmd = new SqlCommand(strSql, cn, tr);
							cmd.ExecuteNonQuery();
							foreach (DataRow row in dt.Rows)
							{
								strSql = "insert into RateImportCostUEX(Acc,Dated,wghtRange, z1,z2,z3,z4,z5,z6,z7,z8,z9,z10,z11,z12 )values(";
								// Fifteen columns: row[0] is the weight range and row[1] to
								// row[12] fill z1 to z12.
								strSql = strSql + GlobalClass.C(strAccCode) + GlobalClass.C(strEffectiveFrom) + GlobalClass.C(row[0]) + GlobalClass.C(row[1]) + GlobalClass.C(row[2]);
								strSql = strSql + GlobalClass.C(row[3]) + GlobalClass.C(row[4]) + GlobalClass.C(row[5]) + GlobalClass.C(row[6]) + GlobalClass.C(row[7]) + GlobalClass.C(row[8]);
								strSql = strSql + GlobalClass.C(row[9]) + GlobalClass.C(row[10]) + GlobalClass.C(row[11]) + GlobalClass.C(row[12], 0) + ")";
								SqlCommand cmd1 = new SqlCommand(strSql, cn, tr);
								if (cmd1.ExecuteNonQuery() <= 0)
								{
									bReturn = false;
								}
							}
						}
						else if (dt.TableName == "UpsSaverCost")
						{
							FormatName = dt.TableName;
							strSql = "delete from RateImportCostUSV where  Acc=" + GlobalClass.C(strAccCode, 0);
							SqlCommand cmd = new SqlCommand(strSql, cn, tr);
							cmd.ExecuteNonQuery();
							foreach (DataRow row in dt.Rows)
							{
								// Twenty-five columns: row[0] is the weight range, row[1] to
								// row[21] fill z1 to z21 and row[22] fills DOX.
								strSql = "insert into RateImportCostUSV(Acc,Dated,wghtRange, z1,z2,z3,z4,z5,z6,z7,z8,z9,z10,z11,z12,z13,z14,z15,z16,z17,z18,z19,z20,z21,DOX)values(";
								strSql = strSql + GlobalClass.C(strAccCode) + GlobalClass.C(strEffectiveFrom) + GlobalClass.C(row[0]) + GlobalClass.C(row[1]) + GlobalClass.C(row[2]);
								strSql = strSql + GlobalClass.C(row[3]) + GlobalClass.C(row[4]) + GlobalClass.C(row[5]) + GlobalClass.C(row[6]) + GlobalClass.C(row[7]) + GlobalClass.C(row[8]);
								strSql = strSql + GlobalClass.C(row[9]) + GlobalClass.C(row[10]) + GlobalClass.C(row[11]) + GlobalClass.C(row[12]) + GlobalClass.C(row[13]) + GlobalClass.C(row[14]);
								strSql = strSql + GlobalClass.C(row[15]) + GlobalClass.C(row[16]) + GlobalClass.C(row[17]) + GlobalClass.C(row[18]) + GlobalClass.C(row[19]) + GlobalClass.C(row[20]);
								strSql = strSql + GlobalClass.C(row[21]) + GlobalClass.C(row[22], 0) + ")";
								SqlCommand cmd1 = new SqlCommand(strSql, cn, tr);
								if (cmd1.ExecuteNonQuery() <= 0)
								{
									bReturn = false;
								}
							}
						}
						else if (dt.TableName == "DHLCost")
						{
							FormatName = dt.TableName;
							strSql = "delete from RateImportCostDHL where  Acc=" + GlobalClass.C(strAccCode, 0);
							SqlCommand cmd = new SqlCommand(strSql, cn, tr);
							cmd.ExecuteNonQuery();
							foreach (DataRow row in dt.Rows)
							{
								// DHL cost rows carry a range end too: row[0] and row[1] fill
								// wghtRange and WghtRangeTo, row[2] to row[15] fill z1 to z14, and
								// row[16] fills DOX, 19 columns in all.
								strSql = "insert into RateImportCostDHL(Acc,Dated,wghtRange,WghtRangeTo,z1,z2,z3,z4,z5,z6,z7,z8,z9,z10,z11,z12,z13,z14,DOX)values(";
								strSql = strSql + GlobalClass.C(strAccCode) + GlobalClass.C(strEffectiveFrom) + GlobalClass.C(row[0]) + GlobalClass.C(row[1]) + GlobalClass.C(row[2]);
								strSql = strSql + GlobalClass.C(row[3]) + GlobalClass.C(row[4]) + GlobalClass.C(row[5]) + GlobalClass.C(row[6]) + GlobalClass.C(row[7]) + GlobalClass.C(row[8]);
								strSql = strSql + GlobalClass.C(row[9]) + GlobalClass.C(row[10]) + GlobalClass.C(row[11]) + GlobalClass.C(row[12]) + GlobalClass.C(row[13]) + GlobalClass.C(row[14]);
								strSql = strSql + GlobalClass.C(row[15]) + GlobalClass.C(row[16], 0) + ")";
								SqlCommand cmd1 = new SqlCommand(strSql, cn, tr);
								if (cmd1.ExecuteNonQuery() <= 0)
								{
									bReturn = false;
								}
							}
						}
						else if (dt.TableName == "UPSaver")
						{
							strSql = "delete from RateImportUPS where  Acc=" + GlobalClass.C(strAccCode, 0);
							SqlCommand cmd = new SqlCommand(strSql, cn, tr);
							cmd.ExecuteNonQuery();
							foreach (DataRow row in dt.Rows)
							{
								// RateImportUPS is the table UploadRate fills with z1 to z21. Here
								// only z1 to z9 are written from row[1] to row[9], and the delete
								// first removes whatever either upload stored for the account.
								strSql = "insert into RateImportUPS(Acc,Dated,wghtRange,z1,z2,z3,z4,z5,z6,z7,z8,z9)values(";
								strSql = strSql + GlobalClass.C(strAccCode) + GlobalClass.C(strEffectiveFrom) + GlobalClass.C(row[0]) + GlobalClass.C(row[1]) + GlobalClass.C(row[2]);
								strSql = strSql + GlobalClass.C(row[3]) + GlobalClass.C(row[4]) + GlobalClass.C(row[5]) + GlobalClass.C(row[6]) + GlobalClass.C(row[7]) + GlobalClass.C(row[8]);
								strSql = strSql + GlobalClass.C(row[9], 0) + ")";
								SqlCommand cmd1 = new SqlCommand(strSql, cn, tr);
								if (cmd1.ExecuteNonQuery() <= 0)
								{
									bReturn = false;
								}
							}
						}
						else if (dt.TableName == "UpsExpedited")
						{
							strSql = "delete from RateImportUE where  Acc=" + GlobalClass.C(strAccCode, 0);
							SqlCommand cmd = new SqlCommand(strSql, cn, tr);
							cmd.ExecuteNonQuery();
							foreach (DataRow row in dt.Rows)
							{
								// The same RateImportUE table receives only c1 to c3 here, taken
								// from row[1] to row[3].
								strSql = "insert into RateImportUE(Acc,Dated,wghtRange,c1,c2,c3)values(";
								strSql = strSql + GlobalClass.C(strAccCode) + GlobalClass.C(strEffectiveFrom) + GlobalClass.C(row[0]) + GlobalClass.C(row[1]) + GlobalClass.C(row[2]);
								strSql = strSql + GlobalClass.C(row[3], 0) + ")";
								SqlCommand cmd1 = new SqlCommand(strSql, cn, tr);
								if (cmd1.ExecuteNonQuery() <= 0)
								{
									bReturn = false;
								}
							}
						}
						else if (dt.TableName == "GUPSV")
						{
							// Identical to the GUPSV branch of UploadRate.
							strSql = "delete from RateImportGUS where  Acc=" + GlobalClass.C(strAccCode, 0);
							SqlCommand cmd = new SqlCommand(strSql, cn, tr);
							cmd.ExecuteNonQuery();
							foreach (DataRow row in dt.Rows)
							{
								strSql = "insert into RateImportGUS(Acc,Dated,wghtRange,c1,c2)values(";
								strSql = strSql + GlobalClass.C(strAccCode) + GlobalClass.C(strEffectiveFrom) + GlobalClass.C(row[0]) + GlobalClass.C(row[1]) + GlobalClass.C(row[2], 0) + ")";
								SqlCommand cmd1 = new SqlCommand(strSql, cn, tr);
								if (cmd1.ExecuteNonQuery() <= 0)
								{
									bReturn = false;
								}
							}
						}
						else if (dt.TableName == "GUPSE")
						{
							// Identical to the GUPSE branch of UploadRate.
							strSql = "delete from RateImportGUE where  Acc=" + GlobalClass.C(strAccCode, 0);
							SqlCommand cmd = new SqlCommand(strSql, cn, tr);
							cmd.ExecuteNonQuery();
							foreach (DataRow row in dt.Rows)
							{
								strSql = "insert into RateImportGUE(Acc,Dated,wghtRange,c1,c2 )values(";
								strSql = strSql + GlobalClass.C(strAccCode) + GlobalClass.C(strEffectiveFrom) + GlobalClass.C(row[0]) + GlobalClass.C(row[1]) + GlobalClass.C(row[2], 0) + ")";
								SqlCommand cmd1 = new SqlCommand(strSql, cn, tr);
								if (cmd1.ExecuteNonQuery() <= 0)
								{
									bReturn = false;
								}
							}
						}
					}
					if (bReturn == true)
						tr.Commit();
					else
						tr.Rollback();
				}
				ConnectionDAL.closeConnection(ref cn);
				return bReturn;
			}
			catch (Exception ex)
			{
				// Cleanup goes through releaseConnection with the transaction, and only the
				// exception message is logged, not the SQL that was running.
				ConnectionDAL.releaseConnection(ref cn, tr);
				bReturn = false;
				GlobalClass.NoteError(ex.Message);
				strOutString = ex.Message;
				return bReturn;
			}
		}
		/// <summary>
		/// Deletes an account's agent-carrier tariff set for one start date and tariff type. It has
		/// the same flow as DeleteTariffMast but uses the audit code "TCC". The commit branch is
		/// taken whenever DMCreation.delete returns without throwing.
		/// </summary>
		public bool DeleteTariffMastAgentCarrier(List<tbl_TariffmastAgentCarrier> objTariffMastInt, string strCustCode, string strDatabase, string strDtFrom, string strDtTo, string TariffType, string UserID, out string strOutString)
		{
			bool bReturn = true;
			strOutString = "";
			SqlConnection cnApp = null;
			SqlTransaction sqlTrans = null;
			try
			{
				GlobalClass.AC_DATABASE = strDatabase;
				if (ConnectionDAL.openConnection(ref cnApp))
				{
					sqlTrans = cnApp.BeginTransaction();

					// The template carries the account code, start date and tariff type. These
					// three values are all DMCreation.delete receives to identify the set.
					tbl_TariffmastAgentCarrier objTariffMastIn = new tbl_TariffmastAgentCarrier();
					objTariffMastIn = new tbl_TariffmastAgentCarrier();
					objTariffMastIn.cl_AcCode = strCustCode;
					objTariffMastIn.cl_EffectiveDateFrom = strDtFrom;
					objTariffMastIn.cl_TariffType = TariffType;
					DMCreation.delete(objTariffMastIn, cnApp, sqlTrans);
					if (bReturn)
					{
						sqlTrans.Commit();
						GlobalClass.AuditUpdate("01", "TRF", "", "TCC", strCustCode, TariffType, "D", UserID);
					}
					else
						sqlTrans.Rollback();
				}
				ConnectionDAL.closeConnection(ref cnApp);
				return bReturn;
			}
			catch (Exception ex)
			{
				ConnectionDAL.releaseConnection(ref cnApp, sqlTrans);
				bReturn = false;
				strOutString = ex.Message;
				return false;
			}
		}
		/// <summary>
		/// Deletes an account's agent international tariff set for one start date and tariff type,
		/// auditing under "ATF", the same code SaveTariffMastAgentInt uses for its "A" entries.
		/// </summary>
		public bool DeleteTariffMastAgentInt(List<tbl_TariffMastAgentInt> objTariffMastInt, string strCustCode, string strDatabase, string strDtFrom, string strDtTo, string TariffType, string UserID, out string strOutString)
		{
			bool bReturn = true;
			strOutString = "";
			SqlConnection cnApp = null;
			SqlTransaction sqlTrans = null;
			try
			{
				GlobalClass.AC_DATABASE = strDatabase;
				if (ConnectionDAL.openConnection(ref cnApp))
				{
					sqlTrans = cnApp.BeginTransaction();

					tbl_TariffMastAgentInt objTariffMastIn = new tbl_TariffMastAgentInt();
					objTariffMastIn = new tbl_TariffMastAgentInt();
					objTariffMastIn.cl_AcCode = strCustCode;
					objTariffMastIn.cl_EffectiveDateFrom = strDtFrom;
					objTariffMastIn.cl_TariffType = TariffType;
					DMCreation.delete(objTariffMastIn, cnApp, sqlTrans);
					if (bReturn)
					{
						sqlTrans.Commit();
						GlobalClass.AuditUpdate("01", "TRF", "", "ATF", strCustCode, TariffType, "D", UserID);
					}
					else
						sqlTrans.Rollback();
				}
				ConnectionDAL.closeConnection(ref cnApp);
				return bReturn;
			}
			catch (Exception ex)
			{
				ConnectionDAL.releaseConnection(ref cnApp, sqlTrans);
				bReturn = false;
				strOutString = ex.Message;
				return false;
			}
		}
		/// <summary>
		/// Deletes an account's international tariff set keyed by account, start date and tariff
		/// type. Its audit entry uses "TRF", the same code as DeleteTariffMast, so the two are told
		/// apart only by other audit fields.
		/// </summary>
		public bool DeleteTariffMastInt(List<tbl_TariffMastInt> objTariffMastInt, string strCustCode, string strDatabase, string strDtFrom, string strDtTo, string TariffType, string UserID, out string strOutString)
		{
			bool bReturn = true;
			strOutString = "";
			SqlConnection cnApp = null;
			SqlTransaction sqlTrans = null;
			try
			{
				GlobalClass.AC_DATABASE = strDatabase;
				if (ConnectionDAL.openConnection(ref cnApp))
				{
					sqlTrans = cnApp.BeginTransaction();

					tbl_TariffMastInt objTariffMastIn = new tbl_TariffMastInt();
					objTariffMastIn = new tbl_TariffMastInt();
					objTariffMastIn.cl_AcCode = strCustCode;
					objTariffMastIn.cl_EffectiveDateFrom = strDtFrom;
					objTariffMastIn.cl_TariffType = TariffType;
					DMCreation.delete(objTariffMastIn, cnApp, sqlTrans);

					if (bReturn)
					{
						sqlTrans.Commit();
						GlobalClass.AuditUpdate("01", "TRF", "", "TRF", strCustCode, TariffType, "D", UserID);
					}
					else
						sqlTrans.Rollback();
				}
				ConnectionDAL.closeConnection(ref cnApp);
				return bReturn;
			}
			catch (Exception ex)
			{
				ConnectionDAL.releaseConnection(ref cnApp, sqlTrans);
				bReturn = false;
				strOutString = ex.Message;
				return false;
			}
		}
		/// <summary>
		/// Replaces an account's TariffMastATA rows. The template carries only the account code and
		/// no dates, so each save covers the account's whole set. Items with a non-empty
		/// description are stamped with the account and inserted; the first failed insert stops
		/// further inserts and rolls everything back.
		/// </summary>
		public bool SaveTariffMastATA(List<tbl_TariffMastATA> objTariffMastInt, string strCustCode, string strDatabase, string strDtFrom, string strDtTo, string TariffType, string UserID, out string strOutString)
		{
			bool bReturn = true;
			strOutString = "";
			SqlConnection cnApp = null;
			SqlTransaction sqlTrans = null;
			try
			{
				GlobalClass.AC_DATABASE = strDatabase;
				if (ConnectionDAL.openConnection(ref cnApp))
				{
					sqlTrans = cnApp.BeginTransaction();

					tbl_TariffMastATA objTariffMastIn = new tbl_TariffMastATA();
					objTariffMastIn = new tbl_TariffMastATA();
					objTariffMastIn.cl_AcCode = strCustCode;
					DMCreation.delete(objTariffMastIn, cnApp, sqlTrans);
					foreach (tbl_TariffMastATA lstItem in objTariffMastInt)
					{
						// An item counts only if its description is non-empty after
						// GlobalClass.toString. Blank rows, such as the placeholder
						// GetTariffMastATADetails returns for an empty account, are therefore not
						// inserted.
						if (GlobalClass.toString(lstItem.cl_Descr) != "" && bReturn == true)
						{
							lstItem.cl_AcCode = strCustCode;
							if (DMCreation.insert(lstItem, cnApp, sqlTrans) <= 0)
							{
								bReturn = false;
							}
						}
					}
					if (bReturn == true)
					{
						sqlTrans.Commit();
						GlobalClass.AuditUpdate("01", "TRF", "", "TAA", strCustCode, TariffType, "A", UserID);
					}
					else
						sqlTrans.Rollback();
				}
				ConnectionDAL.closeConnection(ref cnApp);
				return bReturn;
			}
			catch (Exception ex)
			{
				ConnectionDAL.releaseConnection(ref cnApp, sqlTrans);
				bReturn = false;
				strOutString = ex.Message;
				return false;
			}
		}
		/// <summary>
		/// Replaces an account's agent-carrier tariff rows for one start date. Items with a
		/// non-zero amount are stamped with the account and both dates, and inserted until one
		/// insert fails, which rolls the whole set back. The audit entry uses "TCC", matching
		/// DeleteTariffMastAgentCarrier.
		/// </summary>
		public bool SaveTariffMastAgentCarrier(List<tbl_TariffmastAgentCarrier> objTariffMastInt, string strCustCode, string strDatabase, string strDtFrom, string strDtTo, string TariffType, string UserID, out string strOutString)
		{
			bool bReturn = true;
			strOutString = "";
			SqlConnection cnApp = null;
			SqlTransaction sqlTrans = null;
			try
			{
				GlobalClass.AC_DATABASE = strDatabase;
				if (ConnectionDAL.openConnection(ref cnApp))
				{
					sqlTrans = cnApp.BeginTransaction();
					tbl_TariffmastAgentCarrier objTariffMastIn = new tbl_TariffmastAgentCarrier();
					objTariffMastIn = new tbl_TariffmastAgentCarrier();
					objTariffMastIn.cl_AcCode = strCustCode;
					objTariffMastIn.cl_EffectiveDateFrom = strDtFrom;
					// The template carries only the account and start date, without the tariff
					// type that DeleteTariffMastAgentCarrier sets.
					DMCreation.delete(objTariffMastIn, cnApp, sqlTrans);
					foreach (tbl_TariffmastAgentCarrier lstItem in objTariffMastInt)
					{
						if (GlobalClass.toDouble(lstItem.cl_Amount) != 0 && bReturn == true)
						{
							lstItem.cl_AcCode = strCustCode;
							lstItem.cl_EffectiveDateFrom = strDtFrom;
							lstItem.cl_EffectiveDateTo = strDtTo;
							if (DMCreation.insert(lstItem, cnApp, sqlTrans) <= 0)
							{
								bReturn = false;
							}
						}
					}
					if (bReturn == true)
					{
						sqlTrans.Commit();
						GlobalClass.AuditUpdate("01", "TRF", "", "TCC", strCustCode, TariffType, "A", UserID);
					}
					else
						sqlTrans.Rollback();
				}
				ConnectionDAL.closeConnection(ref cnApp);
				return bReturn;
			}
			catch (Exception ex)
			{
				ConnectionDAL.releaseConnection(ref cnApp, sqlTrans);
				bReturn = false;
				strOutString = ex.Message;
				return false;
			}
		}
		/// <summary>
		/// Replaces an account's agent ATA rows, keyed by account code only. Items with a non-empty
		/// description are inserted until one fails, and a failure rolls back the delete as well.
		/// </summary>
		public bool SaveTariffMastAgentATA(List<tbl_TariffMastAgentATA> objTariffMastInt, string strCustCode, string strDatabase, string strDtFrom, string strDtTo, string TariffType, string UserID, out string strOutString)
		{
			bool bReturn = true;
			strOutString = "";
			SqlConnection cnApp = null;
			SqlTransaction sqlTrans = null;
			try
			{
				GlobalClass.AC_DATABASE = strDatabase;
				if (ConnectionDAL.openConnection(ref cnApp))
				{
					sqlTrans = cnApp.BeginTransaction();

					tbl_TariffMastAgentATA objTariffMastIn = new tbl_TariffMastAgentATA();
					objTariffMastIn = new tbl_TariffMastAgentATA();
					objTariffMastIn.cl_AcCode = strCustCode;
					DMCreation.delete(objTariffMastIn, cnApp, sqlTrans);
					foreach (tbl_TariffMastAgentATA lstItem in objTariffMastInt)
					{
						if (GlobalClass.toString(lstItem.cl_Descr) != "" && bReturn == true)
						{
							lstItem.cl_AcCode = strCustCode;
							if (DMCreation.insert(lstItem, cnApp, sqlTrans) <= 0)
							{
								bReturn = false;
							}
						}
					}
					if (bReturn == true)
					{
						sqlTrans.Commit();
						// "TCA" is also the code SaveTariffMastOtherService writes, so these audit
						// entries alone do not tell the two saves apart.
						GlobalClass.AuditUpdate("01", "TRF", "", "TCA", strCustCode, TariffType, "A", UserID);
					}
					else
						sqlTrans.Rollback();
				}
				ConnectionDAL.closeConnection(ref cnApp);
				return bReturn;
			}
			catch (Exception ex)
			{
				ConnectionDAL.releaseConnection(ref cnApp, sqlTrans);
				bReturn = false;
				strOutString = ex.Message;
				return false;
			}
		}
		/// <summary>
		/// Replaces an account's other-service rows, keyed by account code only. Like
		/// SaveTariffMastAgentATA, it keeps items whose description is non-empty, stops inserting
		/// at the first failure and rolls back in that case.
		/// </summary>
		public bool SaveTariffMastOtherService(List<tbl_TariffMastOthService> objTariffMastInt, string strCustCode, string strDatabase, string strDtFrom, string strDtTo, string TariffType, string UserID, out string strOutString)
		{
			bool bReturn = true;
			strOutString = "";
			SqlConnection cnApp = null;
			SqlTransaction sqlTrans = null;
			try
			{
				GlobalClass.AC_DATABASE = strDatabase;
				if (ConnectionDAL.openConnection(ref cnApp))
				{
					sqlTrans = cnApp.BeginTransaction();

					tbl_TariffMastOthService objTariffMastIn = new tbl_TariffMastOthService();
					objTariffMastIn = new tbl_TariffMastOthService();
					objTariffMastIn.cl_AcCode = strCustCode;
					DMCreation.delete(objTariffMastIn, cnApp, sqlTrans);
					foreach (tbl_TariffMastOthService lstItem in objTariffMastInt)
					{
						if (GlobalClass.toString(lstItem.cl_Descr) != "" && bReturn == true)
						{
							lstItem.cl_AcCode = strCustCode;
							if (DMCreation.insert(lstItem, cnApp, sqlTrans) <= 0)
							{
								bReturn = false;
							}
						}
					}
					if (bReturn == true)
					{
						sqlTrans.Commit();
						GlobalClass.AuditUpdate("01", "TRF", "", "TCA", strCustCode, TariffType, "A", UserID);
					}
					else
						sqlTrans.Rollback();
				}
				ConnectionDAL.closeConnection(ref cnApp);
				return bReturn;
			}
			catch (Exception ex)
			{
				ConnectionDAL.releaseConnection(ref cnApp, sqlTrans);
				bReturn = false;
				strOutString = ex.Message;
				return false;
			}
		}
		/// <summary>
		/// Replaces an account's international tariff rows for one start date and tariff type.
		/// Items with a non-zero amount get the account, both dates and the upper-cased tariff
		/// type, then are inserted until one fails. The audit entry uses "TRF" with action "A".
		/// </summary>
		public bool SaveTariffMastInt(List<tbl_TariffMastInt> objTariffMastInt, string strCustCode, string strDatabase, string strDtFrom, string strDtTo, string TariffType, string UserID, out string strOutString)
		{
			bool bReturn = true;
			strOutString = "";
			SqlConnection cnApp = null;
			SqlTransaction sqlTrans = null;
			try
			{
				GlobalClass.AC_DATABASE = strDatabase;
				if (ConnectionDAL.openConnection(ref cnApp))
				{
					sqlTrans = cnApp.BeginTransaction();

					tbl_TariffMastInt objTariffMastIn = new tbl_TariffMastInt();
					objTariffMastIn = new tbl_TariffMastInt();
					objTariffMastIn.cl_AcCode = strCustCode;
					objTariffMastIn.cl_EffectiveDateFrom = strDtFrom;
					objTariffMastIn.cl_TariffType = TariffType;
					// This template carries the tariff type exactly as passed, while the items
					// below store TariffType.ToUpper().
					DMCreation.delete(objTariffMastIn, cnApp, sqlTrans);
					foreach (tbl_TariffMastInt lstItem in objTariffMastInt)
					{
						if (GlobalClass.toDouble(lstItem.cl_Amount) != 0 && bReturn == true)
						{
							lstItem.cl_AcCode = strCustCode;
							lstItem.cl_EffectiveDateFrom = strDtFrom;
							// Upper-casing means a type passed as "exp" is stored as "EXP".
							lstItem.cl_TariffType = TariffType.ToUpper();
							lstItem.cl_EffectiveDateTo = strDtTo;
							if (DMCreation.insert(lstItem, cnApp, sqlTrans) <= 0)
							{
								bReturn = false;
							}
						}
					}
					if (bReturn == true)
					{
						sqlTrans.Commit();
						GlobalClass.AuditUpdate("01", "TRF", "", "TRF", strCustCode, TariffType, "A", UserID);
					}
					else
						sqlTrans.Rollback();
				}
				ConnectionDAL.closeConnection(ref cnApp);
				return bReturn;
			}
			catch (Exception ex)
			{
				ConnectionDAL.releaseConnection(ref cnApp, sqlTrans);
				bReturn = false;
				strOutString = ex.Message;
				return false;
			}
		}
		/// <summary>
		/// Replaces an agent's international tariff rows for one start date and tariff type. It
		/// works like SaveTariffMastInt, except that the inserted items get the account code
		/// upper-cased as well as the tariff type. The audit code is "ATF".
		/// </summary>
		public bool SaveTariffMastAgentInt(List<tbl_TariffMastAgentInt> objTariffMastInt, string strCustCode, string strDatabase,
			string strDtFrom, string strDtTo, string TariffType, string UserID, out string strOutString)
		{
			bool bReturn = true;
			strOutString = "";
			SqlConnection cnApp = null;
			SqlTransaction sqlTrans = null;
			try
			{
				GlobalClass.AC_DATABASE = strDatabase;
				if (ConnectionDAL.openConnection(ref cnApp))
				{
					sqlTrans = cnApp.BeginTransaction();

					tbl_TariffMastAgentInt objTariffMastIn = new tbl_TariffMastAgentInt();
					objTariffMastIn = new tbl_TariffMastAgentInt();
					objTariffMastIn.cl_AcCode = strCustCode;
					objTariffMastIn.cl_EffectiveDateFrom = strDtFrom;
					objTariffMastIn.cl_TariffType = TariffType;
					DMCreation.delete(objTariffMastIn, cnApp, sqlTrans);
					foreach (tbl_TariffMastAgentInt lstItem in objTariffMastInt)
					{
						if (GlobalClass.toDouble(lstItem.cl_Amount) != 0 && bReturn == true)
						{
							// The template above keeps strCustCode as passed; only the inserted
							// rows receive the upper-cased code.
							lstItem.cl_AcCode = strCustCode.ToUpper();
							lstItem.cl_EffectiveDateFrom = strDtFrom;
							lstItem.cl_TariffType = TariffType.ToUpper();
							lstItem.cl_EffectiveDateTo = strDtTo;
							if (DMCreation.insert(lstItem, cnApp, sqlTrans) <= 0)
							{
								bReturn = false;
							}
						}
					}
					if (bReturn == true)
					{
						sqlTrans.Commit();
						GlobalClass.AuditUpdate("01", "TRF", "", "ATF", strCustCode, TariffType, "A", UserID);
					}
					else
						sqlTrans.Rollback();
				}
				ConnectionDAL.closeConnection(ref cnApp);
				return bReturn;
			}
			catch (Exception ex)
			{
				ConnectionDAL.releaseConnection(ref cnApp, sqlTrans);
				bReturn = false;
				strOutString = ex.Message;
				return false;
			}
		}
		/// <summary>
		/// Returns an account's TariffMastInt rows for one start date and one tariff type, sorted
		/// by Zone2, ToCountry, service type and weight band. The progress trail in strOutString
		/// and the placeholder row work as in GetTariffMastDetails. The rows also carry AgZone and
		/// ToCountry.
		/// </summary>
		public List<tbl_TariffMastInt> GetTariffMastIntDetails(string strAccCode, string strDatabase, string strEffDtFrom, string strTariffType, out string strOutString)
		{
			strOutString = "";
			List<tbl_TariffMastInt> lstTariffMaster = null;
			SqlConnection cnApp = null;
			try
			{
				strOutString = "1";
				GlobalClass.AC_DATABASE = strDatabase;
				if (ConnectionDAL.openConnection(ref cnApp))
				{
					strOutString = "2";
					string strSql = "Select Convert(varchar,EffectiveDateFrom,104) FrDate,Convert(varchar,EffectiveDateTo,104) ToDate,*";
					strSql = strSql + " from TariffMastInt where AcCode =" + GlobalClass.C(strAccCode, 0);
					strSql = strSql + " and IsNull(EffectiveDateFrom,'1900.01.01') = " + GlobalClass.D(strEffDtFrom, 0);
					// IsNull turns a missing tariff type into an empty string before the
					// comparison, so rows without a type are compared as "".
					strSql = strSql + " and IsNull(TariffType,'') = " + GlobalClass.C(strTariffType, 0);
					strSql = strSql + " Order by  Zone2,ToCountry ,ServiceType, WtFrom,WtTo";
					SqlCommand cmd = new SqlCommand(strSql, cnApp);
					SqlDataAdapter da = new SqlDataAdapter(cmd);
					DataTable dt = new DataTable();
					strOutString = strSql;
					da.Fill(dt);
					strOutString = "3";
					tbl_TariffMastInt lstTariff;
					if (dt.Rows.Count > 0)
					{
						lstTariffMaster = new List<tbl_TariffMastInt>();
						strOutString = "4";
						foreach (DataRow dr in dt.Rows)
						{
							strOutString = "5";
							lstTariff = new tbl_TariffMastInt();
							lstTariff.cl_Zone1 = GlobalClass.toString(dr["Zone1"]);
							lstTariff.cl_Zone2 = GlobalClass.toString(dr["Zone2"]);
							lstTariff.cl_Origin = GlobalClass.toString(dr["Origin"]);
							lstTariff.cl_AgZone = GlobalClass.toString(dr["AgZone"]);
							lstTariff.cl_Status = GlobalClass.toString(dr["Status"]);
							lstTariff.cl_ToCountry = GlobalClass.toString(dr["ToCountry"]);
							lstTariff.cl_RateType = GlobalClass.toString(dr["RateType"]);
							lstTariff.cl_Destination = GlobalClass.toString(dr["Destination"]);
							lstTariff.cl_ServiceType = GlobalClass.toString(dr["ServiceType"]);
							lstTariff.cl_ProductType = GlobalClass.toString(dr["ProductType"]);
							lstTariff.cl_TariffType = GlobalClass.toString(dr["TariffType"]);
							lstTariff.cl_WtFrom = GlobalClass.toString(dr["WtFrom"]);
							lstTariff.cl_WtTo = GlobalClass.toString(dr["WtTo"]);
							lstTariff.cl_Discount = GlobalClass.toString(dr["Discount"]);
							lstTariff.cl_Amount = GlobalClass.toString(dr["Amount"]);
							lstTariff.cl_AddWtTo = GlobalClass.toString(dr["AddWtTo"]);
							lstTariff.cl_AddWtSlab = GlobalClass.toString(dr["AddWtSlab"]);
							lstTariff.cl_AddWtAmt = GlobalClass.toString(dr["AddWtAmt"]);
							lstTariffMaster.Add(lstTariff);
						}
						strOutString = "6";
						dt.Dispose();
					}
					else
					{
						// The placeholder row has blank fields and Status "N", like the one
						// GetTariffMastDetails returns.
						lstTariffMaster = new List<tbl_TariffMastInt>();
						strOutString = "4";
						{
							strOutString = "5";
							lstTariff = new tbl_TariffMastInt();
							lstTariff.cl_Zone1 = "";
							lstTariff.cl_Zone2 = "";
							lstTariff.cl_Origin = "";
							lstTariff.cl_AgZone = "";
							lstTariff.cl_Status = "N";
							lstTariff.cl_ToCountry = "";
							lstTariff.cl_RateType = "";
							lstTariff.cl_Destination = "";
							lstTariff.cl_ServiceType = "";
							lstTariff.cl_ProductType = "";
							lstTariff.cl_TariffType = "";
							lstTariff.cl_WtFrom = "";
							lstTariff.cl_WtTo = "";
							lstTariff.cl_Discount = "";
							lstTariff.cl_Amount = "";
							lstTariff.cl_AddWtTo = "";
							lstTariff.cl_AddWtSlab = "";
							lstTariff.cl_AddWtAmt = "";
							lstTariffMaster.Add(lstTariff);
						}
						strOutString = "6";
					}
				}
				strOutString = "7";
				ConnectionDAL.closeConnection(ref cnApp);
				return lstTariffMaster;
			}
			catch (Exception ex)
			{
				strOutString = strOutString + ex.Message;
				return lstTariffMaster;
			}
		}
		/// <summary>
		/// Returns an account's TariffMastATA rows ordered by TariffID, with no date or tariff-type
		/// condition in the query. strOutString follows the same "1" to "7" trail as the other
		/// readers.
		/// </summary>
		public List<tbl_TariffMastATA> GetTariffMastATADetails(string strAccCode, string strDatabase, string strEffDtFrom, string strTariffType, out string strOutString)
		{
			strOutString = "";
			List<tbl_TariffMastATA> lstTariffMaster = null;
			SqlConnection cnApp = null;
			try
			{
				strOutString = "1";
				GlobalClass.AC_DATABASE = strDatabase;
				if (ConnectionDAL.openConnection(ref cnApp))
				{
					strOutString = "2";
					string strSql = "  Select  * from TariffMastATA where AcCode =" + GlobalClass.C(strAccCode, 0);
					strSql = strSql + " Order by  TariffID";
					SqlCommand cmd = new SqlCommand(strSql, cnApp);
					SqlDataAdapter da = new SqlDataAdapter(cmd);
					DataTable dt = new DataTable();
					strOutString = strSql;
					da.Fill(dt);
					strOutString = "3";
					tbl_TariffMastATA lstTariff;
					if (dt.Rows.Count > 0)
					{
						lstTariffMaster = new List<tbl_TariffMastATA>();
						strOutString = "4";
						foreach (DataRow dr in dt.Rows)
						{
							strOutString = "5";
							lstTariff = new tbl_TariffMastATA();
							lstTariff.cl_Descr = GlobalClass.toString(dr["Descr"]);
							lstTariff.cl_Sacc = GlobalClass.toString(dr["Sacc"]);
							lstTariff.cl_Wtfrom = GlobalClass.toString(dr["Wtfrom"]);
							lstTariff.cl_wtto = GlobalClass.toString(dr["wtto"]);
							lstTariff.cl_FromCountry = GlobalClass.toString(dr["FromCountry"]);
							lstTariff.cl_ToCountry = GlobalClass.toString(dr["ToCountry"]);
							lstTariff.cl_RateType = GlobalClass.toString(dr["RateType"]);
							lstTariff.cl_amount = GlobalClass.toString(dr["amount"]);
							lstTariff.cl_RateType = GlobalClass.toString(dr["RateType"]);
							lstTariff.cl_MinAmount = GlobalClass.toString(dr["MinAmount"]);
							lstTariffMaster.Add(lstTariff);
						}
						strOutString = "6";
						dt.Dispose();
					}
					else
					{
						// The placeholder row assigns no value to FromCountry or MinAmount, so
						// those two fields keep whatever default the type gives them.
						lstTariffMaster = new List<tbl_TariffMastATA>();
						strOutString = "4";
						{
							strOutString = "5";
							lstTariff = new tbl_TariffMastATA();
							lstTariff.cl_Descr = "";
							lstTariff.cl_Wtfrom = "";
							lstTariff.cl_Sacc = "";
							lstTariff.cl_wtto = "";
							lstTariff.cl_ToCountry = "";
							lstTariff.cl_RateType = "";
							lstTariff.cl_amount = "";
							lstTariff.cl_RateType = "";
							lstTariffMaster.Add(lstTariff);
						}
						strOutString = "6";
					}
				}
				strOutString = "7";
				ConnectionDAL.closeConnection(ref cnApp);
				return lstTariffMaster;
			}
			catch (Exception ex)
			{
				strOutString = strOutString + ex.Message;
				return lstTariffMaster;
			}
		}
		/// <summary>
		/// Returns an account's TariffMastOthService rows ordered by TariffID. These are the rows
		/// SaveTariffMastOtherService writes back, using the same account-only key.
		/// </summary>
		public List<tbl_TariffMastOthService> GetTariffMastOthServiceDetails(string strAccCode, string strDatabase, string strEffDtFrom, string strTariffType, out string strOutString)
		{
			strOutString = "";
			List<tbl_TariffMastOthService> lstTariffMaster = null;
			SqlConnection cnApp = null;
			try
			{
				strOutString = "1";
				GlobalClass.AC_DATABASE = strDatabase;
				if (ConnectionDAL.openConnection(ref cnApp))
				{
					strOutString = "2";
					string strSql = "  Select  * from TariffMastOthService where AcCode =" + GlobalClass.C(strAccCode, 0);
					strSql = strSql + " Order by  TariffID";
					SqlCommand cmd = new SqlCommand(strSql, cnApp);
					SqlDataAdapter da = new SqlDataAdapter(cmd);
					DataTable dt = new DataTable();
					strOutString = strSql;
					da.Fill(dt);
					strOutString = "3";
					tbl_TariffMastOthService lstTariff;
					if (dt.Rows.Count > 0)
					{
						lstTariffMaster = new List<tbl_TariffMastOthService>();
						strOutString = "4";
						foreach (DataRow dr in dt.Rows)
						{
							strOutString = "5";
							lstTariff = new tbl_TariffMastOthService();
							lstTariff.cl_Descr = GlobalClass.toString(dr["Descr"]);
							lstTariff.cl_Sacc = GlobalClass.toString(dr["Sacc"]);
							lstTariff.cl_Wtfrom = GlobalClass.toString(dr["Wtfrom"]);
							lstTariff.cl_wtto = GlobalClass.toString(dr["wtto"]);
							lstTariff.cl_FromCountry = GlobalClass.toString(dr["FromCountry"]);
							lstTariff.cl_ToCountry = GlobalClass.toString(dr["ToCountry"]);
							lstTariff.cl_RateType = GlobalClass.toString(dr["RateType"]);
							lstTariff.cl_amount = GlobalClass.toString(dr["amount"]);
							lstTariff.cl_RateType = GlobalClass.toString(dr["RateType"]);
							lstTariff.cl_MinAmount = GlobalClass.toString(dr["MinAmount"]);
							lstTariffMaster.Add(lstTariff);
						}
						strOutString = "6";
						dt.Dispose();
					}
					else
					{
						// The placeholder leaves FromCountry and MinAmount at the type's defaults,
						// as in the ATA reader.
						lstTariffMaster = new List<tbl_TariffMastOthService>();
						strOutString = "4";
						{
							strOutString = "5";
							lstTariff = new tbl_TariffMastOthService();
							lstTariff.cl_Descr = "";
							lstTariff.cl_Wtfrom = "";
							lstTariff.cl_Sacc = "";
							lstTariff.cl_wtto = "";
							lstTariff.cl_ToCountry = "";
							lstTariff.cl_RateType = "";
							lstTariff.cl_amount = "";
							lstTariff.cl_RateType = "";
							lstTariffMaster.Add(lstTariff);
						}
						strOutString = "6";
					}
				}
				strOutString = "7";
				ConnectionDAL.closeConnection(ref cnApp);
				return lstTariffMaster;
			}
			catch (Exception ex)
			{
				strOutString = strOutString + ex.Message;
				return lstTariffMaster;
			}
		}
		/// <summary>
		/// Returns an account's agent ATA rows ordered by TariffID. Each row also carries Carrier,
		/// which the other ATA readers do not copy.
		/// </summary>
		public List<tbl_TariffMastAgentATA> GetTariffMastAgentATADetails(string strAccCode, string strDatabase, string strEffDtFrom, string strTariffType, out string strOutString)
		{
			strOutString = "";
			List<tbl_TariffMastAgentATA> lstTariffMaster = null;
			SqlConnection cnApp = null;
			try
			{
				strOutString = "1";
				GlobalClass.AC_DATABASE = strDatabase;
				if (ConnectionDAL.openConnection(ref cnApp))
				{
					strOutString = "2";
					string strSql = "  Select  * from TariffMastAgentATA where AcCode =" + GlobalClass.C(strAccCode, 0);
					strSql = strSql + " Order by  TariffID";
					SqlCommand cmd = new SqlCommand(strSql, cnApp);
					SqlDataAdapter da = new SqlDataAdapter(cmd);
					DataTable dt = new DataTable();
					strOutString = strSql;
					da.Fill(dt);
					strOutString = "3";
					tbl_TariffMastAgentATA lstTariff;
					if (dt.Rows.Count > 0)
					{
						lstTariffMaster = new List<tbl_TariffMastAgentATA>();
						strOutString = "4";
						foreach (DataRow dr in dt.Rows)
						{
							strOutString = "5";
							lstTariff = new tbl_TariffMastAgentATA();
							lstTariff.cl_Descr = GlobalClass.toString(dr["Descr"]);
							lstTariff.cl_Sacc = GlobalClass.toString(dr["Sacc"]);
							lstTariff.cl_Wtfrom = GlobalClass.toString(dr["Wtfrom"]);
							lstTariff.cl_FromCountry = GlobalClass.toString(dr["FromCountry"]);
							lstTariff.cl_Carrier = GlobalClass.toString(dr["Carrier"]);
							lstTariff.cl_wtto = GlobalClass.toString(dr["wtto"]);
							lstTariff.cl_ToCountry = GlobalClass.toString(dr["ToCountry"]);
							lstTariff.cl_RateType = GlobalClass.toString(dr["RateType"]);
							lstTariff.cl_amount = GlobalClass.toString(dr["amount"]);
							lstTariff.cl_RateType = GlobalClass.toString(dr["RateType"]);
							lstTariff.cl_MinAmount = GlobalClass.toString(dr["MinAmount"]);
							lstTariffMaster.Add(lstTariff);
						}
						strOutString = "6";
						dt.Dispose();
					}
					else
					{
						// The placeholder row assigns no Carrier, FromCountry or MinAmount.
						lstTariffMaster = new List<tbl_TariffMastAgentATA>();
						strOutString = "4";
						{
							strOutString = "5";
							lstTariff = new tbl_TariffMastAgentATA();
							lstTariff.cl_Descr = "";
							lstTariff.cl_Wtfrom = "";
							lstTariff.cl_Sacc = "";
							lstTariff.cl_wtto = "";
							lstTariff.cl_ToCountry = "";
							lstTariff.cl_RateType = "";
							lstTariff.cl_amount = "";
							lstTariff.cl_RateType = "";
							lstTariffMaster.Add(lstTariff);
						}
						strOutString = "6";
					}
				}
				strOutString = "7";
				ConnectionDAL.closeConnection(ref cnApp);
				return lstTariffMaster;
			}
			catch (Exception ex)
			{
				strOutString = strOutString + ex.Message;
				return lstTariffMaster;
			}
		}
		/// <summary>
		/// Returns an agent's international tariff rows for one start date and tariff type. It uses
		/// the same filter, ordering and placeholder as GetTariffMastIntDetails, applied to
		/// TariffMastAgentInt.
		/// </summary>
		public List<tbl_TariffMastAgentInt> GetTariffMastAgentIntDetails(string strAccCode, string strDatabase, string strEffDtFrom, string strTariffType, out string strOutString)
		{
			strOutString = "";
			List<tbl_TariffMastAgentInt> lstTariffMaster = null;
			SqlConnection cnApp = null;
			try
			{
				strOutString = "1";
				GlobalClass.AC_DATABASE = strDatabase;
				if (ConnectionDAL.openConnection(ref cnApp))
				{
					strOutString = "2";
					string strSql = "Select Convert(varchar,EffectiveDateFrom,104) FrDate,Convert(varchar,EffectiveDateTo,104) ToDate,*";
					strSql = strSql + " from TariffMastAgentInt where AcCode =" + GlobalClass.C(strAccCode, 0);
					// Undated rows are compared as 1900.01.01, so they match only a request for
					// that date.
					strSql = strSql + " and IsNull(EffectiveDateFrom,'1900.01.01') = " + GlobalClass.D(strEffDtFrom, 0);
					strSql = strSql + " and IsNull(TariffType,'') = " + GlobalClass.C(strTariffType, 0);
					strSql = strSql + " Order by  Zone2,ToCountry ,ServiceType, WtFrom,WtTo";
					SqlCommand cmd = new SqlCommand(strSql, cnApp);
					SqlDataAdapter da = new SqlDataAdapter(cmd);
					DataTable dt = new DataTable();
					strOutString = strSql;
					da.Fill(dt);
					strOutString = "3";
					tbl_TariffMastAgentInt lstTariff;
					if (dt.Rows.Count > 0)
					{
						lstTariffMaster = new List<tbl_TariffMastAgentInt>();
						strOutString = "4";
						foreach (DataRow dr in dt.Rows)
						{
							strOutString = "5";
							lstTariff = new tbl_TariffMastAgentInt();
							lstTariff.cl_Zone1 = GlobalClass.toString(dr["Zone1"]);
							lstTariff.cl_Zone2 = GlobalClass.toString(dr["Zone2"]);
							lstTariff.cl_Origin = GlobalClass.toString(dr["Origin"]);
							lstTariff.cl_AgZone = GlobalClass.toString(dr["AgZone"]);
							lstTariff.cl_Status = GlobalClass.toString(dr["Status"]);
							lstTariff.cl_ToCountry = GlobalClass.toString(dr["ToCountry"]);
							lstTariff.cl_RateType = GlobalClass.toString(dr["RateType"]);
							lstTariff.cl_Destination = GlobalClass.toString(dr["Destination"]);
							lstTariff.cl_ServiceType = GlobalClass.toString(dr["ServiceType"]);
							lstTariff.cl_ProductType = GlobalClass.toString(dr["ProductType"]);
							lstTariff.cl_TariffType = GlobalClass.toString(dr["TariffType"]);
							lstTariff.cl_WtFrom = GlobalClass.toString(dr["WtFrom"]);
							lstTariff.cl_WtTo = GlobalClass.toString(dr["WtTo"]);
							lstTariff.cl_Discount = GlobalClass.toString(dr["Discount"]);
							lstTariff.cl_Amount = GlobalClass.toString(dr["Amount"]);
							lstTariff.cl_AddWtTo = GlobalClass.toString(dr["AddWtTo"]);
							lstTariff.cl_AddWtSlab = GlobalClass.toString(dr["AddWtSlab"]);
							lstTariff.cl_AddWtAmt = GlobalClass.toString(dr["AddWtAmt"]);
							lstTariffMaster.Add(lstTariff);
						}
						strOutString = "6";
						dt.Dispose();
					}
					else
					{
						lstTariffMaster = new List<tbl_TariffMastAgentInt>();
						strOutString = "4";
						{
							strOutString = "5";
							lstTariff = new tbl_TariffMastAgentInt();
							lstTariff.cl_Zone1 = "";
							lstTariff.cl_Zone2 = "";
							lstTariff.cl_Origin = "";
							lstTariff.cl_AgZone = "";
							lstTariff.cl_Status = "N";
							lstTariff.cl_ToCountry = "";
							lstTariff.cl_RateType = "";
							lstTariff.cl_Destination = "";
							lstTariff.cl_ServiceType = "";
							lstTariff.cl_ProductType = "";
							lstTariff.cl_TariffType = "";
							lstTariff.cl_WtFrom = "";
							lstTariff.cl_WtTo = "";
							lstTariff.cl_Discount = "";
							lstTariff.cl_Amount = "";
							lstTariff.cl_AddWtTo = "";
							lstTariff.cl_AddWtSlab = "";
							lstTariff.cl_AddWtAmt = "";
							lstTariffMaster.Add(lstTariff);
						}
						strOutString = "6";
					}
				}
				strOutString = "7";
				ConnectionDAL.closeConnection(ref cnApp);
				return lstTariffMaster;
			}
			catch (Exception ex)
			{
				strOutString = strOutString + ex.Message;
				return lstTariffMaster;
			}
		}
		/// <summary>
		/// Returns an account's agent-carrier rows for one start date across all tariff types. The
		/// query has no tariff-type condition and orders by TariffType first, so each type's rows
		/// come out grouped together.
		/// </summary>
		public List<tbl_TariffmastAgentCarrier> GetTariffMastAgentCarDetails(string strAccCode, string strDatabase, string strEffDtFrom, string strTariffType, out string strOutString)
		{
			strOutString = "";
			List<tbl_TariffmastAgentCarrier> lstTariffMaster = null;
			SqlConnection cnApp = null;
			try
			{
				strOutString = "1";
				GlobalClass.AC_DATABASE = strDatabase;
				if (ConnectionDAL.openConnection(ref cnApp))
				{
					strOutString = "2";
					string strSql = "Select Convert(varchar,EffectiveDateFrom,104) FrDate,Convert(varchar,EffectiveDateTo,104) ToDate,*";
					strSql = strSql + " from TariffmastAgentCarrier where AcCode =" + GlobalClass.C(strAccCode, 0);
					strSql = strSql + " and IsNull(EffectiveDateFrom,'1900.01.01') = " + GlobalClass.D(strEffDtFrom, 0);
					strSql = strSql + " Order by  TariffType,ToCountry ,ServiceType, WtFrom,WtTo";
					SqlCommand cmd = new SqlCommand(strSql, cnApp);
					SqlDataAdapter da = new SqlDataAdapter(cmd);
					DataTable dt = new DataTable();
					strOutString = strSql;
					da.Fill(dt);
					strOutString = "3";
					tbl_TariffmastAgentCarrier lstTariff;
					if (dt.Rows.Count > 0)
					{
						lstTariffMaster = new List<tbl_TariffmastAgentCarrier>();
						strOutString = "4";
						foreach (DataRow dr in dt.Rows)
						{
							strOutString = "5";
							lstTariff = new tbl_TariffmastAgentCarrier();
							lstTariff.cl_Zone1 = GlobalClass.toString(dr["Zone1"]);
							lstTariff.cl_Zone2 = GlobalClass.toString(dr["Zone2"]);
							lstTariff.cl_Origin = GlobalClass.toString(dr["Origin"]);
							lstTariff.cl_AgZone = GlobalClass.toString(dr["AgZone"]);
							lstTariff.cl_Status = GlobalClass.toString(dr["Status"]);
							lstTariff.cl_ToCountry = GlobalClass.toString(dr["ToCountry"]);
							lstTariff.cl_RateType = GlobalClass.toString(dr["RateType"]);
							lstTariff.cl_Destination = GlobalClass.toString(dr["Destination"]);
							lstTariff.cl_ServiceType = GlobalClass.toString(dr["ServiceType"]);
							lstTariff.cl_ProductType = GlobalClass.toString(dr["ProductType"]);
							lstTariff.cl_TariffType = GlobalClass.toString(dr["TariffType"]);
							lstTariff.cl_WtFrom = GlobalClass.toString(dr["WtFrom"]);
							lstTariff.cl_WtTo = GlobalClass.toString(dr["WtTo"]);
							lstTariff.cl_Discount = GlobalClass.toString(dr["Discount"]);
							lstTariff.cl_Amount = GlobalClass.toString(dr["Amount"]);
							lstTariff.cl_AddWtTo = GlobalClass.toString(dr["AddWtTo"]);
							lstTariff.cl_AddWtSlab = GlobalClass.toString(dr["AddWtSlab"]);
							lstTariff.cl_AddWtAmt = GlobalClass.toString(dr["AddWtAmt"]);
							lstTariffMaster.Add(lstTariff);
						}
						strOutString = "6";
						dt.Dispose();
					}
					else
					{
						lstTariffMaster = new List<tbl_TariffmastAgentCarrier>();
						strOutString = "4";
						{
							strOutString = "5";
							lstTariff = new tbl_TariffmastAgentCarrier();
							lstTariff.cl_Zone1 = "";
							lstTariff.cl_Zone2 = "";
							lstTariff.cl_Origin = "";
							lstTariff.cl_AgZone = "";
							lstTariff.cl_Status = "N";
							lstTariff.cl_ToCountry = "";
							lstTariff.cl_RateType = "";
							lstTariff.cl_Destination = "";
							lstTariff.cl_ServiceType = "";
							lstTariff.cl_ProductType = "";
							lstTariff.cl_TariffType = "";
							lstTariff.cl_WtFrom = "";
							lstTariff.cl_WtTo = "";
							lstTariff.cl_Discount = "";
							lstTariff.cl_Amount = "";
							lstTariff.cl_AddWtTo = "";
							lstTariff.cl_AddWtSlab = "";
							lstTariff.cl_AddWtAmt = "";
							lstTariffMaster.Add(lstTariff);
						}
						strOutString = "6";
					}
				}
				strOutString = "7";
				ConnectionDAL.closeConnection(ref cnApp);
				return lstTariffMaster;
			}
			catch (Exception ex)
			{
				strOutString = strOutString + ex.Message;
				return lstTariffMaster;
			}
		}
		/// <summary>
		/// Returns every agent and account exchange-rate row recorded for one date, ordered by
		/// agent and account code. The query has no account condition, so all accounts for that
		/// date come back.
		/// </summary>
		public List<tbl_CurrExRate> GetCurrExRateDetails(string strAccCode, string strDatabase, string strEffDtFrom, string strTariffType, out string strOutString)
		{
			strOutString = "";
			List<tbl_CurrExRate> lstTariffMaster = null;
			SqlConnection cnApp = null;
			try
			{
				strOutString = "1";
				GlobalClass.AC_DATABASE = strDatabase;
				if (ConnectionDAL.openConnection(ref cnApp))
				{
					strOutString = "2";
					string strSql = "Select Convert(varchar,TrDate,104) FrDate ,*";
					// The constant 1=1 lets the date condition that follows begin with "and".
					strSql = strSql + " from  CurrExRate where  1=1";
					strSql = strSql + " and IsNull(TrDate,'1900.01.01') = " + GlobalClass.D(strEffDtFrom, 0);
					strSql = strSql + " Order by   AgCode,AcCode  ";
					SqlCommand cmd = new SqlCommand(strSql, cnApp);
					SqlDataAdapter da = new SqlDataAdapter(cmd);
					DataTable dt = new DataTable();
					strOutString = strSql;
					da.Fill(dt);
					strOutString = "3";
					tbl_CurrExRate lstTariff;
					if (dt.Rows.Count > 0)
					{
						lstTariffMaster = new List<tbl_CurrExRate>();
						strOutString = "4";
						foreach (DataRow dr in dt.Rows)
						{
							strOutString = "5";
							lstTariff = new tbl_CurrExRate();
							lstTariff.cl_AgCode = GlobalClass.toString(dr["AgCode"]);
							lstTariff.cl_AcCode = GlobalClass.toString(dr["AcCode"]);
							lstTariff.cl_TrType = GlobalClass.toString(dr["TrType"]);
							lstTariff.cl_ExRate = GlobalClass.toString(dr["ExRate"]);
							lstTariffMaster.Add(lstTariff);
						}
						strOutString = "6";
						dt.Dispose();
					}
					else
					{
						// The empty case still returns one entry, with all four fields blank.
						lstTariffMaster = new List<tbl_CurrExRate>();
						strOutString = "4";
						strOutString = "5";
						lstTariff = new tbl_CurrExRate();
						lstTariff.cl_AgCode = "";
						lstTariff.cl_AcCode = "";
						lstTariff.cl_TrType = "";
						lstTariff.cl_ExRate = "";
						lstTariffMaster.Add(lstTariff);
						strOutString = "6";
					}
				}
				strOutString = "7";
				ConnectionDAL.closeConnection(ref cnApp);
				return lstTariffMaster;
			}
			catch (Exception ex)
			{
				strOutString = strOutString + ex.Message;
				return lstTariffMaster;
			}
		}
		/// <summary>
		/// Returns every fuel-surcharge row recorded for one date across all agents and accounts.
		/// It has the same shape as the exchange-rate reader but reads FSCRate from FSCMaster.
		/// </summary>
		public List<tbl_FSCMaster> GetFSCDetails(string strAccCode, string strDatabase, string strEffDtFrom, string strTariffType, out string strOutString)
		{
			strOutString = "";
			List<tbl_FSCMaster> lstTariffMaster = null;
			SqlConnection cnApp = null;
			try
			{
				strOutString = "1";
				GlobalClass.AC_DATABASE = strDatabase;
				if (ConnectionDAL.openConnection(ref cnApp))
				{
					strOutString = "2";
					string strSql = "Select Convert(varchar,TrDate,104) FrDate ,*";
					strSql = strSql + " from FSCMaster where  1=1";
					strSql = strSql + " and IsNull(TrDate,'1900.01.01') = " + GlobalClass.D(strEffDtFrom, 0);
					strSql = strSql + " Order by   AgCode,AcCode  ";
					SqlCommand cmd = new SqlCommand(strSql, cnApp);
					SqlDataAdapter da = new SqlDataAdapter(cmd);
					DataTable dt = new DataTable();
					strOutString = strSql;
					da.Fill(dt);
					strOutString = "3";
					tbl_FSCMaster lstTariff;
					if (dt.Rows.Count > 0)
					{
						lstTariffMaster = new List<tbl_FSCMaster>();
						strOutString = "4";
						foreach (DataRow dr in dt.Rows)
						{
							strOutString = "5";
							lstTariff = new tbl_FSCMaster();
							lstTariff.cl_AgCode = GlobalClass.toString(dr["AgCode"]);
							lstTariff.cl_AcCode = GlobalClass.toString(dr["AcCode"]);
							lstTariff.cl_TrType = GlobalClass.toString(dr["TrType"]);
							lstTariff.cl_FSCRate = GlobalClass.toString(dr["FSCRate"]);
							lstTariffMaster.Add(lstTariff);
						}
						strOutString = "6";
						dt.Dispose();
					}
					else
					{
						lstTariffMaster = new List<tbl_FSCMaster>();
						strOutString = "4";
						strOutString = "5";
						lstTariff = new tbl_FSCMaster();
						lstTariff.cl_AgCode = "";
						lstTariff.cl_AcCode = "";
						lstTariff.cl_TrType = "";
						lstTariff.cl_FSCRate = "";
						lstTariffMaster.Add(lstTariff);
						strOutString = "6";
					}
				}
				strOutString = "7";
				ConnectionDAL.closeConnection(ref cnApp);
				return lstTariffMaster;
			}
			catch (Exception ex)
			{
				strOutString = strOutString + ex.Message;
				return lstTariffMaster;
			}
		}
		/// <summary>
		/// Lists every special-dimension entry with the customer's name, ordered by account. It
		/// takes no filter beyond the database name.
		/// </summary>
		public List<tbl_AcSpecialDim> GetSplDimensionList(string strDatabase, out string strOutString)
		{
			strOutString = "";
			List<tbl_AcSpecialDim> lstTariffMaster = null;
			SqlConnection cnApp = null;
			try
			{
				strOutString = "1";
				GlobalClass.AC_DATABASE = strDatabase;
				if (ConnectionDAL.openConnection(ref cnApp))
				{
					strOutString = "2";
					// The comma join keeps only AcSpecialDim rows whose Acc matches a custcode in
					// customermast. An entry without a matching customer does not appear in the
					// list.
					string strSql = "select Acc,Dim,Sector,Custname as Acname  from AcSpecialDim ,customermast where acc=custcode ";
					strSql = strSql + " Order by  Acc";
					SqlCommand cmd = new SqlCommand(strSql, cnApp);
					SqlDataAdapter da = new SqlDataAdapter(cmd);
					DataTable dt = new DataTable();
					strOutString = strSql;
					da.Fill(dt);
					strOutString = "3";
					tbl_AcSpecialDim lstTariff;
					if (dt.Rows.Count > 0)
					{
						lstTariffMaster = new List<tbl_AcSpecialDim>();
						strOutString = "4";
						foreach (DataRow dr in dt.Rows)
						{
							strOutString = "5";
							lstTariff = new tbl_AcSpecialDim();
							lstTariff.cl_Acc = GlobalClass.toString(dr["Acc"]);
							// Acname comes from the Custname alias in the SELECT, not from a
							// column of AcSpecialDim.
							lstTariff.cl_Acname = GlobalClass.toString(dr["Acname"]);
							lstTariff.cl_Dim = GlobalClass.toString(dr["Dim"]);
							lstTariff.cl_Sector = GlobalClass.toString(dr["Sector"]);
							lstTariffMaster.Add(lstTariff);
						}
						strOutString = "6";
						dt.Dispose();
					}
					else
					{
						lstTariffMaster = new List<tbl_AcSpecialDim>();
						strOutString = "4";
						strOutString = "5";
						lstTariff = new tbl_AcSpecialDim();
						lstTariff.cl_Acc = "";
						lstTariff.cl_Acname = "";
						lstTariff.cl_Dim = "";
						lstTariff.cl_Sector = "";
						lstTariffMaster.Add(lstTariff);
						strOutString = "6";
					}
				}
				strOutString = "7";
				ConnectionDAL.closeConnection(ref cnApp);
				return lstTariffMaster;
			}
			catch (Exception ex)
			{
				strOutString = strOutString + ex.Message;
				return lstTariffMaster;
			}
		}
		/// <summary>
		/// Replaces an account's other-charge rows for one start date and tariff type. Items with a
		/// non-zero amount get the account, both dates and the upper-cased tariff type. This loop
		/// does not test bReturn, so after a failed insert the remaining items are still attempted
		/// before the rollback. The audit code is "TRO".
		/// </summary>
		public bool SaveTariffMastOtherCharges(List<tbl_TariffMastOtherCharges> objTariffMastInt, string strCustCode, string strDatabase, string strDtFrom, string strDtTo, string TariffType, string UserID, out string strOutString)
		{
			bool bReturn = true;
			strOutString = "";
			SqlConnection cnApp = null;
			SqlTransaction sqlTrans = null;
			try
			{
				GlobalClass.AC_DATABASE = strDatabase;
				if (ConnectionDAL.openConnection(ref cnApp))
				{
					sqlTrans = cnApp.BeginTransaction();

					tbl_TariffMastOtherCharges objTariffMastIn = new tbl_TariffMastOtherCharges();
					objTariffMastIn = new tbl_TariffMastOtherCharges();
					objTariffMastIn.cl_AcCode = strCustCode;
					objTariffMastIn.cl_EffectiveDateFrom = strDtFrom;
					objTariffMastIn.cl_TariffType = TariffType;
					DMCreation.delete(objTariffMastIn, cnApp, sqlTrans);
					foreach (tbl_TariffMastOtherCharges lstItem in objTariffMastInt)
					{
						// Example: three items where the second insert returns 0 still lead to a
						// third insert, and then the rollback discards the whole set.
						if (GlobalClass.toDouble(lstItem.cl_Amount) != 0)
						{
							lstItem.cl_AcCode = strCustCode;
							lstItem.cl_EffectiveDateFrom = strDtFrom;
							lstItem.cl_TariffType = TariffType.ToUpper();
							lstItem.cl_EffectiveDateTo = strDtTo;
							if (DMCreation.insert(lstItem, cnApp, sqlTrans) <= 0)
							{
								bReturn = false;
							}
						}
					}
					if (bReturn == true)
					{
						sqlTrans.Commit();
						GlobalClass.AuditUpdate("01", "TRF", "", "TRO", strCustCode, TariffType, "A", UserID);
					}
					else
						sqlTrans.Rollback();
				}
				ConnectionDAL.closeConnection(ref cnApp);
				return bReturn;
			}
			catch (Exception ex)
			{
				ConnectionDAL.releaseConnection(ref cnApp, sqlTrans);
				bReturn = false;
				strOutString = ex.Message;
				return false;
			}
		}
		/// <summary>
		/// Replaces the zone list for a customer code. Rows with a non-empty country code are
		/// stamped with the code and inserted, and the set commits only if every insert succeeds.
		/// The date and tariff-type arguments play no part in the delete or the inserts; TariffType
		/// appears only in the audit call.
		/// </summary>
		public bool SaveTariffZone(List<tbl_ZoneMaster> objTariffMastInt, string strCustCode, string strDatabase, string strDtFrom, string strDtTo,
			string TariffType, string UserID, out string strOutString)
		{
			bool bReturn = true;
			strOutString = "";
			SqlConnection cnApp = null;
			SqlTransaction sqlTrans = null;
			try
			{
				GlobalClass.AC_DATABASE = strDatabase;
				if (ConnectionDAL.openConnection(ref cnApp))
				{
					sqlTrans = cnApp.BeginTransaction();

					tbl_ZoneMaster objTariffMastIn = new tbl_ZoneMaster();
					objTariffMastIn = new tbl_ZoneMaster();
					objTariffMastIn.cl_CustCode = strCustCode;
					DMCreation.delete(objTariffMastIn, cnApp, sqlTrans);
					foreach (tbl_ZoneMaster lstItem in objTariffMastInt)
					{
						// A blank country code marks a row as unused, so the blank placeholder
						// that GetTariffZoneDetails returns for an empty list is not saved.
						if (GlobalClass.toString(lstItem.cl_CountryCode) != "")
						{
							lstItem.cl_CustCode = strCustCode;
							if (DMCreation.insert(lstItem, cnApp, sqlTrans) <= 0)
							{
								bReturn = false;
							}
						}
					}
					if (bReturn == true)
					{
						sqlTrans.Commit();
						GlobalClass.AuditUpdate("01", "TRF", "", "TZM", strCustCode, TariffType, "A", UserID);
					}
					else
						sqlTrans.Rollback();
				}
				ConnectionDAL.closeConnection(ref cnApp);
				return bReturn;
			}
			catch (Exception ex)
			{
				ConnectionDAL.releaseConnection(ref cnApp, sqlTrans);
				bReturn = false;
				strOutString = ex.Message;
				return false;
			}
		}
		/// <summary>
		/// Replaces an agent's zone list in the same way as SaveTariffZone, except that the agent
		/// code is upper-cased first. The delete template, every inserted row and the "TZA" audit
		/// entry all receive the same upper-case value.
		/// </summary>
		public bool SaveAgentZone(List<tbl_AgentZoneMaster> objTariffMastInt, string strCustCode, string strDatabase, string strDtFrom, string strDtTo,
			string TariffType, string UserID, out string strOutString)
		{
			bool bReturn = true;
			strOutString = "";
			SqlConnection cnApp = null;
			SqlTransaction sqlTrans = null;
			try
			{
				GlobalClass.AC_DATABASE = strDatabase;
				if (ConnectionDAL.openConnection(ref cnApp))
				{
					sqlTrans = cnApp.BeginTransaction();

					tbl_AgentZoneMaster objTariffMastIn = new tbl_AgentZoneMaster();
					objTariffMastIn = new tbl_AgentZoneMaster();

					// Upper-casing before the template is built keeps the delete key and the
					// inserted rows identical.
					strCustCode = strCustCode.ToUpper();
					objTariffMastIn.cl_CustCode = strCustCode;
					DMCreation.delete(objTariffMastIn, cnApp, sqlTrans);
					foreach (tbl_AgentZoneMaster lstItem in objTariffMastInt)
					{
						if (GlobalClass.toString(lstItem.cl_CountryCode) != "")
						{
							lstItem.cl_CustCode = strCustCode;
							if (DMCreation.insert(lstItem, cnApp, sqlTrans) <= 0)
							{
								bReturn = false;
							}
						}
					}
					if (bReturn == true)
					{
						sqlTrans.Commit();
						GlobalClass.AuditUpdate("01", "TRF", "", "TZA", strCustCode, TariffType, "A", UserID);
					}
					else
						sqlTrans.Rollback();
				}
				ConnectionDAL.closeConnection(ref cnApp);
				return bReturn;
			}
			catch (Exception ex)
			{
				ConnectionDAL.releaseConnection(ref cnApp, sqlTrans);
				bReturn = false;
				strOutString = ex.Message;
				return false;
			}
		}
		/// <summary>
		/// Replaces a charge list whose key is stored in Doctype. The code passed as strCustCode is
		/// upper-cased and written into Doctype for both the delete template and every inserted
		/// row. GetBeldetraDetails reads the list back by filtering doctype on the code it is
		/// given.
		/// </summary>
		public bool SaveBeldetraMaster(List<tbl_BeldetraChargesMaster> objTariffMastInt, string strCustCode, string strDatabase, string strDtFrom, string strDtTo,
			string TariffType, string UserID, out string strOutString)
		{
			bool bReturn = true;
			strOutString = "";
			SqlConnection cnApp = null;
			SqlTransaction sqlTrans = null;
			try
			{
				GlobalClass.AC_DATABASE = strDatabase;
				if (ConnectionDAL.openConnection(ref cnApp))
				{
					sqlTrans = cnApp.BeginTransaction();

					strCustCode = strCustCode.ToUpper();
					tbl_BeldetraChargesMaster objTariffMastIn = new tbl_BeldetraChargesMaster();
					objTariffMastIn = new tbl_BeldetraChargesMaster();
					objTariffMastIn.cl_Doctype = strCustCode;
					DMCreation.delete(objTariffMastIn, cnApp, sqlTrans);
					foreach (tbl_BeldetraChargesMaster lstItem in objTariffMastInt)
					{
						// Only rows with a non-empty description are inserted, and a failure in
						// one does not stop the loop.
						if (GlobalClass.toString(lstItem.cl_Descr) != "")
						{
							lstItem.cl_Doctype = strCustCode;
							if (DMCreation.insert(lstItem, cnApp, sqlTrans) <= 0)
							{
								bReturn = false;
							}
						}
					}
					if (bReturn == true)
					{
						sqlTrans.Commit();
						GlobalClass.AuditUpdate("01", "TRF", "", "CHM", strCustCode, TariffType, "A", UserID);
					}
					else
						sqlTrans.Rollback();
				}
				ConnectionDAL.closeConnection(ref cnApp);
				return bReturn;
			}
			catch (Exception ex)
			{
				ConnectionDAL.releaseConnection(ref cnApp, sqlTrans);
				bReturn = false;
				strOutString = ex.Message;
				return false;
			}
		}
		/// <summary>
		/// Replaces an agent's bag-charge list keyed by Doctype, like SaveBeldetraMaster. Each
		/// inserted row also gets its own account code upper-cased. The audit code is "COA".
		/// </summary>
		public bool SaveAgentOtherChargesMaster(List<tbl_AgentBagChargesMaster> objTariffMastInt, string strCustCode, string strDatabase, string strDtFrom, string strDtTo,
			string TariffType, string UserID, out string strOutString)
		{
			bool bReturn = true;
			strOutString = "";
			SqlConnection cnApp = null;
			SqlTransaction sqlTrans = null;
			try
			{
				GlobalClass.AC_DATABASE = strDatabase;
				if (ConnectionDAL.openConnection(ref cnApp))
				{
					sqlTrans = cnApp.BeginTransaction();

					strCustCode = strCustCode.ToUpper();
					tbl_AgentBagChargesMaster objTariffMastIn = new tbl_AgentBagChargesMaster();
					objTariffMastIn = new tbl_AgentBagChargesMaster();
					objTariffMastIn.cl_Doctype = strCustCode;
					DMCreation.delete(objTariffMastIn, cnApp, sqlTrans);
					foreach (tbl_AgentBagChargesMaster lstItem in objTariffMastInt)
					{
						if (GlobalClass.toString(lstItem.cl_Descr) != "")
						{
							lstItem.cl_Doctype = strCustCode;
							// The item's account code goes through GlobalClass.toString before
							// ToUpper, so each row keeps its own account in upper case while
							// Doctype carries the list key.
							lstItem.cl_Accode = GlobalClass.toString(lstItem.cl_Accode).ToUpper();
							if (DMCreation.insert(lstItem, cnApp, sqlTrans) <= 0)
							{
								bReturn = false;
							}
						}
					}
					if (bReturn == true)
					{
						sqlTrans.Commit();
						GlobalClass.AuditUpdate("01", "TRF", "", "COA", strCustCode, TariffType, "A", UserID);
					}
					else
						sqlTrans.Rollback();
				}
				ConnectionDAL.closeConnection(ref cnApp);
				return bReturn;
			}
			catch (Exception ex)
			{
				ConnectionDAL.releaseConnection(ref cnApp, sqlTrans);
				bReturn = false;
				strOutString = ex.Message;
				return false;
			}
		}
		/// <summary>
		/// Replaces all exchange rates recorded for one date. The key is the date in strDtFrom, not
		/// the customer code. Rows with a non-zero rate are stamped with that date and an
		/// upper-cased agent code, and the audit entry records the date in place of an account.
		/// </summary>
		public bool SaveCurrExRateDetails(List<tbl_CurrExRate> objTariffMastInt, string strCustCode, string strDatabase, string strDtFrom, string strDtTo,
			string TariffType, string UserID, out string strOutString)
		{
			bool bReturn = true;
			strOutString = "";
			SqlConnection cnApp = null;
			SqlTransaction sqlTrans = null;
			try
			{
				GlobalClass.AC_DATABASE = strDatabase;
				if (ConnectionDAL.openConnection(ref cnApp))
				{
					sqlTrans = cnApp.BeginTransaction();

					tbl_CurrExRate objTariffMastIn = new tbl_CurrExRate();
					objTariffMastIn = new tbl_CurrExRate();
					// Only TrDate is set, so DMCreation.delete receives a date and nothing else.
					objTariffMastIn.cl_TrDate = strDtFrom;
					DMCreation.delete(objTariffMastIn, cnApp, sqlTrans);
					foreach (tbl_CurrExRate lstItem in objTariffMastInt)
					{
						if (GlobalClass.toDouble(lstItem.cl_ExRate) != 0)
						{
							lstItem.cl_TrDate = strDtFrom;
							lstItem.cl_AgCode = GlobalClass.toString(lstItem.cl_AgCode).ToUpper();
							if (DMCreation.insert(lstItem, cnApp, sqlTrans) <= 0)
							{
								bReturn = false;
							}
						}
					}
					if (bReturn == true)
					{
						sqlTrans.Commit();
						GlobalClass.AuditUpdate("01", "TRF", "", "CEX", strDtFrom, TariffType, "A", UserID);
					}
					else
						sqlTrans.Rollback();
				}
				ConnectionDAL.closeConnection(ref cnApp);
				return bReturn;
			}
			catch (Exception ex)
			{
				ConnectionDAL.releaseConnection(ref cnApp, sqlTrans);
				bReturn = false;
				strOutString = ex.Message;
				return false;
			}
		}
		/// <summary>
		/// Replaces all fuel-surcharge rates for one date. It mirrors SaveCurrExRateDetails: rows
		/// with a non-zero FSCRate are stamped with the date and an upper-cased agent code, and the
		/// audit code is "TFM".
		/// </summary>
		public bool SaveFSCDetails(List<tbl_FSCMaster> objTariffMastInt, string strCustCode, string strDatabase, string strDtFrom, string strDtTo,
			string TariffType, string UserID, out string strOutString)
		{
			bool bReturn = true;
			strOutString = "";
			SqlConnection cnApp = null;
			SqlTransaction sqlTrans = null;
			try
			{
				GlobalClass.AC_DATABASE = strDatabase;
				if (ConnectionDAL.openConnection(ref cnApp))
				{
					sqlTrans = cnApp.BeginTransaction();

					tbl_FSCMaster objTariffMastIn = new tbl_FSCMaster();
					objTariffMastIn = new tbl_FSCMaster();
					objTariffMastIn.cl_TrDate = strDtFrom;
					DMCreation.delete(objTariffMastIn, cnApp, sqlTrans);
					foreach (tbl_FSCMaster lstItem in objTariffMastInt)
					{
						if (GlobalClass.toDouble(lstItem.cl_FSCRate) != 0)
						{
							lstItem.cl_TrDate = strDtFrom;
							lstItem.cl_AgCode = GlobalClass.toString(lstItem.cl_AgCode).ToUpper();
							if (DMCreation.insert(lstItem, cnApp, sqlTrans) <= 0)
							{
								bReturn = false;
							}
						}
					}
					if (bReturn == true)
					{
						sqlTrans.Commit();
						GlobalClass.AuditUpdate("01", "TRF", "", "TFM", strDtFrom, TariffType, "A", UserID);
					}
					else
						sqlTrans.Rollback();
				}
				ConnectionDAL.closeConnection(ref cnApp);
				return bReturn;
			}
			catch (Exception ex)
			{
				ConnectionDAL.releaseConnection(ref cnApp, sqlTrans);
				bReturn = false;
				strOutString = ex.Message;
				return false;
			}
		}
		/// <summary>
		/// Replaces an agent's status mapping. The delete template uses the agent code as passed,
		/// while each row with a non-empty StatusCode is inserted with the code upper-cased. The
		/// audit code is "ASL".
		/// </summary>
		public bool SaveAgentStatus(List<tbl_AgentSettings> objTariffMastInt, string strCustCode, string strDatabase, string strDtFrom, string strDtTo,
			string TariffType, string UserID, out string strOutString)
		{
			bool bReturn = true;
			strOutString = "";
			SqlConnection cnApp = null;
			SqlTransaction sqlTrans = null;
			try
			{
				GlobalClass.AC_DATABASE = strDatabase;
				if (ConnectionDAL.openConnection(ref cnApp))
				{
					sqlTrans = cnApp.BeginTransaction();

					tbl_AgentSettings objTariffMastIn = new tbl_AgentSettings();
					objTariffMastIn = new tbl_AgentSettings();
					objTariffMastIn.cl_AgentCode = strCustCode;
					DMCreation.delete(objTariffMastIn, cnApp, sqlTrans);
					foreach (tbl_AgentSettings lstItem in objTariffMastInt)
					{
						// A blank StatusCode marks an unused row, which covers the blank
						// placeholder from GetAgentStatusDetails.
						if (GlobalClass.toString(lstItem.cl_StatusCode) != "")
						{
							lstItem.cl_AgentCode = strCustCode.ToUpper();
							if (DMCreation.insert(lstItem, cnApp, sqlTrans) <= 0)
							{
								bReturn = false;
							}
						}
					}
					if (bReturn == true)
					{
						sqlTrans.Commit();
						GlobalClass.AuditUpdate("01", "TRF", "", "ASL", strCustCode, TariffType, "A", UserID);
					}
					else
						sqlTrans.Rollback();
				}
				ConnectionDAL.closeConnection(ref cnApp);
				return bReturn;
			}
			catch (Exception ex)
			{
				ConnectionDAL.releaseConnection(ref cnApp, sqlTrans);
				bReturn = false;
				strOutString = ex.Message;
				return false;
			}
		}
		/// <summary>
		/// Rewrites the whole special-dimension list in one transaction. It first calls
		/// DMCreation.delete with an empty template, then runs a DELETE on AcSpecialDim with no
		/// WHERE clause. Entries with a non-zero Dim are inserted exactly as supplied, because no
		/// key field is stamped on them.
		/// </summary>
		public bool SaveSpecialDim(List<tbl_AcSpecialDim> objTariffMastInt, string strDatabase, string UserID, out string strOutString)
		{
			bool bReturn = true;
			strOutString = "";
			SqlConnection cnApp = null;
			SqlTransaction sqlTrans = null;
			try
			{
				GlobalClass.AC_DATABASE = strDatabase;
				if (ConnectionDAL.openConnection(ref cnApp))
				{
					sqlTrans = cnApp.BeginTransaction();

					tbl_AcSpecialDim objTariffMastIn = new tbl_AcSpecialDim();
					objTariffMastIn = new tbl_AcSpecialDim();
					DMCreation.delete(objTariffMastIn, cnApp, sqlTrans);
					// With no WHERE clause this clears every account's entries, so the list passed
					// in must hold the full set that should remain.
					string strSql = "delete from AcSpecialDim ";
					SqlCommand cmd = new SqlCommand(strSql, cnApp, sqlTrans);
					cmd.ExecuteNonQuery();
					foreach (tbl_AcSpecialDim lstItem in objTariffMastInt)
					{
						if (GlobalClass.toDouble(lstItem.cl_Dim) != 0)
						{
							// Items are inserted as given, so each entry must already carry its
							// Acc and Sector.
							if (DMCreation.insert(lstItem, cnApp, sqlTrans) <= 0)
							{
								bReturn = false;
							}
						}
					}
					if (bReturn == true)
					{
						sqlTrans.Commit();
						// This audit entry has empty key arguments because the save is not tied to
						// one account.
						GlobalClass.AuditUpdate("01", "TRF", "", "TAD", "", "", "A", UserID);
					}
					else
						sqlTrans.Rollback();
				}
				ConnectionDAL.closeConnection(ref cnApp);
				return bReturn;
			}
			catch (Exception ex)
			{
				ConnectionDAL.releaseConnection(ref cnApp, sqlTrans);
				bReturn = false;
				strOutString = ex.Message;
				return false;
			}
		}
		/// <summary>
		/// Returns an account's other-charge rows for one tariff type. The query has no date
		/// condition, so rows from every start date come back, sorted by Zone2, ToCountry, service
		/// type and weight band.
		/// </summary>
		public List<tbl_TariffMastOtherCharges> GetTariffMastOtherDetails(string strAccCode, string strDatabase, string strEffDtFrom, string strTariffType, out string strOutString)
		{
			strOutString = "";
			List<tbl_TariffMastOtherCharges> lstTariffMaster = null;
			SqlConnection cnApp = null;
			try
			{
				strOutString = "1";
				GlobalClass.AC_DATABASE = strDatabase;
				if (ConnectionDAL.openConnection(ref cnApp))
				{
					strOutString = "2";
					string strSql = "Select Convert(varchar,EffectiveDateFrom,104) FrDate,Convert(varchar,EffectiveDateTo,104) ToDate,*";
					strSql = strSql + " from TariffMastOtherCharges where AcCode =" + GlobalClass.C(strAccCode, 0);
					// Missing tariff types are compared as an empty string.
					strSql = strSql + " and IsNull(TariffType,'') = " + GlobalClass.C(strTariffType, 0);
					strSql = strSql + " Order by  Zone2,ToCountry ,ServiceType, WtFrom,WtTo";
					SqlCommand cmd = new SqlCommand(strSql, cnApp);
					SqlDataAdapter da = new SqlDataAdapter(cmd);
					DataTable dt = new DataTable();
					strOutString = strSql;
					da.Fill(dt);
					strOutString = "3";
					tbl_TariffMastOtherCharges lstTariff;
					if (dt.Rows.Count > 0)
					{
						lstTariffMaster = new List<tbl_TariffMastOtherCharges>();
						strOutString = "4";
						foreach (DataRow dr in dt.Rows)
						{
							strOutString = "5";
							lstTariff = new tbl_TariffMastOtherCharges();
							lstTariff.cl_Zone1 = GlobalClass.toString(dr["Zone1"]);
							lstTariff.cl_Zone2 = GlobalClass.toString(dr["Zone2"]);
							lstTariff.cl_Origin = GlobalClass.toString(dr["Origin"]);
							lstTariff.cl_AgZone = GlobalClass.toString(dr["AgZone"]);
							lstTariff.cl_Status = GlobalClass.toString(dr["Status"]);
							lstTariff.cl_ToCountry = GlobalClass.toString(dr["ToCountry"]);
							lstTariff.cl_RateType = GlobalClass.toString(dr["RateType"]);
							lstTariff.cl_Destination = GlobalClass.toString(dr["Destination"]);
							lstTariff.cl_ServiceType = GlobalClass.toString(dr["ServiceType"]);
							lstTariff.cl_ProductType = GlobalClass.toString(dr["ProductType"]);
							lstTariff.cl_TariffType = GlobalClass.toString(dr["TariffType"]);
							lstTariff.cl_WtFrom = GlobalClass.toString(dr["WtFrom"]);
							lstTariff.cl_WtTo = GlobalClass.toString(dr["WtTo"]);
							lstTariff.cl_Discount = GlobalClass.toString(dr["Discount"]);
							lstTariff.cl_Amount = GlobalClass.toString(dr["Amount"]);
							lstTariff.cl_AddWtTo = GlobalClass.toString(dr["AddWtTo"]);
							lstTariff.cl_AddWtSlab = GlobalClass.toString(dr["AddWtSlab"]);
							lstTariff.cl_AddWtAmt = GlobalClass.toString(dr["AddWtAmt"]);
							lstTariffMaster.Add(lstTariff);
						}
						strOutString = "6";
						dt.Dispose();
					}
					else
					{
						// The placeholder row matches the international readers: blank fields and
						// Status "N".
						lstTariffMaster = new List<tbl_TariffMastOtherCharges>();
						strOutString = "4";
						{
							strOutString = "5";
							lstTariff = new tbl_TariffMastOtherCharges();
							lstTariff.cl_Zone1 = "";
							lstTariff.cl_Zone2 = "";
							lstTariff.cl_Origin = "";
							lstTariff.cl_AgZone = "";
							lstTariff.cl_Status = "N";
							lstTariff.cl_ToCountry = "";
							lstTariff.cl_RateType = "";
							lstTariff.cl_Destination = "";
							lstTariff.cl_ServiceType = "";
							lstTariff.cl_ProductType = "";
							lstTariff.cl_TariffType = "";
							lstTariff.cl_WtFrom = "";
							lstTariff.cl_WtTo = "";
							lstTariff.cl_Discount = "";
							lstTariff.cl_Amount = "";
							lstTariff.cl_AddWtTo = "";
							lstTariff.cl_AddWtSlab = "";
							lstTariff.cl_AddWtAmt = "";
							lstTariffMaster.Add(lstTariff);
						}
						strOutString = "6";
					}
				}
				strOutString = "7";
				ConnectionDAL.closeConnection(ref cnApp);
				return lstTariffMaster;
			}
			catch (Exception ex)
			{
				strOutString = strOutString + ex.Message;
				return lstTariffMaster;
			}
		}
		/// <summary>
		/// Returns the charge rows stored under one Doctype, ordered by slno. strAccCode is the key
		/// SaveBeldetraMaster wrote into Doctype.
		/// </summary>
		public List<tbl_BeldetraChargesMaster> GetBeldetraDetails(string strAccCode, string strDatabase, string strEffDtFrom, string strTariffType, out string strOutString)
		{
			strOutString = "";
			List<tbl_BeldetraChargesMaster> lstTariffMaster = null;
			SqlConnection cnApp = null;
			try
			{
				strOutString = "1";
				GlobalClass.AC_DATABASE = strDatabase;
				if (ConnectionDAL.openConnection(ref cnApp))
				{
					strOutString = "2";
					string strSql = "Select  * ";
					strSql = strSql + " from BeldetraChargesMaster where doctype =" + GlobalClass.C(strAccCode, 0);
					strSql = strSql + " Order by slno";
					SqlCommand cmd = new SqlCommand(strSql, cnApp);
					SqlDataAdapter da = new SqlDataAdapter(cmd);
					DataTable dt = new DataTable();
					strOutString = strSql;
					da.Fill(dt);
					strOutString = "3";
					tbl_BeldetraChargesMaster lstTariff;
					if (dt.Rows.Count > 0)
					{
						lstTariffMaster = new List<tbl_BeldetraChargesMaster>();
						strOutString = "4";
						foreach (DataRow dr in dt.Rows)
						{
							strOutString = "5";
							lstTariff = new tbl_BeldetraChargesMaster();
							lstTariff.cl_Descr = GlobalClass.toString(dr["Descr"]);
							lstTariff.cl_Typ = GlobalClass.toString(dr["Typ"]);
							lstTariff.cl_dvalue = GlobalClass.toString(dr["dvalue"]);
							lstTariff.cl_AValue = GlobalClass.toString(dr["AValue"]);
							lstTariff.cl_slno = GlobalClass.toString(dr["slno"]);
							lstTariffMaster.Add(lstTariff);
						}
						strOutString = "6";
						dt.Dispose();
					}
					else
					{
						lstTariffMaster = new List<tbl_BeldetraChargesMaster>();
						strOutString = "4";
						strOutString = "5";
						lstTariff = new tbl_BeldetraChargesMaster();
						lstTariff.cl_Descr = "";
						lstTariff.cl_Typ = "";
						lstTariff.cl_dvalue = "";
						lstTariff.cl_AValue = "";
						lstTariff.cl_slno = "";
						lstTariffMaster.Add(lstTariff);
						strOutString = "6";
					}
				}
				strOutString = "7";
				ConnectionDAL.closeConnection(ref cnApp);
				return lstTariffMaster;
			}
			catch (Exception ex)
			{
				strOutString = strOutString + ex.Message;
				return lstTariffMaster;
			}
		}
		/// <summary>
		/// Returns the agent bag-charge rows stored under one Doctype, ordered by slno, including
		/// each row's own account code in cl_Accode.
		/// </summary>
		public List<tbl_AgentBagChargesMaster> GetAgentOtherChargesMasterDetails(string strAccCode, string strDatabase, string strEffDtFrom, string strTariffType, out string strOutString)
		{
			strOutString = "";
			List<tbl_AgentBagChargesMaster> lstTariffMaster = null;
			SqlConnection cnApp = null;
			try
			{
				strOutString = "1";
				GlobalClass.AC_DATABASE = strDatabase;
				if (ConnectionDAL.openConnection(ref cnApp))
				{
					strOutString = "2";
					string strSql = "Select  * ";
					strSql = strSql + " from AgentBagChargesMaster where doctype =" + GlobalClass.C(strAccCode, 0);
					strSql = strSql + " Order by slno";
					SqlCommand cmd = new SqlCommand(strSql, cnApp);
					SqlDataAdapter da = new SqlDataAdapter(cmd);
					DataTable dt = new DataTable();
					strOutString = strSql;
					da.Fill(dt);
					strOutString = "3";
					tbl_AgentBagChargesMaster lstTariff;
					if (dt.Rows.Count > 0)
					{
						lstTariffMaster = new List<tbl_AgentBagChargesMaster>();
						strOutString = "4";
						foreach (DataRow dr in dt.Rows)
						{
							strOutString = "5";
							lstTariff = new tbl_AgentBagChargesMaster();
							lstTariff.cl_Accode = GlobalClass.toString(dr["Accode"]);
							lstTariff.cl_Descr = GlobalClass.toString(dr["Descr"]);
							lstTariff.cl_Typ = GlobalClass.toString(dr["Typ"]);
							lstTariff.cl_dvalue = GlobalClass.toString(dr["dvalue"]);
							lstTariff.cl_AValue = GlobalClass.toString(dr["AValue"]);
							lstTariff.cl_slno = GlobalClass.toString(dr["slno"]);
							lstTariffMaster.Add(lstTariff);
						}
						strOutString = "6";
						dt.Dispose();
					}
					else
					{
						lstTariffMaster = new List<tbl_AgentBagChargesMaster>();
						strOutString = "4";
						strOutString = "5";
						lstTariff = new tbl_AgentBagChargesMaster();
						lstTariff.cl_Descr = "";
						lstTariff.cl_Accode = "";
						lstTariff.cl_Typ = "";
						lstTariff.cl_dvalue = "";
						lstTariff.cl_AValue = "";
						lstTariff.cl_slno = "";
						lstTariffMaster.Add(lstTariff);
						strOutString = "6";
					}
				}
				strOutString = "7";
				ConnectionDAL.closeConnection(ref cnApp);
				return lstTariffMaster;
			}
			catch (Exception ex)
			{
				strOutString = strOutString + ex.Message;
				return lstTariffMaster;
			}
		}
		/// <summary>
		/// Returns a customer's zone list ordered by zone and country. Each row carries a country
		/// name looked up per row.
		/// </summary>
		public List<tbl_ZoneMaster> GetTariffZoneDetails(string strAccCode, string strDatabase, string strEffDtFrom, string strTariffType, out string strOutString)
		{
			strOutString = "";
			List<tbl_ZoneMaster> lstTariffMaster = null;
			SqlConnection cnApp = null;
			try
			{
				strOutString = "1";
				GlobalClass.AC_DATABASE = strDatabase;
				if (ConnectionDAL.openConnection(ref cnApp))
				{
					strOutString = "2";
					string strSql = "Select  * ,";
					// The subquery picks one name from locmaster rows with Codetype 'CTRY' whose
					// codeid equals the country code. IsNull yields an empty name when none
					// exists, so rows with unknown countries are still returned.
					strSql = strSql + "Cname=isnull((select top 1 codename from locmaster a where a.Codetype='CTRY' and a.codeid =ZoneMaster.CountryCode),'')";
					strSql = strSql + " from ZoneMaster where CustCode =" + GlobalClass.C(strAccCode, 0);
					strSql = strSql + " Order by  ZoneCode,CountryCode";
					SqlCommand cmd = new SqlCommand(strSql, cnApp);
					SqlDataAdapter da = new SqlDataAdapter(cmd);
					DataTable dt = new DataTable();
					strOutString = strSql;
					da.Fill(dt);
					strOutString = "3";
					tbl_ZoneMaster lstTariff;
					if (dt.Rows.Count > 0)
					{
						lstTariffMaster = new List<tbl_ZoneMaster>();
						strOutString = "4";
						foreach (DataRow dr in dt.Rows)
						{
							strOutString = "5";
							lstTariff = new tbl_ZoneMaster();
							lstTariff.cl_CountryCode = GlobalClass.toString(dr["CountryCode"]);
							lstTariff.cl_ZoneCode = GlobalClass.toString(dr["ZoneCode"]);
							lstTariff.cl_CountryName = GlobalClass.toString(dr["Cname"]);
							lstTariff.cl_ProdCode = GlobalClass.toString(dr["ProdCode"]);
							lstTariffMaster.Add(lstTariff);
						}
						strOutString = "6";
						dt.Dispose();
					}
					else
					{
						lstTariffMaster = new List<tbl_ZoneMaster>();
						strOutString = "4";
						strOutString = "5";
						lstTariff = new tbl_ZoneMaster();
						lstTariff.cl_CountryCode = "";
						lstTariff.cl_ZoneCode = "";
						lstTariff.cl_CountryName = "";
						lstTariff.cl_ProdCode = "";
						lstTariffMaster.Add(lstTariff);
						strOutString = "6";
					}
				}
				strOutString = "7";
				ConnectionDAL.closeConnection(ref cnApp);
				return lstTariffMaster;
			}
			catch (Exception ex)
			{
				strOutString = strOutString + ex.Message;
				return lstTariffMaster;
			}
		}
		/// <summary>
		/// Returns an agent's zone list from AgentZoneMaster with the same country-name lookup and
		/// ordering as GetTariffZoneDetails.
		/// </summary>
		public List<tbl_AgentZoneMaster> GetAgentZoneDetails(string strAccCode, string strDatabase, string strEffDtFrom, string strTariffType, out string strOutString)
		{
			strOutString = "";
			List<tbl_AgentZoneMaster> lstTariffMaster = null;
			SqlConnection cnApp = null;
			try
			{
				strOutString = "1";
				GlobalClass.AC_DATABASE = strDatabase;
				if (ConnectionDAL.openConnection(ref cnApp))
				{
					strOutString = "2";
					string strSql = "Select  * ,";
					// As in GetTariffZoneDetails, a country code with no 'CTRY' entry gives an
					// empty Cname instead of dropping the row.
					strSql = strSql + "Cname=isnull((select top 1 codename from locmaster a where a.Codetype='CTRY' and a.codeid =AgentZoneMaster.CountryCode),'')";
					strSql = strSql + " from AgentZoneMaster  where CustCode =" + GlobalClass.C(strAccCode, 0);
					strSql = strSql + " Order by  ZoneCode,CountryCode";
					SqlCommand cmd = new SqlCommand(strSql, cnApp);
					SqlDataAdapter da = new SqlDataAdapter(cmd);
					DataTable dt = new DataTable();
					strOutString = strSql;
					da.Fill(dt);
					strOutString = "3";
					tbl_AgentZoneMaster lstTariff;
					if (dt.Rows.Count > 0)
					{
						lstTariffMaster = new List<tbl_AgentZoneMaster>();
						strOutString = "4";
						foreach (DataRow dr in dt.Rows)
						{
							strOutString = "5";
							lstTariff = new tbl_AgentZoneMaster();
							lstTariff.cl_CountryCode = GlobalClass.toString(dr["CountryCode"]);
							lstTariff.cl_ZoneCode = GlobalClass.toString(dr["ZoneCode"]);
							lstTariff.cl_CountryName = GlobalClass.toString(dr["Cname"]);
							lstTariff.cl_ProdCode = GlobalClass.toString(dr["ProdCode"]);
							lstTariffMaster.Add(lstTariff);
						}
						strOutString = "6";
						dt.Dispose();
					}
					else
					{
						lstTariffMaster = new List<tbl_AgentZoneMaster>();
						strOutString = "4";
						strOutString = "5";
						lstTariff = new tbl_AgentZoneMaster();
						lstTariff.cl_CountryCode = "";
						lstTariff.cl_ZoneCode = "";
						lstTariff.cl_CountryName = "";
						lstTariff.cl_ProdCode = "";
						lstTariffMaster.Add(lstTariff);
						strOutString = "6";
					}
				}
				strOutString = "7";
				ConnectionDAL.closeConnection(ref cnApp);
				return lstTariffMaster;
			}
			catch (Exception ex)
			{
				strOutString = strOutString + ex.Message;
				return lstTariffMaster;
			}
		}
		/// <summary>
		/// Returns an agent's status mapping ordered by status code, agent status code and
		/// description. With no rows, the caller gets one blank entry.
		/// </summary>
		public List<tbl_AgentSettings> GetAgentStatusDetails(string strAccCode, string strDatabase, string strEffDtFrom, string strTariffType, out string strOutString)
		{
			strOutString = "";
			List<tbl_AgentSettings> lstTariffMaster = null;
			SqlConnection cnApp = null;
			try
			{
				strOutString = "1";
				GlobalClass.AC_DATABASE = strDatabase;
				if (ConnectionDAL.openConnection(ref cnApp))
				{
					strOutString = "2";
					// The agent code is compared as given. SaveAgentStatus stores it upper-cased,
					// so whether a different casing matches depends on the column's collation.
					string strSql = "Select  *   from AgentSettings where AgentCode =" + GlobalClass.C(strAccCode, 0);
					strSql = strSql + " Order by StatusCode,AgStatusCode,AgStatusDesc ";
					SqlCommand cmd = new SqlCommand(strSql, cnApp);
					SqlDataAdapter da = new SqlDataAdapter(cmd);
					DataTable dt = new DataTable();
					strOutString = strSql;
					da.Fill(dt);
					strOutString = "3";
					tbl_AgentSettings lstTariff;
					if (dt.Rows.Count > 0)
					{
						lstTariffMaster = new List<tbl_AgentSettings>();
						strOutString = "4";
						foreach (DataRow dr in dt.Rows)
						{
							strOutString = "5";
							lstTariff = new tbl_AgentSettings();
							lstTariff.cl_StatusCode = GlobalClass.toString(dr["StatusCode"]);
							lstTariff.cl_AgStatusCode = GlobalClass.toString(dr["AgStatusCode"]);
							lstTariff.cl_AgStatusDesc = GlobalClass.toString(dr["AgStatusDesc"]);
							lstTariffMaster.Add(lstTariff);
						}
						strOutString = "6";
						dt.Dispose();
					}
					else
					{
						lstTariffMaster = new List<tbl_AgentSettings>();
						strOutString = "4";
						strOutString = "5";
						lstTariff = new tbl_AgentSettings();
						lstTariff.cl_StatusCode = "";
						lstTariff.cl_AgStatusCode = "";
						lstTariff.cl_AgStatusDesc = "";
						lstTariffMaster.Add(lstTariff);
						strOutString = "6";
					}
				}
				strOutString = "7";
				ConnectionDAL.closeConnection(ref cnApp);
				return lstTariffMaster;
			}
			catch (Exception ex)
			{
				strOutString = strOutString + ex.Message;
				return lstTariffMaster;
			}
		}
	}
}
