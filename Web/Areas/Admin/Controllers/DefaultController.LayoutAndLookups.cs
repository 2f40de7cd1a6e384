/*
 * Stores and returns the Admin area's page layouts and serves generic lookup rows as JSON strings.
 * GetUIDetails and SaveUILayout read and write the InnerHTML of the MPageControls row keyed by the
 * PageId and ModuleId held in the HTTP session, so those session values must be set before either
 * is called. GetComboItems, GetComboMultiItems and GetCustomValue build SQL text from their
 * arguments after a HelperController check, and return an empty string when that check fails or
 * the query throws. The static GetUserByUsername bypasses NHibernate and uses ParseFilters to turn
 * an "a = b and c = d" filter into bound MySQL parameters. Each NHibernate method opens its own
 * session and closes it in finally.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using MySql.Data.MySqlClient;
using NHibernate;
using NHibernate.Linq;
using Newtonsoft.Json;
using System.Net.NetworkInformation;

using Microsoft.AspNetCore.Authentication.Cookies;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using RalleLor.TMS.Web.Controllers;
using ISession = NHibernate.ISession;

namespace RalleLor.TMS.Web.Areas.Admin.Controllers
{
    public partial class DefaultController : ControllerBase
    {
        enum DDLType
        {
            Country,
            State,
            City
        }

        [HttpPost]
        public string GetUIDetails()
        {
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {

                    // GetInt32 gives null for a missing key, and .Value then throws, so the catch
                    // returns an empty string instead of JSON.
                    int PageID = HttpContext.Session.GetInt32("PageId").Value;
                    int moduleID = HttpContext.Session.GetInt32("ModuleId").Value;
                    // Only InnerHTML is selected, so the JSON is an array of strings: one saved
                    // layout gives a one-element array, and no saved layout gives "[]".
                    var oPageControl = session.Query<MPageControls>().Where(x => x.PageID == PageID && x.ModuleID == moduleID)
                                        .Select(x => x.InnerHTML)
                                        .ToList();
                    return JsonConvert.SerializeObject(oPageControl);

                }
                catch (Exception)
                {
                    return "";
                }
                finally
                {
                    session.Close();
                }
            }
        }

        [HttpPost]
        public string SaveUILayout(string jsonData, int OperationType)
        {
            // The reply is a one-element JSON array held as a string, and the catch swaps it for
            // the alert status.
            string message = "[{\"status\": \"success\", \"Message\":\"Update successfully\"}]";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    int pageID = HttpContext.Session.GetInt32("PageId").Value;
                    int moduleID = HttpContext.Session.GetInt32("ModuleId").Value;
                    // SingleOrDefault throws when two rows share this page and module, and that
                    // lands in the catch with the "No update" reply.
                    var existObj = session.Query<MPageControls>().Where(x => x.PageID == pageID && x.ModuleID == moduleID).SingleOrDefault();
                    MPageControls objMControl = new MPageControls();
                    
                    if (existObj == null)
                    {
                        // A new row gets PlazaID, GroupID, TabNumber, Order and Active fixed at 1,
                        // and only the module, page, layout and adding user come from the request.
                        objMControl.PlazaID = 1;
                        objMControl.ModuleID = moduleID;
                        objMControl.GroupID = 1;
                        objMControl.PageID = pageID;
                        objMControl.TabNumber = 1;
                        objMControl.InnerHTML = jsonData;
                        objMControl.Order = 1;
                        objMControl.Active = 1;
                        // UserID must also be in the session, or .Value throws and the alert
                        // message is returned.
                        objMControl.AddedBy = HttpContext.Session.GetInt32("UserID").Value;
                        objMControl.AddedDate = DateTime.Now;
                    }
                    else
                    {
                        // The loaded row is already attached to this session, so the edited entity
                        // is written when the transaction below commits.
                        objMControl = existObj;
                        objMControl.InnerHTML = jsonData;
                        objMControl.ModifyBy = HttpContext.Session.GetInt32("UserID").Value;
                        objMControl.ModifyDate = DateTime.Now;
                    }

                    using (ITransaction tx = session.BeginTransaction())
                    {
                        session.Save(objMControl);
                        tx.Commit();
                    }
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ExceptionLog, 
                "Current page name",HttpContext.Session.GetString("UserInfo"), ex.ToString(), 1);

                    message = "[{\"status\": \"alert\", \"Message\":\"No update\"}]";
                }
                finally
                {
                    session.Close();
                }
            }
            return message;
        }

        [Route("GetComboItems")]
        [HttpPost]
        public string GetComboItems(string idCoumnName, string valueColumnName, string tableName, string filterOptions, bool isDistinct = false)
        {
            string jsonData = "";
            // All four argument strings are joined and checked as one text, and a false result
            // returns "" before any session is opened.
            string concatStr = idCoumnName + valueColumnName + tableName + filterOptions;
            // The distinct lists quote text in their columns and filters (concat(UserID,' (', ...), a date), so only their quotes pass.
            if (HelperController.IsValidQuery_blacklist(isDistinct ? concatStr.Replace("'", "") : concatStr) == false)
            {
                return jsonData;
            } 


            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // LoginInfo is used only by the "plaza" branch, which puts the user's PlazaID
                    // into the WHERE clause.
                    LoginInfo oLoginInfo = HttpContext.Session.GetObjectFromJson<RalleLor.TMS.CommonLibrary.Admin.Models.LoginInfo>("LoginInfo");

                    // filterOptions picks the query form. The word "plaza" filters by the user's
                    // plaza, and isDistinct adds DISTINCT. An "order:" prefix passes the rest as
                    // the whole WHERE tail. Any other text becomes the WHERE condition, sorted by
                    // the ID column.
                    if (filterOptions == "plaza")
                    {
                        concatStr = string.Format("SELECT {0},  {1} FROM {2} WHERE PlazaID = " + oLoginInfo.PlazaID.ToString() + " ORDER BY {0};",
                                                    idCoumnName, valueColumnName, tableName, filterOptions);
                    }
                    else if (isDistinct)
                    {
                        // DISTINCT applies to the whole selected row, not only to the
                        // parenthesized first column.
                        concatStr = string.Format("SELECT DISTINCT({0}),   {1} FROM {2} WHERE {3} ORDER BY {0};",
                                                    idCoumnName, valueColumnName, tableName, filterOptions);
                    }
                    else if (filterOptions.Split(":")[0] == "order")
                    {
                        // Only the text between the first and second colon is used.
                        // "order:Active=1 ORDER BY Name" gives "WHERE Active=1 ORDER BY Name;",
                        // and anything after a second colon is cut off.
                        concatStr = string.Format("SELECT {0},  {1} FROM {2} WHERE {3};",
                                                    idCoumnName, valueColumnName, tableName, filterOptions.Split(":")[1]);
                    }
                    else
                    {
                        concatStr = string.Format("SELECT {0},   {1} FROM {2} WHERE {3} ORDER BY {0};",
                                                    idCoumnName, valueColumnName, tableName, filterOptions);
                    }

                    // No entity is attached, so each two-column row comes back as an object array
                    // and the JSON is an array of [id, value] pairs.
                    IList list = session.CreateSQLQuery(concatStr).List();
                    jsonData = JsonConvert.SerializeObject(list);
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ExceptionLog, "Get combo item", 
                        HttpContext.Session.GetString("UserInfo"), ex.ToString(), 1);
                }
                finally
                {
                    session.Close();
                }

                return jsonData;
            }
        }

        [Route("GetComboMultiItems")]
        [HttpPost]
        public string GetComboMultiItems(string columnList, string tableName, string filterOptions)
        {
            string jsonData = "";

            string concatStr = columnList + tableName + filterOptions;
            if (HelperController.IsValidQuery_blacklist(concatStr) == false)
            {
                return jsonData;
            } 

            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // columnList is inserted as given, so each JSON row holds one entry per listed
                    // column, in that order.
                    IList list = session.CreateSQLQuery(string.Format("SELECT {0} FROM {1} WHERE {2} ;",
                                                        columnList, tableName, filterOptions)).List();

                    jsonData = JsonConvert.SerializeObject(list);
                    // A DateTime at midnight serializes with a "T00:00:00" suffix. Removing that
                    // text leaves only the date part in the output.
                    jsonData = jsonData.Replace("T00:00:00", "");
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ExceptionLog, "Get combo item",
                        HttpContext.Session.GetString("UserInfo"), ex.ToString(), 1);
                }
                finally
                {
                    session.Close();
                }
                return jsonData;
            }
        }

        [Route("GetCustomValue")]
        [HttpPost]
        public string GetCustomValue(string tableOne, string tableTwo, string filterOptions, string joinValue, string joinType = "INNER")
        {
            string jsonData = "";
            string concatStr = tableOne + tableTwo + filterOptions + joinValue + joinType;
            if (HelperController.IsValidQuery_blacklist(concatStr) == false)
            {
                return jsonData;
            }

            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    string query = string.Empty;
                    // The placeholders are out of order: {4} is the join type and {3} the ON
                    // condition. For example, tables "a" and "b", joinType "LEFT", joinValue
                    // "a.id=b.aid" and filter "1=1" give "SELECT * FROM a LEFT JOIN b ON
                    // a.id=b.aid WHERE 1=1".
                    query = string.Format(" SELECT * FROM {0} {4} JOIN {1} ON {3}  WHERE {2}  ", tableOne, tableTwo,
                            filterOptions, joinValue, joinType);
                    // SELECT * over a join returns every column of both tables, so each row
                    // serializes as one array of all those values.
                    IList list = session.CreateSQLQuery(query).List();
                    jsonData = JsonConvert.SerializeObject(list);
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ExceptionLog, 
                            "Custom value",HttpContext.Session.GetString("UserInfo"), ex.ToString(), 1);
                }
                finally
                {
                    session.Close();
                }
                return jsonData;
            }
        }
        [HttpPost]
        public string GetCurrentPage(string uValue)
        {
            string jsonData = "";
            // uValue is checked here and later bound as a parameter. A failed check returns ""
            // without querying.
            if (HelperController.IsValidQuery_blacklist(uValue)  == false)
            {
                return jsonData;
            } 


            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    string query = string.Empty;
                    // trim applies only to the stored PageURL, and uValue is not trimmed, so "
                    // home" does not match a stored "home".
                    query = "select Description as pagename from mmodulespage WHERE trim(PageURL)=:pageUrl";
                    IList list = session.CreateSQLQuery(query).SetParameter("pageUrl", uValue).List();
                    jsonData = JsonConvert.SerializeObject(list);
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ExceptionLog,
                            "Current page name",HttpContext.Session.GetString("UserInfo"), ex.ToString(), 1);
                }
                finally
                {
                    session.Close();
                }
                return jsonData;
            }
        }

        public static DataTable GetUserByUsername(string idCoumnName, string valueColumnName, string tableName, string filterOptions)
        {
            DataTable dt = new DataTable();
            // This uses a separate MySQL connection built from the configured connection string,
            // and the connection closes when the using block ends.
            using (MySqlConnection connection = new MySqlConnection(CommonLibrary.Helper.Config.ConString))
            {
                connection.Open();
                // Parse filter options into a dictionary of field-value pairs
                Dictionary<string, string> filterDictionary = ParseFilters(filterOptions);

                List<string> conditionParts = new List<string>();
                List<MySqlParameter> paramList = new List<MySqlParameter>();

                int paramIndex = 0;
                foreach (var kvp in filterDictionary)
                {
                    string paramName = $"@param{paramIndex}";
                    conditionParts.Add($"{kvp.Key} = {paramName}");
                    paramList.Add(new MySqlParameter(paramName, kvp.Value));
                    paramIndex++;
                }

                string whereClause = conditionParts.Count > 0 ? "WHERE " + string.Join(" AND ", conditionParts) : "";
                string query = $"SELECT {idCoumnName}, {valueColumnName} FROM {tableName} {whereClause};";

                using (MySqlCommand cmd = new MySqlCommand(query, connection))
                {
                    cmd.Parameters.AddRange(paramList.ToArray());

                    using (MySqlDataAdapter adapter = new MySqlDataAdapter(cmd))
                    {
                        adapter.Fill(dt);
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// Conditions split only on the lowercase " and " with spaces. "a=1 AND b=2" stays one
        /// condition, splits into three parts on '=', and is dropped. A part without exactly one
        /// '=' is skipped, and a repeated key keeps its last value.
        /// </summary>
        public static Dictionary<string, string> ParseFilters(string filterString)
        {
            Dictionary<string, string> filters = new Dictionary<string, string>();

            // A null filter returns an empty dictionary, so the caller builds no WHERE clause.
            if (filterString == null)
                return filters;

            // Split by "and"
            string[] conditions = filterString.Split(new string[] { " and " }, StringSplitOptions.None);

            foreach (string condition in conditions)
            {
                string[] parts = condition.Split('=');
                if (parts.Length == 2)
                {
                    string key = parts[0].Trim();
                    string value = parts[1].Trim();
                    filters[key] = value; // Add key-value pair to the dictionary
                }
            }

            return filters;
        }

        /// <summary>
        /// Each row becomes a list of its cell values in column order, and null cells stay as
        /// DBNull.Value. A table with no rows gives an empty outer list.
        /// </summary>
        public static List<List<object>> ConvertDataTableToListOfLists(DataTable dataTable)
        {
            List<List<object>> listOfLists = new List<List<object>>();

            // Loop through each row in the DataTable
            foreach (DataRow row in dataTable.Rows)
            {
                List<object> rowList = new List<object>();

                // Loop through each column in the row
                foreach (DataColumn column in dataTable.Columns)
                {
                    // Add the column value to the row list
                    rowList.Add(row[column]);
                }

                // Add the row list to the list of lists
                listOfLists.Add(rowList);
            }

            return listOfLists;
        }
    }
}
