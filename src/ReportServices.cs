/*
 * Builds printable documents from report files and hands each back as a Base64 string of its
 * exported bytes, with failures reported through an out error string instead of thrown exceptions.
 * Every print method follows the same path: load a report file from the report folder, point all
 * its tables at the configured database through setReportDocConn, narrow the rows with a selection
 * formula or stored parameters, fill the header formula fields, export, and encode. The air
 * waybill methods first use one open SqlConnection to write print-request rows keyed by the user's
 * login, and sometimes barcode images, which the report then reads. The finally blocks close and
 * dispose each report through CloseReport.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using System.Data.SqlClient;
using System.Data;


namespace SeldaRix
{
    public class ReportServices
    {
        /// <summary>
        /// Set once per instance from GlobalClass.ReportFolder when the object is constructed, so a
        /// later change to that setting is not seen by an existing instance. Report file names are
        /// appended to it by plain concatenation, so the folder value must end with a separator for
        /// those paths to land inside the folder.
        /// </summary>
        string strRptPath = GlobalClass.ReportFolder;

        /// <summary>
        /// Appends the message and a timestamp in dd/MMM/yyyy HH:mm form to NoteError.txt in the
        /// report folder, creating the file if it does not exist. Each entry ends with "\n"
        /// followed by Environment.NewLine, which leaves a blank line between entries.
        /// </summary>
        private void NoteError(String strMessage)
        {
            strMessage =strMessage+" : " + DateTime.Now.ToString("dd/MMM/yyyy  HH:mm")+"\n";
            File.AppendAllText(strRptPath + "\\NoteError.txt", strMessage + Environment.NewLine);
        }

        /// <summary>
        /// Makes a value safe to put inside a single-quoted literal in a report selection formula
        /// by doubling each quote, so O'Neil becomes O''Neil. A null value becomes an empty string
        /// rather than throwing.
        /// </summary>
        private string EscapeFormula(string strValue)
        {
            return (strValue ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Called from finally blocks. The null check covers a failure that happens before the
        /// report object is assigned, so that cleanup does not throw over the original error.
        /// </summary>
        private void CloseReport(ReportDocument oReport)
        {
            if (oReport != null)
            {
                oReport.Close();
                oReport.Dispose();
            }
        }
        
        /// <summary>
        /// Prints manifested air waybills for one manifest type, optionally narrowed to one
        /// manifest reference. Returns the Base64 PDF, or an empty string with strError holding the
        /// exception message.
        /// </summary>
        public string getManifestScanPrint(GlobalReportData objGlRptData, string argMType, string argMREF, out string strError)
        {
            ReportDocument oReport = null;
            string strManPrint;
            System.IO.Stream oStream = null;
            strError = "";

            strManPrint = "";

            try
            {
                oReport = new ReportDocument();

                oReport.Load(strRptPath  +"ManifestedReport.rpt");
                // The document is reassigned from the return value, but setReportDocConn returns
                // the same instance it was given after it changes the logon of every table.
                oReport = setReportDocConn(oReport);

                // The type filter is always applied. An empty or null reference adds no second
                // clause, so every manifest of that type is selected.
                string strWhere = "{ManifestedAWB.MType}='" + EscapeFormula(argMType) + "'";
                if (GlobalClass.toString(argMREF) != "")
                    strWhere = strWhere + " and {ManifestedAWB.MREF}='" + EscapeFormula(argMREF) + "'";
                // The selection formula is applied inside the report engine when it exports, so it
                // must be set before ExportToStream.
                oReport.DataDefinition.RecordSelectionFormula = strWhere;

                // Each header value is wrapped in single quotes so the formula field evaluates to
                // a string literal. The names COMPANY, TITLE, LOGIN and ADDRESS must exist in the
                // report file, or the indexer throws and the method returns an empty string.
                oReport.DataDefinition.FormulaFields["COMPANY"].Text = "'" + GlobalClass.toString(objGlRptData.Company) + "'";
                oReport.DataDefinition.FormulaFields["TITLE"].Text = "'" + GlobalClass.toString(objGlRptData.Title) + "'";
                oReport.DataDefinition.FormulaFields["LOGIN"].Text = "'"+GlobalClass.toString(objGlRptData.Login)+"'";
                oReport.DataDefinition.FormulaFields["ADDRESS"].Text = "'" + GlobalClass.toString(objGlRptData.Address1) + "'";




                // The export renders the whole document at this point, so database and formula
                // errors usually surface here and reach the catch block.
                oStream = oReport.ExportToStream(ExportFormatType.PortableDocFormat);

                using (var memoryStream = new MemoryStream())
                {
                    // The export stream is copied into memory and then turned into Base64 text.
                    // For example, a 3000-byte PDF becomes 4000 characters, because each 3 bytes
                    // map to 4 characters.
                    oStream.CopyTo(memoryStream);
                    Byte[] byteArray = memoryStream.ToArray();
                    strManPrint = System.Convert.ToBase64String(byteArray) ;
                    byteArray = null;
                }
                // The export stream is closed only on the success path. The report itself is
                // released in finally whether or not this line is reached.
                oStream.Close();
                return strManPrint;

            }


            catch (Exception ex)
            {
                // Only the message is kept, and the return value is still the empty initial
                // string. Callers must check strError to tell a failure from an empty report.
                strError =ex.Message;
                return strManPrint;
            }
            finally
            {
                CloseReport(oReport);
            }
        }

        /// <summary>
        /// Prints delivery sheets filtered by any mix of sheet number, route, courier and sheet
        /// date. BagNo is accepted but never used in the formula. Leaving every filter empty
        /// selects all delivery-allocated rows.
        /// </summary>
        public string getDelvAllocPrint(GlobalReportData objGlRptData, string DSNo, string BagNo, string Route, string Courier, string DelDate, out string strError)
        {
            ReportDocument oReport = null;
            string strDelvAllocPrint;
            System.IO.Stream oStream = null;
            strError = "";

            strDelvAllocPrint = "";

            try
            {
                oReport = new ReportDocument();

                oReport.Load(strRptPath  +"DeliverySheetPrinting.rpt");
                oReport = setReportDocConn(oReport);

                // The "1=1 " seed is always true, so each optional filter can start with " and"
                // whether or not an earlier one was added. With only Route set to R1, the formula
                // becomes 1=1 and {DeliveryAllocatedAWB.Route}='R1'.
                string strWhere = "1=1 ";
                if (GlobalClass.toString(DSNo) != "")
                    strWhere = strWhere + " and {DeliveryAllocatedAWB.DSheetNumb}='" + EscapeFormula(DSNo) + "'";
                if (GlobalClass.toString(Route) != "")
                    strWhere = strWhere + " and {DeliveryAllocatedAWB.Route}='" + EscapeFormula(Route) + "'";
                if (GlobalClass.toString(Courier) != "")
                    strWhere = strWhere + " and {DeliveryAllocatedAWB.Courier}='" + EscapeFormula(Courier) + "'";
                // The date is inserted without surrounding quotes, so GlobalClass.formatDate with
                // "R" must already return a value the report formula language accepts as a date.
                if (GlobalClass.toString(DelDate) != "")
                    strWhere = strWhere + " and {DeliveryAllocatedAWB.DSheetDate}=" + GlobalClass.formatDate(DelDate, "R") ;

                oReport.DataDefinition.FormulaFields["COMPANY"].Text = "'" + GlobalClass.toString(objGlRptData.Company) + "'";
                oReport.DataDefinition.FormulaFields["TITLE"].Text = "'" + GlobalClass.toString(objGlRptData.Title) + "'";
                oReport.DataDefinition.FormulaFields["LOGIN"].Text = "'" + GlobalClass.toString(objGlRptData.Login) + "'";
                oReport.DataDefinition.FormulaFields["ADDRESS"].Text = "'" + GlobalClass.toString(objGlRptData.Address1) + "'";


                // Here the formula is set after the header fields rather than before them. The
                // order does not matter as long as both come before the export.
                oReport.DataDefinition.RecordSelectionFormula = strWhere;
                oStream = oReport.ExportToStream(ExportFormatType.PortableDocFormat);

                using (var memoryStream = new MemoryStream())
                {
                    oStream.CopyTo(memoryStream);
                    Byte[] byteArray = memoryStream.ToArray();
                    strDelvAllocPrint = System.Convert.ToBase64String(byteArray) ;
                    byteArray = null;
                }
                oStream.Close();
                return strDelvAllocPrint;

            }


            catch (Exception ex)
            {
                strError =ex.Message;
                return strDelvAllocPrint;
            }
            finally
            {
                CloseReport(oReport);
            }
        }

        /// <summary>
        /// Prints pickup sheets filtered by sheet number, route, courier, service type and an
        /// optional date range. The courier code type is always restricted, whatever the caller
        /// passes.
        /// </summary>
        public string getPickAllocPrint(GlobalReportData objGlRptData,string PSNo, string Route, string Courier, string Service, string PickDate1, string PickDate2, out string strError)
        {
            ReportDocument oReport = null;
            string strDelvAllocPrint;
            System.IO.Stream oStream = null;
            strError = "";

            strDelvAllocPrint = "";

            try
            {
                oReport = new ReportDocument();

                oReport.Load(strRptPath  +"PickupSheetPrinting.rpt");
                oReport = setReportDocConn(oReport);

                string strWhere = "1=1 " ;
                // This fixed clause is always applied, so only rows whose joined Courier record
                // has CodeType COUR can appear.
                strWhere +=" and {Courier.CodeType} ='COUR'";
                // Unlike the delivery sheet, each check trims first, so a value of only spaces is
                // treated as absent. A value that does pass is inserted untrimmed.
                if (GlobalClass.toString(PSNo).Trim() != "")
                    strWhere = strWhere + " and {PickUpAllocation.PSheetNumb}='" + EscapeFormula(PSNo) + "'";
                if (GlobalClass.toString(Route).Trim() != "")
                    strWhere = strWhere + " and {PickUpAllocation.Route}='" + EscapeFormula(Route) + "'";
                if (GlobalClass.toString(Courier).Trim() != "")
                    strWhere = strWhere + " and {PickUpAllocation.Courier}='" + EscapeFormula(Courier) + "'";
                if (GlobalClass.toString(Service).Trim() != "")
                    strWhere = strWhere + " and {EnqBookingRequest.ServiceType}='" + EscapeFormula(Service) + "'";
                // Both ends of the range are inclusive and each is optional. Giving only PickDate1
                // selects every sheet on or after that date.
                if (GlobalClass.toString(PickDate1).Trim() != "")
                    strWhere = strWhere + " and {PickUpAllocation.PSheetDate}>=" + GlobalClass.formatDate(PickDate1, "R");
                if (GlobalClass.toString(PickDate2).Trim() != "")
                    strWhere = strWhere + " and {PickUpAllocation.PSheetDate}<=" + GlobalClass.formatDate(PickDate2, "R");

                oReport.DataDefinition.RecordSelectionFormula = strWhere;

                oReport.DataDefinition.FormulaFields["COMPANY"].Text = "'" + GlobalClass.toString(objGlRptData.Company) + "'";
                oReport.DataDefinition.FormulaFields["TITLE"].Text = "'" + GlobalClass.toString(objGlRptData.Title) + "'";
                oReport.DataDefinition.FormulaFields["LOGIN"].Text = "'" + GlobalClass.toString(objGlRptData.Login) + "'";
                oReport.DataDefinition.FormulaFields["ADDRESS"].Text = "'" + GlobalClass.toString(objGlRptData.Address1) + "'";


                oStream = oReport.ExportToStream(ExportFormatType.PortableDocFormat);

                using (var memoryStream = new MemoryStream())
                {
                    oStream.CopyTo(memoryStream);
                    Byte[] byteArray = memoryStream.ToArray();
                    strDelvAllocPrint = System.Convert.ToBase64String(byteArray) ;
                    byteArray = null;
                }
                oStream.Close();
                return strDelvAllocPrint;

            }


            catch (Exception ex)
            {
                strError =ex.Message;
                return strDelvAllocPrint;
            }
            finally
            {
                CloseReport(oReport);
            }
        }

        /// <summary>
        /// Prints a delivery statement for one account over a date range. The values go in as
        /// stored parameters rather than a selection formula, so the report's own query does the
        /// filtering.
        /// </summary>
        public string getDeliveryStatementPrint(GlobalReportData objGlRptData,string AccCode, string FromDate, string ToDate, out string strError)
        {
            ReportDocument oReport = null;
            string strManPrint;
            System.IO.Stream oStream = null;
            strError = "";

            strManPrint = "";

            try
            {
                oReport = new ReportDocument();

                oReport.Load(strRptPath  +"DeliveryStatement.rpt");
                oReport = setReportDocConn(oReport);

                // Both dates are parsed with the current culture and passed as yyyy-MM-dd text. An
                // empty or unparseable date throws a FormatException, which leaves the result
                // empty and puts the message in strError.
                oReport.SetParameterValue("@FrDate", Convert.ToDateTime(FromDate).ToString("yyyy-MM-dd"));
                oReport.SetParameterValue("@ToDate", Convert.ToDateTime(ToDate).ToString("yyyy-MM-dd"));
                // The account code is passed as given. An empty code is not filtered out here,
                // unlike the optional filters in the sheet prints.
                oReport.SetParameterValue("@AcCode", AccCode);
                oReport.DataDefinition.FormulaFields["COMPANY"].Text = "'" + GlobalClass.toString(objGlRptData.Company) + "'";
                oReport.DataDefinition.FormulaFields["TITLE"].Text = "'" + GlobalClass.toString(objGlRptData.Title) + "'";
                oReport.DataDefinition.FormulaFields["LOGIN"].Text = "'" + GlobalClass.toString(objGlRptData.Login) + "'";
                oReport.DataDefinition.FormulaFields["ADDRESS"].Text = "'" + GlobalClass.toString(objGlRptData.Address1) + "'";

                oStream = oReport.ExportToStream(ExportFormatType.PortableDocFormat);

                using (var memoryStream = new MemoryStream())
                {
                    oStream.CopyTo(memoryStream);
                    Byte[] byteArray = memoryStream.ToArray();
                    strManPrint = System.Convert.ToBase64String(byteArray) ;
                    byteArray = null;
                }
                oStream.Close();
                return strManPrint;

            }


            catch (Exception ex)
            {
                strError =ex.Message;
                return strManPrint;
            }
            finally
            {
                CloseReport(oReport);
            }
        }
        /// <summary>
        /// Builds the COD register the same way as the delivery statement: the same three
        /// parameters and header fields, but a different report file.
        /// </summary>
        public string getCODRegisterPrint(GlobalReportData objGlRptData, string AccCode, string FromDate, string ToDate, out string strError)
        {
            ReportDocument oReport = null;
            string strManPrint;
            System.IO.Stream oStream = null;
            strError = "";

            strManPrint = "";

            try
            {
                oReport = new ReportDocument();

                oReport.Load(strRptPath  +"CODRegister.rpt");
                oReport = setReportDocConn(oReport);

                // Dates are normalised to yyyy-MM-dd text no matter what format the caller used,
                // as long as Convert.ToDateTime can parse it in the current culture.
                oReport.SetParameterValue("@FrDate", Convert.ToDateTime(FromDate).ToString("yyyy-MM-dd"));
                oReport.SetParameterValue("@ToDate", Convert.ToDateTime(ToDate).ToString("yyyy-MM-dd"));
                oReport.SetParameterValue("@AcCode", AccCode);
                oReport.DataDefinition.FormulaFields["COMPANY"].Text = "'" + GlobalClass.toString(objGlRptData.Company) + "'";
                oReport.DataDefinition.FormulaFields["TITLE"].Text = "'" + GlobalClass.toString(objGlRptData.Title) + "'";
                oReport.DataDefinition.FormulaFields["LOGIN"].Text = "'" + GlobalClass.toString(objGlRptData.Login) + "'";
                oReport.DataDefinition.FormulaFields["ADDRESS"].Text = "'" + GlobalClass.toString(objGlRptData.Address1) + "'";

                oStream = oReport.ExportToStream(ExportFormatType.PortableDocFormat);

                using (var memoryStream = new MemoryStream())
                {
                    oStream.CopyTo(memoryStream);
                    Byte[] byteArray = memoryStream.ToArray();
                    strManPrint = System.Convert.ToBase64String(byteArray) ;
                    byteArray = null;
                }
                oStream.Close();
                return strManPrint;

            }


            catch (Exception ex)
            {
                strError =ex.Message;
                return strManPrint;
            }
            finally
            {
                CloseReport(oReport);
            }
        }

        public string getInvoicePrint(GlobalReportData objGlRptData, string strInvoiceNo, string strReportType, out string strError)
        {
            ReportDocument oReport = null;
            ReportDocument oReport1 = null;
            string strInvoicePrint;
            System.IO.Stream oStream = null;
            strError = "";

            strInvoicePrint = "";

            try
            {
                oReport = new ReportDocument();

                oReport.Load(strRptPath  +"SalesInvoiceDt.rpt");

                
                oReport = setReportDocConn(oReport);
                // @BillNumbr is set to an empty string while @InvoiceNo carries the actual value.
                oReport.SetParameterValue("@BillNumbr", "");
                oReport.SetParameterValue("@InvoiceNo", strInvoiceNo);

                oReport1 = new ReportDocument();
                oReport1.Load(strRptPath  +"SaleInvoiceAddnls.rpt");
                oReport1 = setReportDocConn(oReport1);

                // The three-argument overload targets the parameter inside the named subreport of
                // the main document. The separately loaded oReport1 is not the document being
                // exported.
                oReport.SetParameterValue("@InvType", "CRDTINV", "SaleInvoiceAddnls.rpt");
                oReport.SetParameterValue("@InvoiceNo", strInvoiceNo, "SaleInvoiceAddnls.rpt");

                oReport.DataDefinition.FormulaFields["COMPANY"].Text = "'" + GlobalClass.toString(objGlRptData.Company) + "'";
                oReport.DataDefinition.FormulaFields["TITLE"].Text = "'" + GlobalClass.toString(objGlRptData.Title) + "'";
                oReport.DataDefinition.FormulaFields["LOGIN"].Text = "'" + GlobalClass.toString(objGlRptData.Login) + "'";
                oReport.DataDefinition.FormulaFields["ADDRESS"].Text = "'" + GlobalClass.toString(objGlRptData.Address1) + "'";
                // Unlike the other header fields, the currency is a fixed literal rather than a
                // value from the report data.
                oReport.DataDefinition.FormulaFields["BCurrency"].Text = "'PKR'";
                oStream = oReport.ExportToStream(ExportFormatType.PortableDocFormat);
              
                

                using (var memoryStream = new MemoryStream())
                {
                    oStream.CopyTo(memoryStream);
                    Byte[] byteArray = memoryStream.ToArray();
                    strInvoicePrint = System.Convert.ToBase64String(byteArray) ;
                    byteArray = null;
                }
                oStream.Close();
                // On success strError holds the invoice number instead of an empty string, so
                // callers of this method cannot treat a non-empty strError as a failure.
                strError = strInvoiceNo;
               return strInvoicePrint;

            }


            catch (Exception ex)
            {
                strError = strError+ex.Message;
                return strInvoicePrint;
            }
            finally
            {
                CloseReport(oReport);
                CloseReport(oReport1);
            }

        }
        /// <summary>
        /// Prints a single air waybill, or with AWBBatch a whole batch, in the chosen layout. First
        /// it stages a print-request row keyed by the user's login, and for some layouts it
        /// refreshes barcode images, all on one connection. Returns the Base64 PDF. An empty result
        /// comes with either the request-insert message, "SQL Connection Error", or a "2"-prefixed
        /// exception message.
        /// </summary>
        public string getAWBPrint(GlobalReportData objGlRptData, string strAWBNo, string strReportType, out string strError)
        {
            ReportDocument oReport = null;
            string strAWBPrint;
            System.IO.Stream oStream = null;
            strError = "";

            SqlConnection slqcon = null ;

            strAWBPrint = "";

            try
            {
                // The connection is opened through a ref parameter so that ConnectionDAL can
                // assign it. The same connection object is passed to every database step below.
                if (ConnectionDAL.openConnection(ref slqcon))
                {
                    // When staging fails, strError keeps the message from
                    // insertIntoAWBPrintRequest and no report is loaded, so the method returns an
                    // empty string.
                    if (insertIntoAWBPrintRequest(strAWBNo, objGlRptData.Login, out strError, slqcon))
                    {
                        oReport = new ReportDocument();


                        // The report type chooses both the layout file and whether barcode images
                        // are written first. PROFORMA and LABEL skip barcodes. AWBBatch treats
                        // strAWBNo as a batch number and uses the double layout.
                        switch (strReportType)
                        {
                            case "AWBA4":
                                InsertBarcode(strAWBNo, slqcon);
                                oReport.Load(strRptPath  +"AWBA4.rpt");
                                break;
                            case "AWBA4Dbl":
                                InsertBarcode(strAWBNo, slqcon);
                                oReport.Load(strRptPath  +"AWBA4Dbl.rpt");
                                break;
                            case "AWBBatch":
                                InsertBarcodeBatchWise(strAWBNo, slqcon);
                                oReport.Load(strRptPath  +"AWBA4Dbl.rpt");
                                break;
                           case "PROFORMA":
                                oReport.Load(strRptPath  +"ProformaInvoice.rpt");
                                break;
                           case "LABEL":
                                oReport.Load(strRptPath  +"AWBLABEL.rpt");
                                break;
                          // Any unrecognised type, including null, falls back to the single A4
                          // waybill with a fresh barcode.
                          default:
                                InsertBarcode(strAWBNo, slqcon);
                                oReport.Load(strRptPath + "AWBA4.rpt");
                                break;
                        }

                        // The connection is applied after the switch because each case loads a
                        // different file, and the table logons only exist once a file has been
                        // loaded.
                        oReport = setReportDocConn(oReport);

                        // Only PROFORMA and AWBBatch get a selection formula, on the AWB number or
                        // the batch number respectively. The other layouts rely on the parameters
                        // below.
                        if (strReportType == "PROFORMA")
                        {
                            oReport.DataDefinition.RecordSelectionFormula = "{vwAWBProformaInvoice.awbno}='" + EscapeFormula(strAWBNo) + "'";
                        }
                        else if (strReportType == "AWBBatch")
                        {
                            oReport.DataDefinition.RecordSelectionFormula = "{vwAWBProformaInvoice.BatchNo}='" + EscapeFormula(strAWBNo) + "'";
                        }
                        // Every type except PROFORMA receives the staging parameters and the
                        // Company and Address formula fields. The proforma report is expected not
                        // to define them.
                        if (strReportType != "PROFORMA")
                        {

                            // The login is passed as @BatchNo because insertIntoAWBPrintRequest
                            // stored the request rows with batchno set to the user ID. This ties
                            // the report to the rows just staged for this user.
                            oReport.SetParameterValue("@BatchNo", GlobalClass.toString(objGlRptData.Login));
                            oReport.SetParameterValue("@UsrDtls", GlobalClass.toString(objGlRptData.Login));
                            oReport.SetParameterValue("@SysDtls", "");
                            oReport.SetParameterValue("@CopyDtl", "");


                            oReport.DataDefinition.FormulaFields["Company"].Text = "'" + GlobalClass.toString(objGlRptData.Company) + "'";
                            oReport.DataDefinition.FormulaFields["Address"].Text = "'" + GlobalClass.toString(objGlRptData.Address1) + "'";
                        }
                        oStream = oReport.ExportToStream(ExportFormatType.PortableDocFormat);

                        using (var memoryStream = new MemoryStream())
                        {
                            oStream.CopyTo(memoryStream);
                            Byte[] byteArray = memoryStream.ToArray();
                            strAWBPrint = System.Convert.ToBase64String(byteArray) ;
                            byteArray = null;
                        }
                        oStream.Close();
                    }
                                  
                }
                else
                    strError = "SQL Connection Error";
                // The connection is closed on every non-exception path, including the
                // connection-error and staging-failure branches.
                ConnectionDAL.closeConnection(ref slqcon);
                return strAWBPrint;
            }
             catch (Exception ex)
            {
                // The null guard covers a failure raised before openConnection assigned the
                // connection.
                if(slqcon!=null)
                    ConnectionDAL.closeConnection(ref slqcon);
                // The "2" prefix marks an exception in this method, while a "1" prefix comes from
                // the staging insert. The two prefixes let callers tell them apart.
                strError ="2"+  ex.Message;
                return strAWBPrint;
            }
            finally
            {
                CloseReport(oReport);
            }

        }
        /// <summary>
        /// Prints every air waybill of a batch created by the current user. It stages them all
        /// under the user's login, then exports the chosen layout. Errors follow the same pattern
        /// as getAWBPrint.
        /// </summary>
        public string getAWBBatchPrint(GlobalReportData objGlRptData, string strBatchNo, string strReportType, out string strError)
        {
            ReportDocument oReport = null;
            string strAWBPrint;
            System.IO.Stream oStream = null;
            strError = "";


            SqlConnection slqcon = null ;
            strAWBPrint = "";

            try
            {
                if (ConnectionDAL.openConnection(ref slqcon))
                {

                    // This copies every AWB of the batch created by this user into the request
                    // table. If none match, strError becomes "Records not Found for Print" and
                    // nothing is printed.
                    if (insertIntoAWBBatchPrintRequest(strBatchNo, objGlRptData.Login, out strError, slqcon))
                    {

                        oReport = new ReportDocument();


                        // Three report types load a file here. AWBBatch writes barcodes only for
                        // AWBs of the batch that do not have one yet, then uses the single A4
                        // layout.
                        switch (strReportType)
                        {
                            
                            case "AWBBatch":
                                InsertBarcodeBatchWise(strBatchNo, slqcon);
                                oReport.Load(strRptPath  +"AWBA4.rpt");
                                break;
                            case "PROFORMA":
                                oReport.Load(strRptPath  +"rptProformaInvoice.rpt");
                                break;
                            case "LABEL":
                                oReport.Load(strRptPath  +"AWBLABEL.rpt");
                                break;
                        }

                        oReport = setReportDocConn(oReport);

                        // Proforma output is filtered by batch number in the formula. Every other
                        // type relies on the staged request rows through the parameters below.
                        if (strReportType == "PROFORMA")
                        {
                            oReport.DataDefinition.RecordSelectionFormula = "{vwAWBProformaInvoice.BatchNo}='" + EscapeFormula(strBatchNo)  + "'";
                        }
                        else
                        {

                            // As in getAWBPrint, @BatchNo carries the login because the staged
                            // rows are keyed by user ID rather than by the batch number.
                            oReport.SetParameterValue("@BatchNo", GlobalClass.toString(objGlRptData.Login));
                            oReport.SetParameterValue("@UsrDtls", GlobalClass.toString(objGlRptData.Login));
                            oReport.SetParameterValue("@SysDtls", "");
                            oReport.SetParameterValue("@CopyDtl", "");


                            oReport.DataDefinition.FormulaFields["Company"].Text = "'" + GlobalClass.toString(objGlRptData.Company) + "'";
                            oReport.DataDefinition.FormulaFields["Address"].Text = "'" + GlobalClass.toString(objGlRptData.Address1) + "'";
                        }
                        oStream = oReport.ExportToStream(ExportFormatType.PortableDocFormat);

                        using (var memoryStream = new MemoryStream())
                        {
                            oStream.CopyTo(memoryStream);
                            Byte[] byteArray = memoryStream.ToArray();
                            strAWBPrint = System.Convert.ToBase64String(byteArray) ;
                            byteArray = null;
                        }
                        oStream.Close();
                   }
                                  
                }
                else
                    strError = "SQL Connection Error";
                // This shared close runs on the success, staging-failure and connection-error
                // paths alike.
                ConnectionDAL.closeConnection(ref slqcon);
                return strAWBPrint;

            }


            catch (Exception ex)
            {
                if(slqcon!=null)
                    ConnectionDAL.closeConnection(ref slqcon);
                strError ="2"+  ex.Message;
                return strAWBPrint;
            }
            finally
            {
                CloseReport(oReport);
            }

        }

        /// <summary>
        /// Loads a caller-named report file from the report folder, optionally filtered by area
        /// code. It returns a response that holds the loaded document and a Base64 copy exported in
        /// the native report format rather than as a PDF. On an exception the response keeps
        /// whatever fields were already set, and strError holds the message.
        /// </summary>
        public TestPrintRepsponse TestPrint(string strBatchNo, string strRptFileName, out string strError)
        {
            Stream oStream = null;
            string strTestPrint = "";
            strError = "";

            TestPrintRepsponse objResp = new TestPrintRepsponse();
            objResp.Code ="";
            objResp.Description = "";
            try
            {
                ReportDocument oReport = new ReportDocument(); ;
      
                       
                // The name goes through getReportFilePath, so a name that resolves outside the
                // report folder throws before anything is loaded.
                oReport.Load(getReportFilePath(strRptFileName));

                oReport = setReportDocConn(oReport);
            

                // An empty string skips the filter, which selects all rows.
                if (strBatchNo!="")
                    oReport.DataDefinition.RecordSelectionFormula = "{LocMaster.areacode}='" + EscapeFormula(strBatchNo) + "'"; 



                // These fields are set before the export, so the response already reads SUCCESS
                // even if the export that follows throws.
                objResp.Code ="1";
                objResp.Description = "SUCCESS";
                objResp.rptDoc = oReport;
                             
               // The native report format keeps the report definition and its saved data together,
               // unlike the PDF exports elsewhere.
               oStream = oReport.ExportToStream(ExportFormatType.CrystalReport);

                using (var memoryStream = new MemoryStream())
                {
                    oStream.CopyTo(memoryStream);
                    Byte[] byteArray = memoryStream.ToArray();
                    strTestPrint = System.Convert.ToBase64String(byteArray) ;
                    byteArray = null;
                }
                oStream.Close();
                // The Base64 copy goes in ReportDoc, while rptDoc keeps the live document object
                // that was set earlier.
                objResp.ReportDoc = strTestPrint;
               return objResp;

            }


            catch (Exception ex)
            {
               strError =ex.Message;
               return objResp;
            }

        }

        /// <summary>
        /// Keeps a caller-supplied file name inside the report folder. For example, with base
        /// C:\Rpt\ and name ..\x.rpt, the full path C:\x.rpt does not start with the base, so the
        /// call throws ArgumentException.
        /// </summary>
        private string getReportFilePath(string strFileName)
        {
            string strBase = Path.GetFullPath(strRptPath);
            // The trailing separator stops a sibling folder from passing the prefix check. Without
            // it, C:\Rpt2\a.rpt would match a base of C:\Rpt.
            if (!strBase.EndsWith(Path.DirectorySeparatorChar.ToString()))
                strBase += Path.DirectorySeparatorChar;
            string strFull = Path.GetFullPath(Path.Combine(strBase, strFileName));
            // The comparison ignores case because paths on Windows are not case-sensitive.
            if (!strFull.StartsWith(strBase, StringComparison.OrdinalIgnoreCase))
                throw new ArgumentException("Invalid report file name");
            return strFull;
        }

        /// <summary>
        /// Replaces the barcode image row for one AWB: it deletes any existing row, then inserts a
        /// newly drawn image. Returns true when the insert affected a row. Errors are logged
        /// through NoteError rather than thrown, and callers discard the result.
        /// </summary>
        private bool InsertBarcode(string strAWBNO,SqlConnection sqlcon)
        {
            bool bOk;

            

            bOk = false;
            try
            {
                SQLSERVER objSqlSvr = new SQLSERVER();
                string strBarCodeIns;
                // Deleting first keeps at most one barcode row per AWB after repeated prints.
                strBarCodeIns = "delete from AWBBarcode where awbno=" + GlobalClass.C(strAWBNO,0);

                objSqlSvr.ExecuteNonQuery(strBarCodeIns, CommandType.Text, null, sqlcon, null);

                // The image bytes go in as a SqlParameter rather than as text in the SQL string.
                Byte[] imageData = createBarCode(strAWBNO);
                strBarCodeIns = "insert into AWBBarcode (awbno,Barcode) values(";
                strBarCodeIns = strBarCodeIns + GlobalClass.C(strAWBNO,1) + "@ImageData)";

                // GlobalClass.C builds the value text in front of the @ImageData placeholder, so
                // the VALUES list holds the AWB number followed by the image parameter.
                SqlCommand cmd1 = new SqlCommand(strBarCodeIns, sqlcon);
                cmd1.Parameters.Add(new SqlParameter("@ImageData", imageData));
                if (cmd1.ExecuteNonQuery() > 0)
                bOk = true;
           
                ConnectionDAL.closeConnection(ref sqlcon);

                return bOk;

            }


            catch (Exception ex)
            {
                NoteError("InsertBarcode " + strAWBNO + " : " + ex.Message);
                return bOk;
            }
        
        }
        
        /// <summary>
        /// Writes barcode images only for the AWBs of a batch that have none yet, so reprinting a
        /// batch skips those already done. Returns true if at least one insert succeeded, and false
        /// when every AWB already had a barcode.
        /// </summary>
        private bool InsertBarcodeBatchWise(string strBatchNo,SqlConnection sqlcon)
        {

            bool bOk;
            string awbno = "";

            bOk = false;
            try
            {
                SQLSERVER objSqlSvr = new SQLSERVER();
                string strBarCodeIns;

                // The batch number is escaped by doubling quotes before it goes into the literal.
                // The NOT IN subquery limits the work to AWBs that are missing a barcode.
                string strQuery = " select awbno from Iconnectawb where BatchNo='" + GlobalClass.toString(strBatchNo).Replace("'", "''") + "' and awbno not in(select awbno from AWBBarcode)";
                DataTable objAWB;
                objAWB = GlobalClass.selectDataTable(strQuery);
                // Each AWB gets its own command with its own image parameter. An exception partway
                // through leaves the earlier rows inserted.
                foreach (DataRow oByRow in objAWB.Rows)
                {

                    awbno = GlobalClass.toString(oByRow["awbno"]);
                    Byte[] imageData = createBarCode(awbno);
                    strBarCodeIns = "insert into AWBBarcode (awbno,Barcode) values(";
                    strBarCodeIns = strBarCodeIns + GlobalClass.C(awbno, 1) + "@ImageData)";
                    SqlCommand cmd1 = new SqlCommand(strBarCodeIns, sqlcon);
                    cmd1.Parameters.Add(new SqlParameter("@ImageData", imageData));
                    // A single successful insert sets the result to true. Later rows cannot set it
                    // back to false.
                    if (cmd1.ExecuteNonQuery() > 0)
                        bOk = true;
                }
               
                ConnectionDAL.closeConnection(ref sqlcon);
                return bOk;


            }

            catch (Exception ex)
            {
                // The batch number is logged so that a failure can be traced to the batch that was
                // being processed.
                NoteError("InsertBarcodeBatchWise " + strBatchNo + " : " + ex.Message);
                return bOk;
            }

        }

        
        /// <summary>
        /// Draws the AWB text in a barcode font onto a white image and returns it as JPEG bytes.
        /// The image is 40 pixels wide per character and 100 pixels tall, so a 10-character AWB
        /// gives a 400×100 image.
        /// </summary>
        private Byte[] createBarCode(string strAwbNo)
        {
            string strText;

            strText = strAwbNo;
            // Width grows with the length of the text. An empty string gives zero width, which
            // Bitmap rejects with an exception.
            int strwidth = strText.Length * 40;
            
            System.Drawing.Bitmap objBitmap = new System.Drawing.Bitmap(strwidth, 100);
            System.Drawing.Graphics objGraphics = System.Drawing.Graphics.FromImage(objBitmap);

            System.Drawing.Font newFont = new System.Drawing.Font("IDAutomationHC39M",18);
            System.Drawing.PointF firstLocation = new System.Drawing.PointF(2f, 2f);

            System.Drawing.SolidBrush blackBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
            System.Drawing.SolidBrush whiteBrush = new System.Drawing.SolidBrush(System.Drawing.Color.White);

            objGraphics.FillRectangle(whiteBrush, 0, 0, strwidth, 100);
            // The text is wrapped in asterisks before it is drawn with the barcode font. It starts
            // 2 pixels in from the top-left corner.
            objGraphics.DrawString("*" +strText+"*", newFont, blackBrush, firstLocation);
            
            
            MemoryStream ms = new MemoryStream();
            // JPEG bytes are what is stored in the AWBBarcode Barcode column.
            objBitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
            return ms.ToArray();
        }


    

        /// <summary>
        /// Stages one AWB for printing under the user's login. It clears all earlier request rows
        /// for that login, then inserts one row, so only the latest request stays. Returns true on
        /// an affected insert. Otherwise objResponse holds a message, prefixed with "1" when an
        /// exception occurred.
        /// </summary>
        public bool insertIntoAWBPrintRequest(string strAWBNO, string strUserID, out string objResponse,SqlConnection sqlcon)
        {
            bool bOk;

            objResponse = "";
            bOk = false;
            try
            {
                SQLSERVER objSqlSvr = new SQLSERVER();
               string strInsrt;
                //Initial Deleting the record if already exist

               strInsrt = "delete from AWBPrintRequest where batchno=" + GlobalClass.C(strUserID,0);

               // The delete runs on the caller's open connection and in the same order as the
               // insert. Without it, the report would also pick up AWBs from earlier requests by
               // the same user.
               objSqlSvr.ExecuteNonQuery(strInsrt, CommandType.Text, null,sqlcon,null);


                // The login is stored in the batchno column. This is the key that the print
                // methods later pass to the report as @BatchNo.
                strInsrt = "insert into AWBPrintRequest (batchno,awbnumb) values ("
                    + GlobalClass.C(strUserID) + GlobalClass.C(strAWBNO,0) + ")";
                   
                // Zero affected rows is reported as an error even though no exception occurred.
                if (objSqlSvr.ExecuteNonQuery(strInsrt, CommandType.Text, null,sqlcon,null) > 0)
                        bOk = true;

                else
                    objResponse = "Error in AWBPrintRequest Insert";


                return bOk;


            }

            catch (Exception ex)
            {
                // The "1" prefix distinguishes an exception here from the "2"-prefixed errors that
                // the print methods produce.
                objResponse = "1" + ex.Message;
                return bOk;
            }

        }

        /// <summary>
        /// Stages every AWB of a batch that this user created. It clears the user's earlier
        /// requests, then copies the matching AWB numbers in with a single INSERT … SELECT. Returns
        /// false with "Records not Found for Print" when no rows match.
        /// </summary>
        public bool insertIntoAWBBatchPrintRequest(string strBatchNO, string strUserID, out string objResponse, SqlConnection sqlcon)
        {
            bool bOk;

            objResponse = "";
            bOk = false;
            try
            {
                SQLSERVER objSqlSvr = new SQLSERVER();
                string strInsrt;
                //Initial Deleting the record if already exist

                strInsrt = "delete from AWBPrintRequest where batchno =" + GlobalClass.C(strUserID,0);

                // Clearing first means the request table holds only this batch for this user when
                // the report runs.
                objSqlSvr.ExecuteNonQuery(strInsrt, CommandType.Text, null, sqlcon, null);

                strInsrt = "insert into AWBPrintRequest (batchno,awbnumb) ";

                // The user ID appears both as the batchno value written and in the createduser
                // filter, so a user can only stage batches they created.
                strInsrt = strInsrt + "Select " + GlobalClass.C(strUserID) + " awbno from IConnectAWB where batchno =" + GlobalClass.C(strBatchNO,0);

                strInsrt = strInsrt + " and createduser = " + GlobalClass.C(strUserID,0);

                // The affected-row count equals the number of AWBs copied. Zero means the batch is
                // empty or belongs to another user.
                if (objSqlSvr.ExecuteNonQuery(strInsrt, CommandType.Text, null, sqlcon, null) > 0)
                    bOk = true;
                else
                    objResponse = "Records not Found for Print";

                return bOk;


            }

            catch (Exception ex)
            {
                objResponse = "1" + ex.Message;
                return bOk;
            }

        }

        /// <summary>
        /// Points every table of the loaded report at the database configured in GlobalClass,
        /// overwriting the connection saved in the report file. It must be called after Load,
        /// because the table list comes from the loaded file. It returns the same document it was
        /// given.
        /// </summary>
        public CrystalDecisions.CrystalReports.Engine.ReportDocument setReportDocConn(CrystalDecisions.CrystalReports.Engine.ReportDocument RptDoc)
        {
            CrystalDecisions.Shared.TableLogOnInfo tliTableLogonInfo = new CrystalDecisions.Shared.TableLogOnInfo();

            // Create a ConnectionInfo object and set the properties for it
            CrystalDecisions.Shared.ConnectionInfo ciConnInfo = new CrystalDecisions.Shared.ConnectionInfo();
            ciConnInfo.ServerName = GlobalClass.ServerName;
            ciConnInfo.DatabaseName = GlobalClass.AC_DATABASE;
            ciConnInfo.UserID = GlobalClass.SQLUSERNAME;
            ciConnInfo.Password = GlobalClass.SQLPWD;


            CrystalDecisions.CrystalReports.Engine.Tables oDBTables = RptDoc.Database.Tables;

            // Each table's existing logon info is reused and only its ConnectionInfo is swapped,
            // so other logon settings from the file are kept.
            foreach (CrystalDecisions.CrystalReports.Engine.Table tblDBTable in oDBTables)
            {
                tliTableLogonInfo = tblDBTable.LogOnInfo;

                tliTableLogonInfo.ConnectionInfo = ciConnInfo;

                tblDBTable.ApplyLogOnInfo(tliTableLogonInfo);
            }
            // The document is returned so that callers can write oReport =
            // setReportDocConn(oReport). The object is the same one that was passed in.
            return RptDoc;
        }

        /// <summary>
        /// Does the same as setReportDocConn, but uses connection values written inline instead of
        /// the GlobalClass settings.
        /// </summary>
        public CrystalDecisions.CrystalReports.Engine.ReportDocument setReportDocTestConn(CrystalDecisions.CrystalReports.Engine.ReportDocument RptDoc)
        {

            CrystalDecisions.Shared.TableLogOnInfo tliTableLogonInfo = new CrystalDecisions.Shared.TableLogOnInfo();

            // Create a ConnectionInfo object and set the properties for it
            CrystalDecisions.Shared.ConnectionInfo ciConnInfo = new CrystalDecisions.Shared.ConnectionInfo();
            ciConnInfo.ServerName = "sqlhost.example\\MSSQLSERVER12";
            ciConnInfo.DatabaseName = "IxverenOnTrackNTL";
            ciConnInfo.UserID = "sa";
            ciConnInfo.Password = "<password>";



            CrystalDecisions.CrystalReports.Engine.Tables oDBTables = RptDoc.Database.Tables;

            foreach (CrystalDecisions.CrystalReports.Engine.Table tblDBTable in oDBTables)
            {
                tliTableLogonInfo = tblDBTable.LogOnInfo;

                tliTableLogonInfo.ConnectionInfo = ciConnInfo;

                tblDBTable.ApplyLogOnInfo(tliTableLogonInfo);
            }
            return RptDoc;

        }

    }
}
