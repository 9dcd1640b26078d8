/*
 * Reads and rewrites bill-matching data kept in the MLedger, DUE, PDC, OpBlSub and accmst tables.
 * GetFooterDetails loads the ledger lines of one transaction, the PDC rows tied to bank lines of
 * an RCBK form, and the DUE allocations already stored for that transaction. GetBillDetails and
 * GetSingleBillDetails list an account's DUE rows together with balances that a caller can
 * allocate against. SaveExternalMatch replaces a source line's matches inside one transaction: it
 * inserts one DUE row per positive amount, raises each target's adjusted totals, and writes back
 * any remainder. UnMatch clears the matches and reinserts a single full-amount row. Each public
 * method catches exceptions and returns the exception text in strOutMessage.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace SeldaRix
{
    /// <summary>
    /// Has no fields, so each call depends only on its arguments and the database; the methods
    /// other than GetFooterDetails write GlobalClass.AC_DATABASE and then open their own
    /// connection.
    /// </summary>
    public class BillAdjustment
    {
        /// <summary>
        /// Turns null into an empty string and doubles every single quote, so it's becomes it''s
        /// and can sit between single quotes in the SQL text built below without ending the literal
        /// early.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns the transaction's ledger lines with SLNO above zero, in SLNO order, optionally
        /// limited to one company. When sqlCON is null the method opens a connection and closes it
        /// on both exits; a connection passed in is left open. If no line matches, the method
        /// returns null and both out lists stay null, because the PDC and DUE lookups run only
        /// inside the row branch.
        /// </summary>
        public List<MLedger> GetFooterDetails(SqlConnection sqlCON, string argAC_YRCD, string argGetFormID, string argTRNUMBR, bool argSERL_COMPNY, bool argSERL_DIVISN, string argCOMPANY, string argDivision, out List<CheqDisArray> argCheqDisArray, out List<DueArray> argDueArray, out string strOutMessage)
        {
            strOutMessage = "";
            List<MLedger> ltMLedger = null;
            argCheqDisArray = null;
            argDueArray = null;
            // Records whether this call opened the connection, so that only a connection owned by
            // this call is closed.
            bool isNew = false;
            try
            {
                if (sqlCON == null)
                {
                    isNew = true;
                    ConnectionDAL.openConnection(ref sqlCON);
                }
                // The join to accmst is a left join, so ledger lines whose account code is missing
                // from accmst are still returned.
                String strSQLQuery = "Select MLedger.ACCODE,MLedger.CCODE,LCNO,SubDiv,CcCode,JbCode,INVREF,CHQNO,CHQDT,DESCR,MLedger.CURCODE,";
                strSQLQuery += "MLedger.FCAMT,MLedger.FDAMT,MLedger.DRAMT,MLedger.CRAMT,SLNO,MLedger.GRPCD,FCRTE,ADJAMT,BILLNO,BILLDT,REFNO,REFDT,";
                strSQLQuery += "REFSLNO,MAUTAG,EMPCODE,VEHCODE,MCHCODE,ADD2ASSET,RECONDATE,";
                strSQLQuery += "ac.Name AcName,ac.adjmtd,ac.PostingType ";
                strSQLQuery = strSQLQuery + " FROM MLedger left join accmst ac on MLedger.ACCODE=ac.ACCODE WHERE MLedger.YRCD =" + GlobalClass.C(argAC_YRCD,0);
                strSQLQuery = strSQLQuery + " AND MLedger.TRCD = " + GlobalClass.C(argGetFormID,0) + " AND MLedger.TRNO = " + GlobalClass.C(argTRNUMBR,0);
                // Only the company filter applies to the ledger query; the division flag affects
                // only the PDC and DUE queries further down.
                if (argSERL_COMPNY == true) strSQLQuery = strSQLQuery + " AND CompCode = " + GlobalClass.C(argCOMPANY,0);
                strSQLQuery = strSQLQuery + " AND SLNO > 0  Order By SLNO ";

                
                SqlDataReader objRdr;
                SqlDataAdapter objAdapt = new SqlDataAdapter(strSQLQuery, sqlCON);


                DataSet ds = new DataSet();
                
                // Fill reads every row into memory and releases its reader. Without MARS, a
                // connection allows only one open data reader, so this is what lets the loop below
                // open its own readers on the same connection.
                objAdapt.Fill(ds);

                if (ds.Tables[0].Rows.Count > 0)
                {
                    ltMLedger = new List<MLedger>();

                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {

                        MLedger itMLedger = new MLedger();
                        
                        itMLedger.accode = GlobalClass.toString(dr["Accode"]);

                        // Looks up the account name and posting type once per row. If the code is
                        // not in accmst, the two fields are left unassigned. The reader is closed
                        // before the PDC reader is opened.
                        objRdr = GlobalClass.selectDataReader("select name,adjmtd,PostingType from accmst where accode='" + SqlText(GlobalClass.toString(dr["Accode"])) + "'",sqlCON);
                        if (objRdr.HasRows == true)
                        {
                            objRdr.Read();
                            itMLedger.acName = GlobalClass.toString(objRdr["Name"]);
                            itMLedger.acPostingType = GlobalClass.toString(objRdr["PostingType"]);
                        }
                        objRdr.Close();

                        itMLedger.ccode = GlobalClass.toString(dr["Ccode"]).Trim();
                        itMLedger.subdiv = GlobalClass.toString(dr["SubDiv"]).Trim();
                        itMLedger.cccode = GlobalClass.toString(dr["CcCode"]).Trim();
                        itMLedger.jbcode = GlobalClass.toString(dr["JbCode"]).Trim();

                        itMLedger.EmpCode = GlobalClass.toString(dr["EmpCode"]).Trim();
                        itMLedger.VehCode = GlobalClass.toString(dr["VehCode"]).Trim();
                        itMLedger.MchCode = GlobalClass.toString(dr["MchCode"]).Trim();
                        // Add2Asset becomes the text "true" only when the column trims to exactly
                        // "Y"; any other value, including an empty one, gives "false".
                        itMLedger.Add2Asset = GlobalClass.toString(dr["Add2Asset"]).Trim() == "Y" ? "true" : "false"; ;


                        itMLedger.chqno = GlobalClass.toString(dr["chqno"]);
                        // Cheque and bill dates are copied only when they are not empty, so a null
                        // date leaves the property unassigned rather than setting it to an empty
                        // string.
                        if (GlobalClass.toString(dr["ChqDt"]) != "")
                            itMLedger.chqdt = GlobalClass.toString(dr["ChqDt"]);

                        itMLedger.BILLNO = GlobalClass.toString(dr["BillNo"]);
                        if (GlobalClass.toString(dr["BillDt"]) != "")
                            itMLedger.BILLDT = GlobalClass.toString(dr["BillDt"]);

                        itMLedger.descr = GlobalClass.toString(dr["Descr"]).Trim();

                        itMLedger.curcode = GlobalClass.toString(dr["CurCode"]);
                       
                        itMLedger.fdamt = GlobalClass.toString(dr["fdamt"]);
                        itMLedger.fcamt = GlobalClass.toString(dr["fcamt"]);
                        
                        itMLedger.grpcd = GlobalClass.toString(dr["grpcd"]);
                        itMLedger.fcrte = GlobalClass.toString(dr["fcrte"]);
                        itMLedger.adjamt = GlobalClass.toString(dr["adjamt"]);

                        itMLedger.refno = GlobalClass.toString(dr["RefNo"]);
                        itMLedger.refslno = GlobalClass.toString(dr["refslno"]);

                        itMLedger.mautag = GlobalClass.toString(dr["MAUTAG"]);
                        itMLedger.recondate = GlobalClass.toString(dr["RECONDATE"]);
                        
                        itMLedger.curcode = GlobalClass.toString(dr["CurCode"]);

                        ltMLedger.Add(itMLedger);

                        // PadLeft(3) gives Substring(0, 3) at least three characters, so a short
                        // group code such as "BK" becomes " BK" and fails the test instead of
                        // throwing. Only bank-group lines of an RCBK form fetch PDC rows.
                        if ((GlobalClass.toString(dr["grpcd"]).PadLeft(3).Substring(0, 3) == "BNK") && (argGetFormID == "RCBK"))
                        {
                            // Selects the RCPD rows in PDC whose dTRNO and dSlNo point back at
                            // this transaction and this ledger line.
                            strSQLQuery = "Select trno,trcd,slno,adjamt FROM PDC WHERE TRCD = 'RCPD'";
                            if (argSERL_COMPNY == true) strSQLQuery = strSQLQuery + " AND CompCode = " + GlobalClass.C(argCOMPANY,0);
                            if (argSERL_DIVISN == true) strSQLQuery = strSQLQuery + " AND CCode = " + GlobalClass.C(argDivision,0);

                            strSQLQuery = strSQLQuery + " AND dTRNO = " + GlobalClass.C(argTRNUMBR,0) + " AND dSlNo = " + GlobalClass.C(GlobalClass.toString(dr["SlNo"]),0);
                            objRdr = GlobalClass.selectDataReader(strSQLQuery,sqlCON);
                            if (objRdr.HasRows == true)
                            {
                                // All bank lines share one list, which is created on the first hit
                                // only, so it stays null if no bank line has PDC rows.
                                if (argCheqDisArray == null) argCheqDisArray = new List<CheqDisArray>();

                                while (objRdr.Read())
                                {
                                    CheqDisArray gdCheqDis = new CheqDisArray();
                                    gdCheqDis.trno = GlobalClass.toString(objRdr["trno"]);
                                    gdCheqDis.trcd = GlobalClass.toString(objRdr["trcd"]);
                                    gdCheqDis.slno = GlobalClass.toString(objRdr["slno"]);
                                    // GridSlno starts out equal to slno.
                                    gdCheqDis.GridSlno = GlobalClass.toString(objRdr["slno"]);
                                    gdCheqDis.adjamt = GlobalClass.toString(objRdr["adjamt"]);
                                    argCheqDisArray.Add(gdCheqDis);
                                }
                            }
                            objRdr.Close();
                        }

                    }


                    // Runs once after the loop. It loads the DUE rows stored under this form and
                    // transaction, where yrcd1, trcd1, trno1 and slno1 are the target keys that
                    // SaveExternalMatch writes, and slno is this transaction's own line.
                    strSQLQuery = "Select slno,yrcd1,trcd1,trno1,slno1,adjamt,adjamtf FROM DUE";
                    strSQLQuery = strSQLQuery + " WHERE TRCD = " + GlobalClass.C(argGetFormID,0);
                    if (argSERL_COMPNY == true) strSQLQuery = strSQLQuery + " AND CompCode = " + GlobalClass.C(argCOMPANY,0);
                    if (argSERL_DIVISN == true) strSQLQuery = strSQLQuery + " AND CCode = " + GlobalClass.C(argDivision,0);
                    // Order By 1 sorts by the first selected column, slno.
                    strSQLQuery = strSQLQuery + " AND TRNO = " + GlobalClass.C(argTRNUMBR,0) + " Order By 1";

                    objRdr = GlobalClass.selectDataReader(strSQLQuery,sqlCON);
                    if (objRdr.HasRows == true)
                    {
                        argDueArray = new List<DueArray>();
                        while (objRdr.Read())
                        {
                            DueArray gdDue = new DueArray();
                            gdDue.gdYRCD = GlobalClass.toString(objRdr["yrcd1"]);
                            gdDue.gdTRCD = GlobalClass.toString(objRdr["trcd1"]);
                            gdDue.gdTRNO = GlobalClass.toString(objRdr["trno1"]);
                            gdDue.gdSLNO = GlobalClass.toString(objRdr["slno1"]);
                            gdDue.gdADJAMT = GlobalClass.toString(objRdr["adjamt"]);
                            gdDue.gdADJAMTF = GlobalClass.toString(objRdr["adjamtf"]);
                            // Each loaded allocation is tagged OB. Its leading O makes
                            // SaveExternalMatch run UNMATCH_DUE when the list is sent back.
                            gdDue.gdRECTAG = "OB";
                            gdDue.gdxSLNO = GlobalClass.toString(objRdr["slno"]);
                            // Both gdADJAMT and gdCurADJAMT start from the stored adjamt, but
                            // SaveExternalMatch reads only gdADJAMT.
                            gdDue.gdCurADJAMT = GlobalClass.toString(objRdr["adjamt"]);
                            argDueArray.Add(gdDue);
                        }
                    }
                    objRdr.Close();


                }

                if (isNew) ConnectionDAL.closeConnection(ref sqlCON);
                return ltMLedger;
            }
            catch (Exception ex)
            {
                // On failure, the connection is closed only if this call opened it. The list built
                // so far is returned with the message, and the out lists keep whatever they held
                // when the exception was raised.
                if (isNew) ConnectionDAL.closeConnection(ref sqlCON);
                strOutMessage = ex.Message;
                return ltMLedger;
            }
        }



        /// <summary>
        /// Lists every DUE row of one account that has a positive foreign amount on the side chosen
        /// by the group code, newest transaction date first. Returns null when nothing matches or
        /// when the connection cannot be opened. strGrpcd needs at least three characters; a
        /// shorter value makes Substring throw, and the message is returned through strOutMessage.
        /// </summary>
        public List<BillDetails> GetBillDetails(string strDatabase, string strAcCode, string strGrpcd, out string strOutMessage)
        {
            bool passTag = false;
            strOutMessage = "";
            SqlConnection myConnection = null;
            List<BillDetails> ltBillDetails=null ;
            try
            {
                GlobalClass.AC_DATABASE = strDatabase;
                // If openConnection returns false, no query runs and the method returns null with
                // an empty message.
                if (ConnectionDAL.openConnection(ref myConnection))
                {
                    string sqlComm = "Select yrcd,convert(varchar,trdt) as trdate,trcd,trno,isnull(slno,0) as slno,";
                    sqlComm += "refno,isnull(jbcode,'') jbcode,ccode,compcode,";
                    sqlComm += "dramt+cramt as amt,fdamt+fcamt as amtf,adjamt,adjamtf from due ";
                    // For a group code "SDD01" the filter is fdamt > 0; for any code not starting
                    // with SDD it is fcamt > 0.
                    sqlComm = sqlComm + " where accode='" + SqlText(strAcCode) + "' and " + (strGrpcd.Substring(0, 3) == "SDD" ? "fdamt" : "fcamt") + " >0 order by trdt desc";

                    SqlDataReader dr = GlobalClass.selectDataReader(sqlComm, myConnection);
                    if (dr.HasRows == true)
                    {
                        ltBillDetails = new List<BillDetails>();

                        while (dr.Read())
                        {
                            BillDetails piBillDetails = new BillDetails();

                            piBillDetails.yrcd = GlobalClass.toString(dr["yrcd"]);
                            piBillDetails.trcd = GlobalClass.toString(dr["TRCD"]);
                            piBillDetails.trno = GlobalClass.toString(dr["Trno"]);
                            piBillDetails.trdate = GlobalClass.formatDate(dr["TrDate"], "D");
                            piBillDetails.refno = GlobalClass.toString(dr["RefNo"]);
                            piBillDetails.compcode = GlobalClass.toString(dr["CompCode"]);
                            piBillDetails.ccode = GlobalClass.toString(dr["Ccode"]);
                            piBillDetails.jbcode = GlobalClass.toString(dr["JbCode"]);
                            piBillDetails.amt = GlobalClass.toDouble(dr["amt"]);
                            // balamt is the foreign amount minus the foreign adjusted amount. For
                            // example, amtf 1000 with adjamtf 350 gives 650. amt, by contrast,
                            // holds dramt plus cramt.
                            piBillDetails.balamt = GlobalClass.toDouble(dr["amtf"]) - GlobalClass.toDouble(dr["adjamtf"]);
                            piBillDetails.adjamt = GlobalClass.toDouble(dr["adjamt"]);
                            piBillDetails.yrcd = GlobalClass.toString(dr["yrcd"]);
                            piBillDetails.slno = GlobalClass.toString(dr["slno"]);
                            piBillDetails.amtf = GlobalClass.toDouble(dr["amtf"]);
                            piBillDetails.adjamtf = GlobalClass.toDouble(dr["adjamtf"]);
                            ltBillDetails.Add(piBillDetails);
                        }
                    }
                    dr.Close();
                    ConnectionDAL.closeConnection(ref myConnection);
                }
                return ltBillDetails;
            }
            catch (Exception ex)
            {
                strOutMessage = ex.Message;
                if (myConnection != null) myConnection.Close();                
                return ltBillDetails;
            }
        }


        /// <summary>
        /// Lists an account's DUE rows whose Dramt (SDD groups) or Cramt (other groups) is
        /// positive. For each row it adds the amount already matched to it by the given source line
        /// (strYRCD, strTRCD, strTRNO, strSlNo) and a rate taken from mledger.
        /// </summary>
        public List<BillDetails> GetSingleBillDetails(string strDatabase, string strAcCode, string strYRCD, string strTRCD, string strTRNO, string strSlNo, string strGrpcd, out string strOutMessage)
        {
            bool passTag = false;
            strOutMessage = "";
            SqlConnection myConnection = null;
            List<BillDetails> ltBillDetails = null;
            try
            {
                GlobalClass.AC_DATABASE = strDatabase;
                if (ConnectionDAL.openConnection(ref myConnection))
                {
                    string sqlComm = "Select yrcd,convert(varchar,trdt) as trdate,trcd,trno,isnull(slno,0) slno,refno,jbcode,ccode,dramt+cramt as amt,";
                    sqlComm += " fdamt+fcamt as amtf,adjamt,adjamtf,";
                    // matched is a correlated subquery. It sums adjamtf over the DUE rows whose
                    // own keys equal the source line and whose yrcd1 to slno1 point at the outer
                    // row a, and gives 0 when there are none.
                    sqlComm += " matched = isnull((select sum(adjamtf) from due b where ";
                    sqlComm += " isnull(yrcd,'') ='" + SqlText(strYRCD) + "' and isnull(trcd,'') ='" + SqlText(strTRCD) + "'";
                    sqlComm += " and isnull(trno,'') ='" + SqlText(strTRNO) + "' and isnull(slno,0) ='" + SqlText(strSlNo) + "'";
                    sqlComm += " and yrcd1 = a.yrcd and trcd1 = a.Trcd and trno1 = a.Trno  and slno1 = a.Slno),0), ";
                    // fcrate takes fcrte from one mledger line of the same transaction (TOP 1 with
                    // no ORDER BY). It falls back to 1 when no line exists or when fcrte is null.
                    sqlComm += "fcrate=isnull(( select top 1 fcrte from mledger where yrcd=a.yrcd and trcd=a.trcd and trno=a.trno),1) ";
                    sqlComm = sqlComm + " from due a where accode='" + SqlText(strAcCode) + "'";
                    // Columns 3 and 4 of the select list are trcd and trno, so rows are ordered by
                    // trdt, then trcd, then trno.
                    sqlComm = sqlComm +" and " + (strGrpcd.Substring(0, 3) == "SDD" ? "Dramt" : "Cramt") + " >0 order by trdt,3,4";
                
                    SqlDataReader dr = GlobalClass.selectDataReader(sqlComm, myConnection);
                    if (dr.HasRows == true)
                    {
                        ltBillDetails = new List<BillDetails>();

                        while (dr.Read())
                        {
                            BillDetails piBillDetails = new BillDetails();

                            piBillDetails.yrcd = GlobalClass.toString(dr["yrcd"]);
                            piBillDetails.trcd = GlobalClass.toString(dr["TRCD"]);
                            piBillDetails.trno = GlobalClass.toString(dr["Trno"]);
                            piBillDetails.trdate = GlobalClass.formatDate(dr["TrDate"], "D");
                            piBillDetails.refno = GlobalClass.toString(dr["RefNo"]);
                            piBillDetails.ccode = GlobalClass.toString(dr["ccode"]);
                            piBillDetails.jbcode = GlobalClass.toString(dr["jbcode"]);
                            piBillDetails.amt = GlobalClass.toDouble(dr["amt"]);

                            // Adding matched back shows the balance as it was before this source
                            // line's own allocations, because SaveExternalMatch added those
                            // allocations to adjamtf. For example, amtf 1000 and adjamtf 600, of
                            // which matched is 200, gives 600. The result is rounded to two
                            // decimals.
                            piBillDetails.balamt = Math.Round(
                                            GlobalClass.toDouble(dr["amtf"]) - GlobalClass.toDouble(dr["adjamtf"]) + (GlobalClass.toString(dr["matched"]) == "" ? 0 : GlobalClass.toDouble(dr["matched"])), 2);

                            piBillDetails.adjamt = GlobalClass.toDouble(dr["adjamt"]);
                            piBillDetails.yrcd = GlobalClass.toString(dr["yrcd"]);
                            piBillDetails.slno = GlobalClass.toString(dr["slno"]);
                            piBillDetails.amtf = GlobalClass.toDouble(dr["amtf"]);
                            piBillDetails.adjamtf = GlobalClass.toDouble(dr["adjamtf"]);
                            piBillDetails.matched = GlobalClass.toDouble(dr["matched"]);
                            piBillDetails.fcrate = GlobalClass.toDouble(dr["fcrate"]);
                            ltBillDetails.Add(piBillDetails);
                        }
                    }
                    dr.Close();
                    ConnectionDAL.closeConnection(ref myConnection);
                }
                return ltBillDetails;
            }
            catch (Exception ex)
            {
                strOutMessage = ex.Message;
                if (myConnection != null) myConnection.Close();
                return ltBillDetails;
            }
        }

        /// <summary>
        /// Rewrites the matches of one source line of xAccode against the targets in arDue, all in
        /// one transaction that commits only if every insert and update succeeds. The steps run in
        /// this order: clear old matches, read the source, insert allocations and raise the
        /// targets, set the source's adjamt, then insert the remainder. An empty xTrcd is rejected
        /// before any connection is opened, and a failed openConnection returns false with an empty
        /// message.
        /// </summary>
        public bool SaveExternalMatch(List<DueArray> arDue, string xAccode, string xGrpcd, string xYrcd, string xTrcd, string xTrno, string xSlno, string strDatabase, out string strOutMessage)
        {
            string strSQLQry = "";
            strOutMessage = "";

            SqlConnection myConnection = null;
            SqlTransaction myTrans = null;
            bool passTag;
            double ldAdjAmt = 0, ldCrAmt, ldDaAmt, ldAdjamtf = 0, ldFcDaamt = 0;
            try
            {
                passTag = false;

                ldAdjAmt = 0;
                ldAdjamtf = 0;

                ldCrAmt = 0;
                ldDaAmt = 0;
                ldFcDaamt = 0;

                // vTRCD stays TRAN unless the source is found in OpBlSub. In that case every later
                // query uses the opening-balance table instead.
                string vTRCD = "TRAN";
                if (xTrcd == "")
                {
                    strOutMessage = "Invalid Matching";
                    return passTag;
                }


                GlobalClass.AC_DATABASE = strDatabase;
                if (ConnectionDAL.openConnection(ref myConnection))
                {

                    myTrans = myConnection.BeginTransaction();

                    SQLSERVER myNonQuery = new SQLSERVER();

                    // i counts positions up to the first entry whose gdRECTAG starts with O. If
                    // such an entry exists, UNMATCH_DUE runs and the loop breaks; otherwise i ends
                    // at Count + 1 and the source's DUE rows are deleted directly. With three
                    // untagged entries, i reaches 4 and the delete runs, and an empty list also
                    // deletes. An empty tag makes Substring throw, which rolls everything back.
                    int i = 1;
                    foreach (DueArray grddue in arDue)
                    {
                        if (GlobalClass.toString(grddue.gdRECTAG).Substring(0, 1) == "O")
                        {
                            strSQLQry += "EXECUTE UNMATCH_DUE '" + SqlText(xYrcd) + "','" + SqlText(xTrcd) + "','" + SqlText(xTrno) + "','" + SqlText(xSlno) + "'";
                            myNonQuery.ExecuteNonQuery(strSQLQry, CommandType.Text, null, myConnection, myTrans);

                            break;
                        }
                        i = i + 1;
                    }
                    if (i == arDue.Count + 1)
                    {
                        string sql3 = "Delete from due where  accode='" + SqlText(xAccode) + "' and yrcd='" + SqlText(xYrcd) + "' and trcd='" + SqlText(xTrcd) + "'";

                        sql3 += " and trno='" + SqlText(xTrno) + "' and slno='" + SqlText(xSlno) + "'";
                        myNonQuery.ExecuteNonQuery(sql3, CommandType.Text, null, myConnection, myTrans);
                    }


                    // The lookup runs inside the transaction. A non-null result means the source
                    // number exists in OpBlSub for this year and code.
                    string[] strVals = GlobalClass.SEEK(xTrno, "TrNo", "OpBlSub", "YrCd =" + GlobalClass.C(xYrcd,0) + " and TrCd=" + GlobalClass.C(xTrcd,0), "TrNo", myConnection, myTrans);
                    if (strVals != null)
                    {
                        vTRCD = "OPEN";
                    }

                    if (vTRCD == "OPEN")
                    {
                        strSQLQry = "Select a.curcode,b.trdt,b.refno,b.refdt,b.jbcode,b.ccode,fcrte=b.fcrate,cleardt=refdt,AMT=(b.DRAMT+b.CRAMT),FCAMT=B.AMTF,b.CompCode";
                        strSQLQry += " from accmst a,opblsub b where a.accode=b.accode ";
                        strSQLQry += " and trcd='" + SqlText(xTrcd) + "' and trno='" + SqlText(xTrno) + "' and slno='" + SqlText(xSlno) + "'"; ;
                    }
                    else
                    {
                        // Contains is a substring test on the literal "RCPD;PYPD". RCPD and PYPD
                        // sources are read from pdc and use refdt as the clear date; other codes
                        // are read from mledger and use recondate.
                        strSQLQry = "Select curcode,trdt,refno,refdt,jbcode,ccode,fcrte,cleardt=" + ("RCPD;PYPD".Contains(xTrcd) ? "refdt" : "recondate");
                        strSQLQry += ",AMT=DRAMT+cRAMT,FCAMT=FCAMT+FDAMT,CompCode from ";
                        strSQLQry = strSQLQry + (("RCPD;PYPD".Contains(xTrcd)) ? "pdc" : "mledger") + " where ";
                        strSQLQry += " yrcd='" + SqlText(xYrcd) + "' and trcd='" + SqlText(xTrcd) + "' and trno='" + SqlText(xTrno) + "' and slno='" + SqlText(xSlno) + "'"; ;
                    }

                    DataSet objDataSet = new DataSet();

                    objDataSet = GlobalClass.selectDataSet(strSQLQry);
                    // Without a source row there is nothing to allocate from, so the transaction
                    // is rolled back, which also undoes the unmatch or delete above.
                    if (objDataSet.Tables[0].Rows.Count == 0)
                    {
                        myTrans.Rollback();
                        ConnectionDAL.closeConnection(ref myConnection);
                        strOutMessage = "Details not found for this document";
                        return passTag;
                    }
                    DataRow dr = objDataSet.Tables[0].Rows[0];

                    // These start as the source's full amount and full foreign amount; the
                    // allocations are subtracted from them later to find the remainder.
                    ldAdjAmt = GlobalClass.toDouble(dr["Amt"]);
                    ldAdjamtf = GlobalClass.toDouble(dr["fcamt"]);
                    passTag = true;

                    // Entries with gdADJAMT of zero or less are skipped, so an amount cleared to
                    // zero drops that match. Each entry that is kept becomes a DUE row keyed by
                    // the source line, with zero debit and credit, the amount in adjamt, and the
                    // target's keys in yrcd1 to slno1.
                    foreach (DueArray gdDue in arDue)
                    {
                        if (GlobalClass.toDouble(gdDue.gdADJAMT) > 0)
                        {
                            tbl_Due objDue = new tbl_Due();
                            objDue.cl_accode = xAccode;
                            objDue.cl_jbcode = GlobalClass.toString(dr["jbcode"]);
                            objDue.cl_ccode = GlobalClass.toString(dr["ccode"]);
                            objDue.cl_yrcd = xYrcd;
                            objDue.cl_trcd = xTrcd;
                            objDue.cl_trno = xTrno;
                            objDue.cl_slno = xSlno.ToString();
                            objDue.cl_trdt = GlobalClass.toString(dr["trdt"]);
                            objDue.cl_curcode = GlobalClass.toString(dr["curcode"]);

                            strVals = null;
                           // Reference number, reference date and trdt1 come from the target's own
                           // DUE row when SEEK finds it. Otherwise the source's refno and refdt
                           // are used and trdt1 is left null.
                           strVals = GlobalClass.SEEK(gdDue.gdTRCD, "trcd", "due", "yrcd='" + SqlText(GlobalClass.toString(gdDue.gdYRCD)) + "' and trno='" + SqlText(GlobalClass.toString(gdDue.gdTRNO)) + "' and slno='" + SqlText(GlobalClass.toString(gdDue.gdSLNO)) + "'", "refno,refdt,trdt", myConnection, myTrans);
                            if (strVals != null)
                            {
                                objDue.cl_refno = strVals[0];
                                objDue.cl_refdt = strVals[1];
                                objDue.cl_trdt1 = strVals[2];
                            }
                            else
                            {
                                objDue.cl_refno = GlobalClass.toString(dr["refno"]);
                                objDue.cl_refdt = GlobalClass.toString(dr["refdt"]);
                                objDue.cl_trdt1 = null;
                            }
                            objDue.cl_dramt = "0";
                            objDue.cl_cramt = "0";
                            objDue.cl_fdamt = "0";
                            objDue.cl_fcamt = "0";
                            objDue.cl_adjamt = GlobalClass.toString(gdDue.gdADJAMT);
                            // The foreign adjusted amount gets the same gdADJAMT value as the
                            // local one, and both running totals grow by that same value.
                            objDue.cl_adjamtf = GlobalClass.toString(gdDue.gdADJAMT);
                            objDue.cl_yrcd1 = gdDue.gdYRCD;
                            objDue.cl_trcd1 = gdDue.gdTRCD;
                            objDue.cl_trno1 = gdDue.gdTRNO;
                            objDue.cl_slno1 = gdDue.gdSLNO;
                            objDue.cl_cleardt = GlobalClass.toString(dr["cleardt"]);
                            objDue.cl_compcode = GlobalClass.toString(dr["compcode"]);

                            if (DMCreation.insert(objDue, myConnection,myTrans) <= 0)
                            {
                                passTag = false;
                                myTrans.Rollback();
                                ConnectionDAL.closeConnection(ref myConnection);
                                return passTag;
                            }


                            ldDaAmt += GlobalClass.toDouble(gdDue.gdADJAMT);
                            ldFcDaamt += GlobalClass.toDouble(gdDue.gdADJAMT);

                            // Raises the target's adjamt and adjamtf by the allocated amount. If
                            // no row is affected, the whole save is rolled back.
                            strSQLQry = "update due set adjamt=adjamt+" + GlobalClass.toDouble(gdDue.gdADJAMT).ToString() + ",";
                            strSQLQry = strSQLQry + "adjamtf=adjamtf+" + GlobalClass.toDouble(gdDue.gdADJAMT).ToString();
                            strSQLQry = strSQLQry + " where yrcd='" + SqlText(GlobalClass.toString(gdDue.gdYRCD)) + "'";
                            strSQLQry = strSQLQry + " and trcd='" + SqlText(GlobalClass.toString(gdDue.gdTRCD)) + "'";
                            strSQLQry = strSQLQry + " and trno='" + SqlText(GlobalClass.toString(gdDue.gdTRNO)) + "'";
                            strSQLQry = strSQLQry + " and isnull(slno,0)='" + SqlText(GlobalClass.toString(gdDue.gdSLNO)) + "'";
                            GlobalClass.NoteError(strSQLQry);
                            if (myNonQuery.ExecuteNonQuery(strSQLQry, CommandType.Text, null, myConnection, myTrans) <= 0)
                            {
                                passTag = false;
                                myTrans.Rollback();
                                ConnectionDAL.closeConnection(ref myConnection);
                                return passTag;
                            }
                        }

                    }


                    // For a TRAN source, adjamt on its pdc or mledger line is set (not added to)
                    // to the total allocated. Opening-balance sources skip this step. An update
                    // that affects no row rolls back.
                    if (vTRCD != "OPEN")
                    {

                        strSQLQry = "update " + (("RCPD;PYPD".Contains(xTrcd)) ? "pdc" : "mledger") + " set adjamt=" + ldDaAmt + " where ";
                        strSQLQry += " yrcd='" + SqlText(xYrcd) + "' and trcd='" + SqlText(xTrcd) + "' and trno='" + SqlText(xTrno) + "' and slno='" + SqlText(xSlno) + "'";

                        if (myNonQuery.ExecuteNonQuery(strSQLQry, CommandType.Text, null, myConnection, myTrans) <= 0)
                        {
                            passTag = false;
                            myTrans.Rollback();
                            ConnectionDAL.closeConnection(ref myConnection);
                            return passTag;
                        }
                    }

                    // Subtracts the allocations from the source amounts. For example, an amount of
                    // 1000 with allocations of 300 and 200 leaves ldAdjAmt at 500, and ldCrAmt is
                    // worked out the same way from the foreign amount.
                    ldCrAmt = ldAdjamtf - ldFcDaamt;
                    ldAdjAmt = ldAdjAmt - ldDaAmt;




                    // Only the local remainder decides whether a row is written, and a negative
                    // remainder from over-allocation is written too. SDD groups put the remainder
                    // in cramt and fcamt; other groups put it in dramt and fdamt. The row has no
                    // target keys.
                    if (ldAdjAmt != 0)
                    {
                        tbl_Due objDue = new tbl_Due();
                        objDue.cl_accode = xAccode;
                        objDue.cl_ccode = GlobalClass.toString(dr["ccode"]);
                        objDue.cl_jbcode = GlobalClass.toString(dr["jbcode"]);
                        objDue.cl_yrcd = xYrcd;
                        objDue.cl_trcd = xTrcd;
                        objDue.cl_trno = xTrno;
                        objDue.cl_slno = xSlno.ToString();
                        objDue.cl_trdt = GlobalClass.toString(dr["trdt"]);
                        objDue.cl_curcode = GlobalClass.toString(dr["curcode"]);
                        objDue.cl_refno = GlobalClass.toString(dr["refno"]);
                        objDue.cl_refdt = GlobalClass.toString(dr["refdt"]);
                        objDue.cl_dramt = (xGrpcd.Substring(0, 3) == "SDD" ? 0 : ldAdjAmt).ToString();
                        objDue.cl_cramt = (xGrpcd.Substring(0, 3) == "SDD" ? ldAdjAmt : 0).ToString();
                        objDue.cl_fdamt = (xGrpcd.Substring(0, 3) == "SDD" ? 0 : ldCrAmt).ToString();
                        objDue.cl_fcamt = (xGrpcd.Substring(0, 3) == "SDD" ? ldCrAmt : 0).ToString();
                        objDue.cl_cleardt = GlobalClass.toString(dr["cleardt"]);

                        if (DMCreation.insert(objDue, myConnection,myTrans) <= 0)
                        {
                            passTag = false;
                            myTrans.Rollback();
                            ConnectionDAL.closeConnection(ref myConnection);
                            return passTag;
                        }
                        objDue = null;

                    }

                    // Every failed step returns earlier, so reaching this point with the source
                    // row found commits.
                    if (passTag == true)
                    {
                        myTrans.Commit();
                    }
                    else myTrans.Rollback();
                }
                ConnectionDAL.closeConnection(ref myConnection);
                return passTag;
            }
            catch (Exception ex)
            {
                // Rolls back the open transaction and closes the connection before returning false
                // with the message.
                if (myConnection != null)
                {
                    if (myTrans != null) myTrans.Rollback();
                    ConnectionDAL.closeConnection(ref myConnection);
                }
                strOutMessage = ex.Message;
                return false;
            }

        }

        /// <summary>
        /// Removes the matches of one source line and reinserts a single DUE row holding the
        /// source's full amount, in one transaction. It fails early with a message when xTrcd is
        /// empty or when xAccode is not in accmst.
        /// </summary>
        public bool UnMatch(List<DueArray> arDue, string xAccode, string xGrpcd, string xYrcd, string xTrcd, string xTrno, string xSlno, string strDatabase, out string strOutMessage)
        {
            string strSQLQry = "";
            strOutMessage = "";

            SqlConnection myConnection = null;
            SqlTransaction myTrans = null;
            bool passTag = false;
            try
            {
                if (xTrcd == "") 
                {
                    strOutMessage = "Invalid Matching";
                    return passTag;
                }
                GlobalClass.AC_DATABASE = strDatabase;
                if (ConnectionDAL.openConnection(ref myConnection))
                {

                    string vTRCD = "TRAN";
                    // The account and OpBlSub checks run before BeginTransaction, so myTrans is
                    // still null when it is passed here.
                    string[] strVals = GlobalClass.SEEK(xAccode, "accode", "accmst", "", "accode", myConnection, myTrans);

                    if (strVals == null)
                    {
                        ConnectionDAL.closeConnection(ref myConnection);
                        strOutMessage = "Invalid A/C Code";
                        return passTag;
                    }

                    
                    strVals = null;

                    strVals = GlobalClass.SEEK(xTrno, "TrNo", "OpBlSub", "YrCd =" + GlobalClass.C(xYrcd,0) + " and TrCd=" + GlobalClass.C(xTrcd,0), "", myConnection, myTrans);
                    if (strVals != null)
                    {
                        vTRCD = "OPEN";
                    }



                    myTrans = myConnection.BeginTransaction();

                    SQLSERVER myNonQuery = new SQLSERVER();

                    // Runs UNMATCH_DUE for the source line before the full-amount row is rebuilt.
                    strSQLQry += "EXECUTE UNMATCH_DUE '" + SqlText(xYrcd) + "','" + SqlText(xTrcd) + "','" + SqlText(xTrno) + "','" + SqlText(xSlno) + "'";
                    myNonQuery.ExecuteNonQuery(strSQLQry, CommandType.Text, null, myConnection, myTrans);


                    if (vTRCD == "OPEN")
                    {
                        // This query selects no CompCode, and the row built below sets no company
                        // code.
                        strSQLQry = "Select a.curcode,b.trdt,b.refno,b.refdt,b.jbcode,b.ccode,fcrte=b.fcrate,cleardt=b.refdt,AMT=(b.DRAMT+b.CRAMT),b.amtf as FCAMT";
                        strSQLQry += " from accmst a,opblsub b where a.accode=b.accode ";
                        strSQLQry += " and trcd='" + SqlText(xTrcd) + "' and b.trno='" + SqlText(xTrno) + "' and b.slno='" + SqlText(xSlno) + "'";
                    }
                    else
                    {
                        strSQLQry = "Select curcode,trdt,refno,refdt,jbcode,ccode,fcrte,cleardt =" + ("RCPD;PYPD".Contains(xTrcd) ? "refdt" : "recondate") + ",AMT=DRAMT+cRAMT,FCAMT=FCAMT+FDAMT from ";
                        strSQLQry = strSQLQry + (("RCPD;PYPD".Contains(xTrcd)) ? "pdc" : "mledger") + " where ";
                        strSQLQry += " yrcd ='" + SqlText(xYrcd) + "' and trcd ='" + SqlText(xTrcd) + "' and trno ='" + SqlText(xTrno) + "' and slno ='" + SqlText(xSlno) + "'";
                    }

                    
                    DataSet objDataSet = new DataSet();

                    objDataSet = GlobalClass.selectDataSet(strSQLQry);
                    // If the source row is missing, passTag stays false and the rollback also
                    // undoes the UNMATCH_DUE call.
                    if (objDataSet.Tables[0].Rows.Count > 0)
                    {
                        DataRow dr = objDataSet.Tables[0].Rows[0];

                        double ldAdjAmt = GlobalClass.toDouble(dr["Amt"]);
                        double ldAdjamtf = GlobalClass.toDouble(dr["fcamt"]);


                        tbl_Due objDue = new tbl_Due();
                        objDue.cl_accode = xAccode;
                        objDue.cl_jbcode = GlobalClass.toString(dr["jbcode"]);
                        objDue.cl_ccode = GlobalClass.toString(dr["ccode"]);
                        objDue.cl_yrcd = xYrcd;
                        objDue.cl_trcd = xTrcd;
                        objDue.cl_trno = xTrno;
                        objDue.cl_slno = GlobalClass.toString(xSlno);
                        objDue.cl_trdt = GlobalClass.toString(dr["trdt"]);
                        objDue.cl_curcode = GlobalClass.toString(dr["curcode"]);
                        objDue.cl_refno = GlobalClass.toString(dr["refno"]);
                        objDue.cl_refdt = GlobalClass.toString(dr["refdt"]);
                        objDue.cl_cleardt = GlobalClass.toString(dr["cleardt"]);
                        // SDD groups get the full amount in cramt and fcamt, the same layout as
                        // the remainder row in SaveExternalMatch; for example, an SDD source of
                        // 1000 becomes cramt 1000 and dramt 0.
                        objDue.cl_dramt = GlobalClass.toString(xGrpcd.Substring(0, 3) == "SDD" ? 0 : ldAdjAmt);
                        objDue.cl_cramt = GlobalClass.toString(xGrpcd.Substring(0, 3) == "SDD" ? ldAdjAmt : 0);
                        objDue.cl_fdamt = GlobalClass.toString(xGrpcd.Substring(0, 3) == "SDD" ? 0 : ldAdjamtf);
                        objDue.cl_fcamt = GlobalClass.toString(xGrpcd.Substring(0, 3) == "SDD" ? ldAdjamtf : 0);

                        // Commit depends only on this insert returning a positive count.
                        if (DMCreation.insert(objDue, myConnection,myTrans) <= 0)
                        {
                            passTag = false;

                        }
                        else
                            passTag = true;

                        objDue = null;
                    }


                    if (passTag == true)
                    {
                        myTrans.Commit();
                    }
                    else myTrans.Rollback();
                }
                ConnectionDAL.closeConnection(ref myConnection);
                return passTag;
            }
            catch (Exception ex)
            {
                // Rolls back any transaction that was begun, closes the connection, and returns
                // false with the message.
                if(myConnection!=null)
                {
                    if (myTrans != null) myTrans.Rollback();
                    ConnectionDAL.closeConnection(ref myConnection);
                }
                strOutMessage = ex.Message;
                return false;
            }
        }


    }
}
