/*
 * Models one row of the UserMast table as forty-one text properties. Each cl_ property reads and
 * writes its own private string field without conversion. The ct_ constant with the same suffix
 * records that column's .NET type by full name, in the form Type.GetType accepts for core types.
 * Most columns are declared System.String, with Int32 for OHADD and ID, Decimal for ufontsize and
 * DateTime for lastupdatedate, InformedDate and periodclose, yet the class keeps even these as
 * strings. The fields are independent of each other and start null.
 */
using System;
using System.Data.SqlClient;
using System.Web;

namespace SeldaRix
{
    public class tbl_UserMast
    {
        public const string TableName = "UserMast";

        public const string ct_groupid = "System.String";
        public const string ct_name = "System.String";
        public const string ct_password = "System.String";
        public const string ct_userid = "System.String";
        public const string ct_cocode = "System.String";
        public const string ct_Tag = "System.String";
        public const string ct_UserTag = "System.String";
        public const string ct_UserRoles = "System.String";
        public const string ct_QTTAG = "System.String";
        /// <summary>
        /// The access and report columns from mstrACCESS to divnACCESS are all declared
        /// System.String, so whatever values they hold are carried as text and not interpreted
        /// here.
        /// </summary>
        public const string ct_mstrACCESS = "System.String";
        public const string ct_tranACCESS = "System.String";
        public const string ct_repoACCESS = "System.String";
        public const string ct_rptRGSTR = "System.String";
        public const string ct_rptBOOKS = "System.String";
        public const string ct_rptLDGRS = "System.String";
        public const string ct_rptMIS = "System.String";
        public const string ct_deptACCESS = "System.String";
        public const string ct_divnACCESS = "System.String";
        public const string ct_empcode = "System.String";
        public const string ct_JBTAG = "System.String";
        public const string ct_InvTag = "System.String";
        public const string ct_MessageServer = "System.String";
        /// <summary>
        /// These three columns are declared System.DateTime, yet their cl_ properties accept any
        /// text. For example, "31/12" is stored unchanged, because nothing here parses it.
        /// </summary>
        public const string ct_lastupdatedate = "System.DateTime";
        public const string ct_InformedDate = "System.DateTime";
        public const string ct_periodclose = "System.DateTime";
        public const string ct_usermailid = "System.String";
        public const string ct_BookNo = "System.String";
        public const string ct_ColCode = "System.String";
        public const string ct_PettyCash = "System.String";
        public const string ct_Collect = "System.String";
        /// <summary>
        /// OHADD is declared System.Int32. A value such as "3" is stored as the string "3", and
        /// "3.5" is stored the same way, since cl_OHADD does no parsing.
        /// </summary>
        public const string ct_OHADD = "System.Int32";
        public const string ct_grp = "System.String";
        public const string ct_SendCode = "System.String";
        public const string ct_ExpEx = "System.String";
        public const string ct_ucolor = "System.String";
        public const string ct_ufont = "System.String";
        /// <summary>
        /// ufontsize is the only Decimal column. Like the others it is held as text, so "10.50"
        /// round-trips exactly as written, trailing zero included, and is not normalised to 10.5.
        /// </summary>
        public const string ct_ufontsize = "System.Decimal";
        public const string ct_uStatus = "System.String";
        /// <summary>
        /// ServerName and DataBaseName are stored only as row data, and this class opens no
        /// connection with them.
        /// </summary>
        public const string ct_ServerName = "System.String";
        public const string ct_DataBaseName = "System.String";
        /// <summary>
        /// ID is the last constant. The field and property lists follow the same order as these
        /// constants, with one of each per column.
        /// </summary>
        public const string ct_ID = "System.Int32";

        /// <summary>
        /// Each backing field starts null, so an unset column reads back as null rather than as an
        /// empty string or zero, even for the Int32, Decimal and DateTime columns.
        /// </summary>
        private string groupID;
        private string name;
        private string password;
        private string userID;
        private string coCode;
        private string tag;
        private string userTag;
        private string userRoles;
        private string qtTag;
        private string mstrAccess;
        private string tranAccess;
        private string repoAccess;
        private string rptRgstr;
        private string rptBooks;
        private string rptLdgrs;
        private string rptMis;
        private string deptAccess;
        private string divnAccess;
        private string empCode;
        private string jbTag;
        private string invTag;
        private string messageServer;
        private string lastUpdateDate;
        private string informedDate;
        private string periodClose;
        private string userMailID;
        private string bookNo;
        private string colCode;
        private string pettyCash;
        private string collect;
        private string ohAdd;
        private string grp;
        private string sendCode;
        private string expEx;
        private string uColor;
        private string uFont;
        private string uFontSize;
        private string uStatus;
        private string serverName;
        private string dataBaseName;
        private string id;

        /// <summary>
        /// The properties are pass-throughs with no validation, so null, empty or very long strings
        /// are all kept as given, and no length is limited here.
        /// </summary>
        public string cl_groupid { get { return groupID; } set { groupID = value; } }
        public string cl_name { get { return name; } set { name = value; } }
        public string cl_password { get { return password; } set { password = value; } }
        public string cl_userid { get { return userID; } set { userID = value; } }
        public string cl_cocode { get { return coCode; } set { coCode = value; } }
        public string cl_Tag { get { return tag; } set { tag = value; } }
        public string cl_UserTag { get { return userTag; } set { userTag = value; } }
        public string cl_UserRoles { get { return userRoles; } set { userRoles = value; } }
        public string cl_QTTAG { get { return qtTag; } set { qtTag = value; } }
        public string cl_mstrACCESS { get { return mstrAccess; } set { mstrAccess = value; } }
        public string cl_tranACCESS { get { return tranAccess; } set { tranAccess = value; } }
        public string cl_repoACCESS { get { return repoAccess; } set { repoAccess = value; } }
        public string cl_rptRGSTR { get { return rptRgstr; } set { rptRgstr = value; } }
        public string cl_rptBOOKS { get { return rptBooks; } set { rptBooks = value; } }
        public string cl_rptLDGRS { get { return rptLdgrs; } set { rptLdgrs = value; } }
        public string cl_rptMIS { get { return rptMis; } set { rptMis = value; } }
        public string cl_deptACCESS { get { return deptAccess; } set { deptAccess = value; } }
        public string cl_divnACCESS { get { return divnAccess; } set { divnAccess = value; } }
        public string cl_empcode { get { return empCode; } set { empCode = value; } }
        public string cl_JBTAG { get { return jbTag; } set { jbTag = value; } }
        public string cl_InvTag { get { return invTag; } set { invTag = value; } }
        public string cl_MessageServer { get { return messageServer; } set { messageServer = value; } }
        public string cl_lastupdatedate { get { return lastUpdateDate; } set { lastUpdateDate = value; } }
        public string cl_InformedDate { get { return informedDate; } set { informedDate = value; } }
        public string cl_periodclose { get { return periodClose; } set { periodClose = value; } }
        public string cl_usermailid { get { return userMailID; } set { userMailID = value; } }
        public string cl_BookNo { get { return bookNo; } set { bookNo = value; } }
        public string cl_ColCode { get { return colCode; } set { colCode = value; } }
        public string cl_PettyCash { get { return pettyCash; } set { pettyCash = value; } }
        public string cl_Collect { get { return collect; } set { collect = value; } }
        public string cl_OHADD { get { return ohAdd; } set { ohAdd = value; } }
        public string cl_grp { get { return grp; } set { grp = value; } }
        public string cl_SendCode { get { return sendCode; } set { sendCode = value; } }
        public string cl_ExpEx { get { return expEx; } set { expEx = value; } }
        public string cl_ucolor { get { return uColor; } set { uColor = value; } }
        public string cl_ufont { get { return uFont; } set { uFont = value; } }
        public string cl_ufontsize { get { return uFontSize; } set { uFontSize = value; } }
        public string cl_uStatus { get { return uStatus; } set { uStatus = value; } }
        public string cl_ServerName { get { return serverName; } set { serverName = value; } }
        public string cl_DataBaseName { get { return dataBaseName; } set { dataBaseName = value; } }
        /// <summary>
        /// cl_ID is text like the rest, so an ID of "0" and an ID left null are distinct states in
        /// this class.
        /// </summary>
        public string cl_ID { get { return id; } set { id = value; } }
    }
}
