/*
 * Turns a business object into INSERT, UPDATE or DELETE SQL by reflection and runs it through
 * SQLSERVER on the caller's connection and transaction. The object must expose a public TableName
 * field, public fields named ct_ plus a column name whose values read as .NET type names such as
 * System.String, and properties named cl_ plus a column name holding the values. getTableDesign
 * loads the ct_ fields into a lookup table, and formatData uses it to render each cl_ value as SQL
 * text, returning null for null values so they are left out. Each public method returns -1
 * whenever it catches an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Data;
using System.Data.SqlClient;


namespace SeldaRix
    {
    internal class DMCreation
        {
        /// <summary>
        /// Rebuilt by getTableDesign on every call: one row per ct_ field, holding the column name
        /// without its prefix and the type name as text.
        /// </summary>
        private static DataTable dtTblDesign;
        /// <summary>
        /// Set by each public method before getTableDesign runs, because getTableDesign reads its
        /// fields from this object.
        /// </summary>
        private static object objBOClass;

        /// <summary>
        /// Builds "insert into Table (A,B) values (a,b)" from the object's non-null properties and
        /// returns the affected-row count, or -1 on any error. Omitted columns are left to the
        /// table's defaults.
        /// </summary>
        public static int insert(object BOClass, SqlConnection sqlcon, SqlTransaction sqltran)
            {

            string strTableName = "";
            string strSQLStatement = "";
            string strColumnValue = "";

            try
            {
                int i = 0;
                objBOClass = BOClass;
                
                // A missing TableName field leaves fldTableName null, so the next line throws and
                // the method returns -1.
                FieldInfo fldTableName = BOClass.GetType().GetField("TableName");
                strTableName = fldTableName.GetValue(BOClass).ToString();

                if (getTableDesign(strTableName))
                {
                    PropertyInfo[] objPropertyInfo = BOClass.GetType().GetProperties();  
                    strSQLStatement = "insert into " + strTableName + " (";
                    strColumnValue = ") values (";

 

                    foreach (PropertyInfo fld in objPropertyInfo)
                    {

                        // cl_CustName becomes column CustName; a property without the prefix is
                        // used under its full name.
                        string strColumnName = fld.Name.StartsWith("cl_") ? fld.Name.Substring(3) : fld.Name;
                        // formatData throws when the column has no matching ct_ field, which sends
                        // the whole insert to the catch.
                        string strValue = formatData(strColumnName, fld.GetValue(BOClass, null));
                        if (strValue != null)
                        {
                            strSQLStatement = strSQLStatement + strColumnName + ",";
                            strColumnValue = strColumnValue + strValue + ",";
                        }
                    }

                    // When every property was null only the ") values (" prefix remains, so this
                    // throws and the catch returns -1 without running anything.
                    if (strColumnValue.Replace(") values (", "").Trim() == "")
                        throw new CustomeException("For inserting Columns Values not Found");

                    // Each loop pass leaves a trailing comma on both lists; these two lines drop
                    // it before the lists are joined.
                    strSQLStatement = strSQLStatement.Remove(strSQLStatement.Length - 1, 1);
                    strColumnValue = strColumnValue.Remove(strColumnValue.Length - 1, 1) + ")";
                    strSQLStatement = strSQLStatement + strColumnValue;
                    SQLSERVER objDB = new SQLSERVER();
                    i = objDB.ExecuteNonQuery(strSQLStatement, CommandType.Text, null, sqlcon, sqltran);
                    objDB = null;
                }

                return i;

            }
            catch (Exception ex)
            {
                // The partly built statement is logged so the failing SQL can be seen, and -1
                // tells callers to treat the insert as failed.
                GlobalClass.NoteError(strSQLStatement);
                GlobalClass.WriteError("Insert", strSQLStatement + strTableName);
                return -1;
            }
        }
            
      

        /// <summary>
        /// BOClass[0] supplies the table name and the SET values, and BOClass[1] supplies the WHERE
        /// condition. The column types of both come from BOClass[0]'s ct_ fields, so both elements
        /// are expected to be the same type.
        /// </summary>
        public static int update(object[] BOClass, SqlConnection sqlcon, SqlTransaction sqltran)
            {


            string strTableName = "";
            string strSQLStatement= "";
            string strColumnValueCondition = "";


            try
                {
                int i = 0;
                objBOClass = BOClass[0];

                FieldInfo fldTableName = BOClass[0].GetType().GetField("TableName");

                strTableName = fldTableName.GetValue(BOClass[0]).ToString();

                if (getTableDesign(strTableName))
                    {
                    PropertyInfo[] objPropertyInfo = BOClass[0].GetType().GetProperties();  

                    strSQLStatement = "update " + strTableName + " set ";
                    foreach (PropertyInfo fld in objPropertyInfo)
                        {
                        string strColumnName = fld.Name.StartsWith("cl_") ? fld.Name.Substring(3) : fld.Name;

                        string strValue = formatData(strColumnName, fld.GetValue(BOClass[0], null));
                        if (strValue != null)
                            {
                            strSQLStatement = strSQLStatement + strColumnName + "=" + strValue + ",";
                            }
                        }

                    objPropertyInfo = null;
                    objPropertyInfo = BOClass[1].GetType().GetProperties();  

                   
                    foreach (PropertyInfo fld in objPropertyInfo)
                        {
                        string strColumnName = fld.Name.StartsWith("cl_") ? fld.Name.Substring(3) : fld.Name;

                        string strValue = formatData(strColumnName, fld.GetValue(BOClass[1], null));
                        if (strValue != null)
                            {
                            // A key object with only CustCode set produces " and CustCode=value",
                            // giving "update Table set ... where 1=1 and CustCode=value".
                            strColumnValueCondition = strColumnValueCondition + " and " + strColumnName + "=" + strValue;
                            }
                        }

                    // With no non-null key property the method returns 0 without executing, so it
                    // never runs an update without a condition.
                    if (strColumnValueCondition.Trim() != "")
                        strColumnValueCondition = " where 1=1 " + strColumnValueCondition;
                    else
                        return i;


                    // Drops the trailing comma left by the SET loop before the WHERE text is
                    // added.
                    strSQLStatement = strSQLStatement.Remove(strSQLStatement.Length - 1, 1);
                    strSQLStatement = strSQLStatement + strColumnValueCondition;

                    SQLSERVER objDB = new SQLSERVER();
                    // The statement is logged before it runs, in addition to the logging in the
                    // catch.
                    GlobalClass.NoteError(strSQLStatement);
                    i = objDB.ExecuteNonQuery(strSQLStatement, CommandType.Text, null, sqlcon, sqltran);
                    }

                return i;
                }
            catch (Exception ex)
                {
                GlobalClass.NoteError(strSQLStatement);
                GlobalClass.WriteError(ex.Message, strSQLStatement);
                return -1;
                }
            }

        /// <summary>
        /// Deletes the rows matching every non-null property of BOClass, joined with " and ". It
        /// returns 0 without executing when no property has a value, and -1 on any error, without
        /// logging.
        /// </summary>
        public static int delete(object BOClass, SqlConnection sqlcon, SqlTransaction sqltran)
            {

            try
                {
                int i = 0;
                objBOClass = BOClass;

                string strTableName;
                FieldInfo fldTableName = BOClass.GetType().GetField("TableName");
                strTableName = fldTableName.GetValue(BOClass).ToString();
                
                if (getTableDesign(strTableName))
                    {
                    string strSQLStatement = "";
                    string strColumnValueCondition = "";
                    PropertyInfo[] objPropertyInfo = BOClass.GetType().GetProperties();  
                    strSQLStatement = "delete from " + strTableName;
                    foreach (PropertyInfo fld in objPropertyInfo)
                        {
                        string strColumnName = fld.Name.StartsWith("cl_") ? fld.Name.Substring(3) : fld.Name;

                        string strValue = formatData(strColumnName, fld.GetValue(BOClass, null));
                        if (strValue != null)
                            {
                            strColumnValueCondition = strColumnValueCondition + " and " + strColumnName + "=" + strValue;
                            }
                        }

                    if (strColumnValueCondition.Trim() != "")
                        strSQLStatement = strSQLStatement + " where 1=1 " + strColumnValueCondition;
                    else
                        return i;

                    SQLSERVER objDB = new SQLSERVER();
                    GlobalClass.NoteError(strColumnValueCondition);
                    i = objDB.ExecuteNonQuery(strSQLStatement, CommandType.Text, null, sqlcon, sqltran);
                    objDB = null;
                    }

                return i;
                }
            catch (Exception ex)
                {
                return -1;
                }
            }
        /// <summary>
        /// Rebuilds dtTblDesign from the ct_ fields of objBOClass. It returns true in every case,
        /// so problems show up later as exceptions in formatData.
        /// </summary>
        private static bool getTableDesign(string strTableName)
            {
           
            bool o = true;

            dtTblDesign = null;
            dtTblDesign = new DataTable();                   
            dtTblDesign.Columns.Add("ColumnName", typeof(string));
            dtTblDesign.Columns.Add("DataType", typeof(string));

            FieldInfo[] objPropertyInfo = objBOClass.GetType().GetFields();
            // A field such as ct_CustName becomes a row with name CustName and its value, which
            // Rows.Add stores as text in the string-typed DataType column.
            var result = objPropertyInfo.Where(fld => fld.Name.StartsWith("ct_")).Select(fld => new { Name = fld.Name.Substring(3), Value = fld.GetValue(objBOClass) });

            foreach (var pair in result)
                {
                dtTblDesign.Rows.Add(pair.Name, pair.Value);
                }

            return o;
            }

        /// <summary>
        /// Renders one value as SQL text according to its column's type in dtTblDesign. A null
        /// value returns null, which every caller takes to mean "leave this column out".
        /// </summary>
        private static string formatData(string strField, object objValue)
            {
            string strData = null;
            if (objValue != null)
                {
                strData = "";
                // The lookup is by exact column name, and a column with no ct_ row leaves
                // foundRows empty, so indexing it throws.
                DataRow[] foundRows = dtTblDesign.Select("ColumnName='" + strField + "'");
                DataRow dr = foundRows[0];
                if (dr["DataType"].ToString() == "System.String")
                    strData = GlobalClass.C(objValue,0);
                else if (dr["DataType"].ToString() == "System.DateTime")
                    {
                    strData = GlobalClass.formatDate(objValue, "C");
                    // A date that formatDate renders as "null" is passed unquoted so SQL receives
                    // NULL; any other result is wrapped in single quotes.
                    strData = strData == "null" ? strData : "'" + GlobalClass.formatDate(objValue, "C") + "'";
                    }
                else if (dr["DataType"].ToString() == "System.Boolean")
                    strData = GlobalClass.toBoolean(objValue) ? "1" : "0";
                else if (dr["DataType"].ToString() == "System.Int16" || dr["DataType"].ToString() == "System.Int32")
                    strData = GlobalClass.toInt(objValue).ToString();
                else if (dr["DataType"].ToString() == "System.Int64")
                    strData = GlobalClass.toLong(objValue).ToString();
                else if (dr["DataType"].ToString() == "System.Decimal" || dr["DataType"].ToString() == "System.Double")
                    strData = GlobalClass.toDouble(objValue).ToString();
                }
            return strData;
            }
        }

    /// <summary>
    /// Thrown by DMCreation.insert when no column has a value. insert's own catch handles it, so it
    /// does not reach insert's caller.
    /// </summary>
    public class CustomeException : Exception
        {
        public CustomeException(String message)
            : base(message)
            {
            }
        }
    }
