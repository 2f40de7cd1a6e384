/*
 * Serves the pages and string-returning JSON endpoints for three things: a registry of tables, a
 * mapping of those tables to user roles, and emptying a registered table. The page actions pass
 * the session's LoginInfo through HelperController.OpenPage and store it back. SaveUpdateTable
 * parses the posted data and dispatches to Create or Edit. GetList, GetTableDetails and
 * GetRoleWiseTableDetails only read. SaveTableMapping inserts role-table pairs, and
 * TruncateTableData checks a name against the registry before running TRUNCATE and writing a
 * history row. Each action opens its own NHibernate session; the only shared state is the HTTP
 * session's "LoginInfo" and "UserInfo" entries.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Http;
using System.Collections.Generic;
using RalleLor.TMS.CommonLibrary;
using System;
using NHibernate;
using NHibernate.Linq;
using Newtonsoft.Json;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using System.Linq;
using System.Text.RegularExpressions;
using NHibernate.Transform;
using RalleLor.TMS.CommonLibrary.Configuration.Models;
using RalleLor.TMS.Web.Controllers;

namespace RalleLor.TMS.Web.Areas.Configuration.Controllers
{
    /// <summary>
    /// Results mostly come back as a one-element JSON array holding a status and a Message, so
    /// every branch sets a string of that shape rather than returning an IActionResult.
    /// </summary>
    public class TruncateTableController : Controller
    {
        /// <summary>
        /// Reads LoginInfo from the session and lets HelperController.OpenPage choose the result
        /// for this view, given the user and the request path. It then writes the same object back
        /// so the session holds it in whatever state it has after that call.
        /// </summary>
        public IActionResult Index()
        {
            LoginInfo objUser = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult objResult = new RalleLor.TMS.Web.Controllers.HelperController().OpenPage(View(), objUser, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", objUser);
            return objResult;
        }
        /// <summary>
        /// Same pattern as Index, but it explicitly targets the RoleWiseTable view.
        /// </summary>
        public IActionResult RoleWiseTable()
        {
            LoginInfo objUser = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult objResult = new RalleLor.TMS.Web.Controllers.HelperController().OpenPage(View("RoleWiseTable"), objUser, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", objUser);
            return objResult;
        }
        /// <summary>
        /// Same pattern as Index for the RoleWiseTableTruncate view.
        /// </summary>
        public IActionResult RoleWiseTableTruncate()
        {
            LoginInfo objUser = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult objResult = new RalleLor.TMS.Web.Controllers.HelperController().OpenPage(View("RoleWiseTableTruncate"), objUser, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", objUser);
            return objResult;
        }
        /// <summary>
        /// Adds a registry row when no row has the same TableName. It gives the row the next
        /// integer ID and stamps it with the current user and time.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Create(TruncateTable newTable)
        {
            LoginInfo objLogin = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            if (!RalleLor.TMS.Web.Controllers.HelperController.HasRight(objLogin, RalleLor.TMS.Web.Controllers.HelperController.RightType.PageWrite))
            {
                // A caller without PageWrite right gets this before any database work is done.
                return "[{\"status\": \"noright\"}]";
            }
            string message = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {

                    // Fetches any existing rows with the requested name; whether the match ignores
                    // case depends on how the database compares text.
                    List<TruncateTable> obj = session.Query<TruncateTable>().Where(x =>
                    x.TableName == newTable.TableName).ToList();

                    // An insert happens only when the lookup found nothing.
                    if (obj.Count == 0)
                    {
                        LoginInfo objUser = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        using (ITransaction objITrans = session.BeginTransaction())
                        {
                            // The ID is the current maximum plus one. For example, a maximum of 7
                            // gives 8, and an empty table makes Max return null, so the ID becomes
                            // 0 + 1 = 1.
                            int nextID = (session.Query<TruncateTable>().Max(x => (int?)x.ID) ?? 0) + 1;
                            newTable.ID = nextID;
                            newTable.AddedBy = objUser.UserID;
                            newTable.AddedDate = DateTime.Now;
                            session.SaveOrUpdate(newTable);
                            objITrans.Commit();
                        }
                        // The default success text is replaced by the shared save message once the
                        // commit has gone through.
                        message = CommonMessage.SaveMessage;
                    }
                    else if (obj[0].TableName.ToLower() == newTable.TableName.ToLower())
                    {
                        message = "[{\"status\":\"\", \"Message\":\"Table name already exists\"}]";
                    }
                    // The Add log entry is written on every path that throws no exception,
                    // including the duplicate case.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Add, "Truncate Table", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    // The caller only sees a generic alert; the exception text goes to the log
                    // alone.
                    message = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Truncate Table", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return message;
        }
        /// <summary>
        /// Updates the name, type and truncate status of the row with the given id. checkDupli
        /// chooses whether a name clash is checked first.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Edit(int id, TruncateTable tableData, bool checkDupli)
        {
            LoginInfo objLogin = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            if (!RalleLor.TMS.Web.Controllers.HelperController.HasRight(objLogin, RalleLor.TMS.Web.Controllers.HelperController.RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }

            string message = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
            using (var session = NHibernateHelper.OpenSession())
            {

                try
                {
                    LoginInfo objUser = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                    // The modifier ID comes from the session user, so a missing LoginInfo throws
                    // here and ends in the "Not Update." reply.
                    int updateUserid = Convert.ToInt32(objUser.UserID);
                    // Without the duplicate check, the row is loaded and overwritten directly. If
                    // no row has this id, Get returns null, the next assignment throws, and the
                    // catch reports "Not Update."
                    if (checkDupli == false)
                    {
                        TruncateTable truncateTableNew = session.Get<TruncateTable>(id);

                        truncateTableNew.TableName = tableData.TableName;

                        truncateTableNew.TableType = tableData.TableType;
                        truncateTableNew.TruncateStatus = tableData.TruncateStatus;

                        truncateTableNew.ModifyBy = updateUserid;
                        truncateTableNew.ModifyDate = DateTime.Now;
                        using (ITransaction objITrans = session.BeginTransaction())
                        {
                            // The row is already tracked by this session, so committing the
                            // transaction writes the changed fields.
                            session.Save(truncateTableNew);
                            objITrans.Commit();
                            message = CommonMessage.UpdateMessage;
                        }
                    }
                    else
                    {
                        // With checkDupli set, the row being edited also counts as a match. A
                        // request that keeps the current name therefore gets "already exists"
                        // instead of an update.
                        List<TruncateTable> obj = session.Query<TruncateTable>().Where(x =>
                        x.TableName == tableData.TableName).ToList();

                        if (obj.Count == 0)
                        {

                            TruncateTable tModel = session.Get<TruncateTable>(id);

                            tModel.TableName = tableData.TableName;
                            tModel.TableType = tableData.TableType;
                            tModel.TruncateStatus = tableData.TruncateStatus;
                            tModel.ModifyBy = updateUserid;
                            tModel.ModifyDate = DateTime.Now;

                            using (ITransaction objITrans = session.BeginTransaction())
                            {
                                session.Save(tModel);
                                objITrans.Commit();
                            }
                            message = CommonMessage.UpdateMessage;
                        }
                        else
                        {
                            message = "[{\"status\":\"\", \"Message\":\"Table name already exists\"}]";
                        }
                    }
                    // The Update log entry is written for both the updated and the duplicate
                    // outcome.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Update, "Truncate Table", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    // Any failure, including a missing row, ends in this fixed alert, and the
                    // exception text is logged as EditError.
                    message = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.EditError, "Truncate Table", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return message;
        }
        /// <summary>
        /// Single posting point for the registry form. It checks the right, parses jsonData into a
        /// TruncateTable, and routes by operationType. Create and Edit are called here as plain
        /// methods, and each repeats its own right check.
        /// </summary>
        [HttpPost]
        public string SaveUpdateTable(int operationType, string jsonData, bool checkDupli)
        {
            string result = string.Empty;
            try
            {
                LoginInfo objLogin = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                if (RalleLor.TMS.Web.Controllers.HelperController.HasRight(objLogin, RalleLor.TMS.Web.Controllers.HelperController.RightType.PageWrite))
                {
                    // Null or malformed jsonData throws here and is turned into the warning reply
                    // below.
                    TruncateTable obj = JsonConvert.DeserializeObject<TruncateTable>(jsonData);
                    // An operationType that is neither Create nor Edit matches no case, so the
                    // reply is an empty string.
                    switch (operationType)
                    {
                        case (int)CommonLibrary.CommonLibrary.OperationType.Create:
                            result = Create(obj);
                            break;
                        case (int)CommonLibrary.CommonLibrary.OperationType.Edit:
                            // The id to edit is read from the posted object itself, not from a
                            // separate parameter.
                            result = Edit(obj.ID, obj, checkDupli);
                            break;
                    }
                }
                else
                {
                    result = "[{\"status\": \"noright\"}]";
                }
            }
            catch (Exception objError)
            {
                // Unlike the other error replies, this one puts the exception message into the
                // text sent to the client.
                result = "[{\"status\": \"warning\", \"Message\":\"Error  " + objError.Message + "\"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Truncate Table", HttpContext.Session.GetString("UserInfo"), objError.Message, 1);
            }
            return result;
        }
        /// <summary>
        /// Returns every registry row as a JSON array. On failure the error is logged and an empty
        /// string, not JSON, is returned.
        /// </summary>
        [HttpPost]
        public string GetList()
        {
            string result = "";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {

                    var data = session.Query<TruncateTable>().ToList();
                    result = JsonConvert.SerializeObject(data);

                }
                catch (Exception objError)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.FetchError, "Truncate Table", HttpContext.Session.GetString("UserInfo"), objError.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// Builds one object that holds all registered tables and all user roles, for filling the
        /// role-wise permission page.
        /// </summary>
        [HttpPost]
        public string GetTableDetails()
        {
            string result = string.Empty;
            string sQuery = string.Empty;
            GetTableList objGroup = new GetTableList();
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {

                    // AliasToBean maps result columns to properties by name, so these selected
                    // column names must match the properties of TableList, and later of RoleList.
                    sQuery = @" Select TableID, TableName, TruncateStatus from truncatetabledata ";
                    var query = session.CreateSQLQuery(sQuery).SetResultTransformer(Transformers.AliasToBean<TableList>());
                    IList<TableList> TableListAll = query.List<TableList>();
                    objGroup.Table = TableListAll.ToList();

                    sQuery = @" Select UserRoleID, Description from muserrole ";
                    var queryR = session.CreateSQLQuery(sQuery).SetResultTransformer(Transformers.AliasToBean<RoleList>());
                    IList<RoleList> RoleListAll = queryR.List<RoleList>();
                    objGroup.Role = RoleListAll.ToList();

                    // The serialized object carries both lists, under Table and Role.
                    result = JsonConvert.SerializeObject(objGroup);
                }
                catch (Exception objError)
                {
                    // On failure the reply stays an empty string.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.FetchError, "Role Wise Table Permission", HttpContext.Session.GetString("UserInfo"), objError.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// Saves a list of table-to-role pairs in one transaction, skipping any pair that already
        /// exists.
        /// </summary>
        [HttpPost]
        public string SaveTableMapping(string jsonData, bool checkDupli)
        {
            // Pre-set to the save message; any exception replaces it with CommonMessage.Failed.
            string result = CommonMessage.SaveMessage;
            LoginInfo objUser = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            if (!RalleLor.TMS.Web.Controllers.HelperController.HasRight(objUser, RalleLor.TMS.Web.Controllers.HelperController.RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
            using (var session = NHibernateHelper.OpenSession())
            {
                using (ITransaction objITrans = session.BeginTransaction())
                {

                    try
                    {
                        // Every double quote is stripped before parsing, so the text reaches
                        // Newtonsoft.Json with unquoted names and values.
                        List<TableMappingSave> objTableMappingSave = JsonConvert.DeserializeObject<List<TableMappingSave>>(jsonData.Replace("\"", ""));

                        // The highest existing ID is read once, and new IDs are then counted up in
                        // memory. For example, a maximum of 12 and three new pairs give IDs 13, 14
                        // and 15.
                        int? nextId = session.Query<TableMappingSave>().Max(x => (int?)x.ID);
                        foreach (TableMappingSave items in objTableMappingSave)
                        {

                            // Each pair is checked against the database by TableID and UserRoleID.
                            TableMappingSave oDatail = session.Query<TableMappingSave>().Where(x => x.TableID == items.TableID &&
                            x.UserRoleID == items.UserRoleID).FirstOrDefault();

                            // An existing pair is left unchanged and uses up no ID.
                            if (oDatail != null)
                                continue;
                            // A null maximum, meaning no rows yet, starts numbering at 1;
                            // otherwise the last ID is increased by one.
                            nextId = nextId == null ? 1 : (nextId == null ? null : (int?)nextId.Value + 1);

                            items.ID = nextId.Value;
                            items.AddedBy = objUser.UserID;
                            items.AddedDate = DateTime.Now;

                            session.SaveOrUpdate(items);

                        }
                        // A single commit covers all pairs, so an exception on any item rolls back
                        // the whole batch.
                        objITrans.Commit();
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Add, "Role Wise Table Permission", HttpContext.Session.GetString("UserInfo"), "", 1);
                        result = CommonMessage.SaveMessage;
                    }
                    catch (Exception ex)
                    {
                        // Rolls back through the session's current transaction, which is the one
                        // opened above.
                        session.Transaction.Rollback();
                        result = CommonMessage.Failed;
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Role Wise Table Permission", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                    }
                    finally
                    {
                        session.Close();
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Lists the tables mapped to one role, with each table's name joined from the registry
        /// table.
        /// </summary>
        [HttpPost]
        public string GetRoleWiseTableDetails(int roleId)
        {
            string result = string.Empty;
            string sQuery = string.Empty;
            GetTblList objGroup = new GetTblList();
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {

                    // roleId is an int, so only digits are spliced into the quoted comparison.
                    sQuery = @" Select
                               mrb.UserRoleID, mrb.TableID, tdt.TableName from tabledataaccess  mrb
                               inner join truncatetabledata tdt on (tdt.TableID=mrb.TableID)
                               where mrb.UserRoleID = '" + roleId.ToString() + @"' ";
                    // Rows are mapped by column alias onto TruncateTableList and returned under
                    // the TruncateTable property of GetTblList.
                    var query = session.CreateSQLQuery(sQuery).SetResultTransformer(Transformers.AliasToBean<TruncateTableList>());
                    IList<TruncateTableList> TableListAll = query.List<TruncateTableList>();
                    objGroup.TruncateTable = TableListAll.ToList();

                    result = JsonConvert.SerializeObject(objGroup);
                }
                catch (Exception objError)
                {
                    // On failure the reply stays an empty string.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.FetchError, "Role Wise Table Truncate", HttpContext.Session.GetString("UserInfo"), objError.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return result;
        }


        /// <summary>
        /// Empties one registered table, writes a history row and logs each step. Everything runs
        /// inside one transaction, so a failure rolls back what that transaction covers.
        /// </summary>
        [HttpPost]
        public string TruncateTableData(int tableId, string tableName, int userRoleId)
        {
            string result = string.Empty;
            LoginInfo objUser = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            if (!RalleLor.TMS.Web.Controllers.HelperController.HasRight(objUser, RalleLor.TMS.Web.Controllers.HelperController.RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
            // The time is taken once and wrapped in single quotes so it can go straight into the
            // history SQL as a literal.
            string nowDT = "'" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "'";
            bool result1 = false;
            using (var session = NHibernateHelper.OpenSession())
            {
                using (ITransaction objITrans = session.BeginTransaction())
                {
                    try
                    {
                        
                        // A tableId of 0 skips all work and the commit, and returns an empty
                        // string.
                        if (tableId != 0)
                        {
                            // The name is placed into SQL text through string.Format. Because of
                            // that, only letters, digits and underscores are accepted, and a null
                            // name is rejected.
                            if (tableName == null || !Regex.IsMatch(tableName, "^[A-Za-z0-9_]+$"))
                            {
                                throw new ArgumentException("Invalid table name.");
                            }

                            // The name must also match the registry row for tableId, ignoring
                            // case, so only registered tables can be emptied.
                            TruncateTable registeredTable = session.Get<TruncateTable>(tableId);
                            if (registeredTable == null || registeredTable.TableName == null
                                || !string.Equals(registeredTable.TableName, tableName, StringComparison.OrdinalIgnoreCase))
                            {
                                throw new ArgumentException("Invalid table name.");
                            }

                            // Every row is read only to learn whether the table is empty; an empty
                            // table gets the "already truncated" reply and no history row.
                            string selectQuery = string.Format(@" SELECT * from {0}", tableName);
                            var list = session.CreateSQLQuery(selectQuery).List();

                            if (list.Count != 0)
                            {

                                // For tableId 44, the truncate is followed by an update of every
                                // mlaneconfiguration row: ReceiptNumber and TransactionNumber are
                                // set to 10000 and OfflineFloatNumber to 0.
                                if (tableId == 44)
                                {

                                    string sQueryTableTrounce = string.Format(" TRUNCATE TABLE {0}", tableName);
                                    int iQueryTableTrounce = session.CreateSQLQuery(sQueryTableTrounce).ExecuteUpdate();

                                    string sQueryUpdateMLane = string.Format(" Update mlaneconfiguration set ReceiptNumber={0}, TransactionNumber={1}, OfflineFloatNumber={2}", 10000, 10000, 0);
                                    int iQueryUpdateMLane = session.CreateSQLQuery(sQueryUpdateMLane).ExecuteUpdate();

                                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Truncate, "Update mlaneconfiguration table", HttpContext.Session.GetString("UserInfo"), "", 1);
                                    result1 = true;
                                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Truncate, "Truncate table Data of " + tableName + " table", HttpContext.Session.GetString("UserInfo"), "", 1);
                                    result = "[{\"status\": \"success\", \"Message\":\"" + tableName + " table truncated successfully.\"}]";
                                }
                                else
                                {
                                    string sQueryTableTrounce = string.Format(" TRUNCATE TABLE {0}", tableName);
                                    int iQueryTableTrounce = session.CreateSQLQuery(sQueryTableTrounce).ExecuteUpdate();
                                    result1 = true;
                                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Truncate, "Truncate table Data of " + tableName + " table", HttpContext.Session.GetString("UserInfo"), "", 1);
                                    result = "[{\"status\": \"success\", \"Message\":\"" + tableName + " table truncated successfully.\"}]";

                                }
                            }
                            else
                            {
                                result = "[{\"status\": \"alert\", \"Message\":\"Table " + tableName + " already truncated.\"}]";
                            }

                            // A history row is written only when a truncate actually ran.
                            if (result1 == true)
                            {

                                // The shared format string receives userRoleId, tableId, the user
                                // ID and the quoted time, in that order.
                                string sQueryTableHistory = string.Format(RalleLor.TMS.CommonLibrary.CommonLibrary.InsertTableTruncateHistory, userRoleId, tableId, objUser.UserID, nowDT);
                                int iQueryTableHistory = session.CreateSQLQuery(sQueryTableHistory).ExecuteUpdate();


                                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Truncate, "Table Truncate history inserted in TableTruncate_history.", HttpContext.Session.GetString("UserInfo"), "", 1);
                            }

                            // The commit covers the truncate, the optional configuration update
                            // and the history insert.
                            objITrans.Commit();
                        }
                    }
                    catch (Exception objError)
                    {
                        session.Transaction.Rollback();
                        // On the validation paths tableName is still the raw input, and it is
                        // echoed here.
                        result = "[{\"status\": \"alert\", \"Message\":\"Failed to truncate " + tableName + " table\"}]";
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Truncate, "Failed to truncated Table Data of " + tableName + " table", HttpContext.Session.GetString("UserInfo"), objError.Message, 1);
                    }
                    finally
                    {
                        session.Close();
                    }
                }
            }
            return result;
        }



    }
}
