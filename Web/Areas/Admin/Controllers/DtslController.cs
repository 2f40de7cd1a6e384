/*
 * Serves the DTSL admin page and two AJAX posts over the dtsltableslist table, using native SQL
 * through NHibernate. GetDtslDetails runs two queries, one for distinct lane numbers and one for
 * all table rows, and returns both in one JSON object. SaveDtsl receives edited rows and writes
 * each row's TFDStatus inside a single transaction, so the updates commit together or are all
 * rolled back.
 */
#pragma warning disable CS1591

namespace RalleLor.TMS.Web.Areas.Admin.Controllers
{
    using FluentNHibernate.Data;
    using Microsoft.AspNetCore.Http;
    using Microsoft.AspNetCore.Mvc;
    using NHibernate;
    using NHibernate.Transform;
    using Newtonsoft.Json;
    using RalleLor.TMS.CommonLibrary;
    using RalleLor.TMS.CommonLibrary.Admin;
    using RalleLor.TMS.CommonLibrary.Admin.Models;
    using RalleLor.TMS.Web.Controllers;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;
    using ISession = NHibernate.ISession;
    using RalleLor.TMS.CommonLibrary.Configuration.Models;

    public class DtslController : Controller
    {
        /// <summary>
        /// Load the Dtsl Page
        /// </summary>
        /// <returns></returns>
        public IActionResult Index()
        {
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult actionResult = new HelperController().OpenPage(View(), loginInfo, this.Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            return actionResult;
        }

        /// <summary>
        /// Get table list from DB to Table & Lane dropdown
        /// </summary>
        /// <returns>List to Json string</returns>
        [HttpPost]
        public string GetDtslDetails()
        {
            string result = string.Empty;
            string sql = string.Empty;
            
            // Both query results are placed on this container so the client gets Lane and
            // TableList in one JSON response.
            GetDtslTableList objGetDTSLTableList = new GetDtslTableList();

            using (ISession session = NHibernateHelper.OpenSession())

            {
                try
                {
                    sql = " Select distinct LaneNo from dtsltableslist ";
                    // AliasToBean maps result columns to properties by name, so the selected
                    // column names must match the properties of LaneList and DtslTableList.
                    IQuery query = session.CreateSQLQuery(sql).SetResultTransformer(Transformers.AliasToBean<LaneList>());
                    IList<LaneList> items = query.List<LaneList>();
                    objGetDTSLTableList.Lane = items.ToList();

                    // No lane filter or ordering is applied, so every row for every lane is
                    // returned.
                    sql = " Select TableValue, TablesName, LaneNo from dtsltableslist ";
                    IQuery query1 = session.CreateSQLQuery(sql).SetResultTransformer(Transformers.AliasToBean<DtslTableList>());
                    IList<DtslTableList> items1 = query1.List<DtslTableList>();
                    objGetDTSLTableList.TableList = items1.ToList();

                    result = (JsonConvert.SerializeObject(objGetDTSLTableList));
                }
                catch (Exception ex)
                {
                    CommonLibrary.WriteLog(CommonLibrary.LogType.GetError, "DTSL Table", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            // If either query fails, the empty string is returned and only the log records the
            // error.
            return result;
        }

        /// <summary>
        /// Each posted row is matched on TableValue, TablesName and LaneNo together, and only its
        /// TFDStatus is changed.
        /// </summary>
        [HttpPost]
        public string SaveDtsl(List<DtslSave> tableDetails)
        {
            // Replaced by the update message on commit or by the failure message.
            string resultMessage = CommonMessage.SaveMessage;
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            using (ISession session = NHibernateHelper.OpenSession())

            {
                using (var transaction = session.BeginTransaction())
                {
                    try
                    {
                        // A null list commits an empty transaction and still reports the update
                        // message.
                        if (tableDetails != null)
                        {
                            foreach (var item in tableDetails)
                            {
                                // Values are bound as named parameters rather than joined into the
                                // SQL text; a row that matches nothing updates zero rows without
                                // raising an error.
                                string InsertSQL = " UPDATE dtsltableslist set TFDStatus=:tfdStatus where TableValue=:tableValue and TablesName=:tablesName and LaneNo=:laneNo";
                                int rowsAffected = session.CreateSQLQuery(InsertSQL)
                                    .SetParameter("tfdStatus", item.TFDStatus)
                                    .SetParameter("tableValue", item.TableValue)
                                    .SetParameter("tablesName", item.TablesName)
                                    .SetParameter("laneNo", item.LaneNo)
                                    .ExecuteUpdate();
                            }
                        }

                        transaction.Commit();
                        CommonLibrary.WriteLog(CommonLibrary.LogType.Edit, "DTSL Table", HttpContext.Session.GetString("UserInfo"), "", 1);
                        resultMessage = CommonMessage.UpdateMessage;
                    }
                    catch (Exception ex)
                    {
                        // Rollback undoes every update already run in this call, so a failure on
                        // one row leaves all rows unchanged.
                        session.Transaction.Rollback();
                        resultMessage = CommonMessage.Failed;
                        CommonLibrary.WriteLog(CommonLibrary.LogType.EditError, "DTSL Table", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                    }
                    finally
                    {
                        session.Close();
                    }
                }
            }
            return resultMessage;
        }
    }
}

#pragma warning restore CS1591
