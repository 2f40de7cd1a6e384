/*
 * Manages module records through NHibernate sessions, with each public action opening its own
 * session and returning a JSON string built by hand. Each write action reads the LoginInfo object
 * from the HTTP session and checks the page-write right before it touches data. SaveUpdateModules
 * deserializes the posted JSON and routes it to Create or Edit. Changes to a module's Active state
 * are copied into muserroledetail rows with the same ModuleID, inside the same transaction as the
 * module change. GetList and GetVersionDetail map native SQL results into flat DTOs and serialize
 * them for the client.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using NHibernate;
using ISession = NHibernate.ISession;
using NHibernate.Criterion;
using NHibernate.Linq;
using NHibernate.Transform;
using Newtonsoft.Json;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.Configuration.Models;
using RalleLor.TMS.Web.Controllers;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace RalleLor.TMS.Web.Areas.Configuration.Controllers
{
    using CommonLibrary = RalleLor.TMS.CommonLibrary.CommonLibrary;

    /// <summary>
    /// MVC controller whose actions return status JSON such as [{"status": ..., "Message": ...}] as
    /// plain strings rather than action results.
    /// </summary>
    public class ModulesController : Controller
    {
        public IActionResult Index()
        {
            // The login info is stored in session as JSON, so it is read out, passed to OpenPage
            // and written back so that any change made while opening the page is kept for later
            // requests.
            LoginInfo userInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            var returnValue = new HelperController().OpenPage(View(), userInfo, this.Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", userInfo);
            return returnValue;
        }

        /// <summary>
        /// Inserts a new module unless its name or order is already taken, and reports the outcome
        /// as a status JSON string.
        /// </summary>
        [HttpPost]
        public String Create(TMSModules newModules, string jsonDataPlaza)
        {
            // Starts out as the success message and is overwritten only on a duplicate or an
            // exception.
            String outputJSON = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (!HelperController.HasRight(loginfo, HelperController.RightType.PageWrite))
                    {
                        // The no-right reply returns from inside the using block, so the finally
                        // block still closes the session.
                        return "[{\"status\": \"noright\"}]";
                    }
                    // IsApprovalRequired is stored directly as the new record's IsApproved flag.
                    Int32 isapproved = Convert.ToInt32(loginfo.IsApprovalRequired);
                    Int32 userId = Convert.ToInt32(loginfo.UserID);
                    Int32 plazaId = Convert.ToInt32(loginfo.PlazaID);
                    Int32 projectId = loginfo.ProjectID;
                    using (ITransaction tx = session.BeginTransaction())
                    {
                        // One query catches a clash on either the module name or the module order.
                        List<TMSModules> availVal = session.Query<TMSModules>().Where(x =>
                                x.ModuleName == newModules.ModuleName || x.ModuleOrder == newModules.ModuleOrder).ToList();
                        if (availVal.Count == 0)
                        {
                            // The new ID is the current maximum plus one, computed inside the
                            // transaction. An empty table or a maximum of 0 gives 1, and a maximum
                            // of 7 gives 8.
                            Int32? m = session.Query<TMSModules>().Max(x => (int?)x.ID);
                            m = ((m ?? 0) == 0) ? 1 : Convert.ToInt32(m) + 1;
                            newModules.ID = (Int32)m;
                            newModules.IsApproved = isapproved;
                            // Approver and approval date are filled in only when approval is
                            // required equals 1, which is also the value copied into IsApproved.
                            if (loginfo.IsApprovalRequired == 1)
                            {
                                newModules.ApprovedBy = loginfo.UserID;
                                newModules.ApprovedDate = DateTime.Now;
                            }
                            newModules.AddedDate = DateTime.Now;
                            newModules.AddedBy = userId;
                            newModules.PlazaID = plazaId;
                            // CPlazaID and MTTMID are written as fixed values for every new
                            // module.
                            newModules.CPlazaID = 0;
                            newModules.ProjectId = projectId;
                            newModules.MTTMID = 27;
                            newModules.Updated = DateTime.Now;
                            newModules.VersionUpdateDate = DateTime.Now;
                            session.SaveOrUpdate(newModules);
                        }
                        else
                        {
                            // Only the first clashing row is examined: a case-insensitive name
                            // match reports the name, otherwise an equal order reports the order.
                            // Either message carries an empty status rather than "success".
                            if (availVal[0].ModuleName.ToLower() == newModules.ModuleName.ToLower())
                            {
                                outputJSON = "[{\"status\":\"\", \"Message\":\"Module name already exists\"}]";
                            }
                            else if (availVal[0].ModuleOrder == newModules.ModuleOrder)
                            {
                                outputJSON = "[{\"status\":\"\", \"Message\":\"Module order already exists\"}]";
                            }
                        }
                        // The commit also runs when nothing was saved. The insert log entry that
                        // follows is written in both cases.
                        tx.Commit();
                    }
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Insert, "Modules", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    // Any exception, including one from the commit, replaces the reply with a
                    // generic alert, and the exception message goes only to the log.
                    outputJSON = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Error, "Modules", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return outputJSON;
        }

        /// <summary>
        /// Updates an existing module of the caller's plaza. It can write version history,
        /// overwrite the entity's fields and then push the Active flag to muserroledetail.
        /// </summary>
        [HttpPost]

        [ValidateAntiForgeryToken]
        public String Edit(TMSModules modulesData, string jsonDataPlaza, Boolean checkDupli)
        {
            // Stays the success message unless a duplicate or an exception replaces it. If no
            // module matches the plaza and ID, it is still returned unchanged.
            string IsUpdateM = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (!HelperController.HasRight(loginfo, HelperController.RightType.PageWrite))
                    {
                        return "[{\"status\": \"noright\"}]";
                    }
                    Int32 modifyby = Convert.ToInt32(loginfo.UserID);
                    Int32 plazaId = Convert.ToInt32(loginfo.PlazaID);
                    Int32 isapproved = Convert.ToInt32(loginfo.IsApprovalRequired);
                    Int32 projectId = loginfo.ProjectID;
                    // The timestamp is built as a quoted literal, for example '2024-01-31
                    // 14:05:09.123', so it can be placed straight into SQL text through
                    // string.Format.
                    String todayDateTime = "'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "'";

                    using (ITransaction tx = session.BeginTransaction())
                    {
                        Boolean availVal = false;
                        // The duplicate check runs only when the caller asks for it and looks at
                        // ModuleOrder alone. Any existing row with that order counts, whatever its
                        // ID.
                        if (checkDupli)
                        {
                            List<TMSModules> newVal = session.Query<TMSModules>().Where(x => x.ModuleOrder == modulesData.ModuleOrder).ToList();
                            availVal = newVal.Count > 0;
                        }
                        if (!availVal)
                        {
                            // The lookup is limited to the plaza in the user's login info, so a
                            // module ID from another plaza finds nothing.
                            TMSModules m = session.Query<TMSModules>().Where(x => x.PlazaID == plazaId && x.ID == modulesData.ID).FirstOrDefault();
                            if (m != null)
                            {
                                {
                                    {
                                        // A history entry is written only when the posted Version
                                        // differs from the stored one. This runs before the
                                        // entity's fields are overwritten and flushed.
                                        if (modulesData.Version != m.Version)
                                        {
                                            //====================Inserting data in module history table
                                            string SQLUp = string.Format(SQLScript.goe.s, modifyby, todayDateTime);
                                            var result = session.CreateSQLQuery(SQLUp)
                                            .ExecuteUpdate();

                                            CommonLibrary.WriteLog(CommonLibrary.LogType.TmsModuleVersionUpdate, "Module Version update history updated in Modules History Table.", HttpContext.Session.GetString("UserInfo"), "",1);
                                        }

                                        // The version and remark are passed as bound parameters,
                                        // with null turned into an empty string. The update
                                        // timestamp is placed into the text as the quoted literal.
                                        var item2 = session.CreateSQLQuery(string.Format
                                            (
                                                " Update MModules set Version=:version, VersionUpdateDate={0},"
                                                + " VersionUpdateRemark=:remark ", todayDateTime
                                            ))
                                            .SetParameter("version", modulesData.Version ?? string.Empty, NHibernateUtil.String)
                                            .SetParameter("remark", modulesData.VersionUpdateRemark ?? string.Empty, NHibernateUtil.String)
                                            .List();

                                        // These assignments change the loaded entity, and
                                        // NHibernate writes them when the transaction commits.
                                        m.ModuleName = modulesData.ModuleName;
                                        m.Description = modulesData.Description;
                                        m.ModuleType = modulesData.ModuleType;
                                        m.Version = modulesData.Version;
                                        m.ImagesName = modulesData.ImagesName;
                                        m.ModuleOrder = modulesData.ModuleOrder;
                                        m.VersionUpdateRemark = modulesData.VersionUpdateRemark;
                                        m.Active = modulesData.Active;
                                        m.ModifyBy = modifyby;
                                        m.ModifyDate = DateTime.Now;
                                        m.ProjectId = projectId;
                                        session.SaveOrUpdate(m);

                                        //Update muserroledetail table > Active = 0 / 1
                                        if (modulesData.Active == (Int16)RecState.Active)
                                        {
                                            // The branch depends on whether the posted Active
                                            // value equals RecState.Active. Both branches format
                                            // the Active value and module ID directly into SQL
                                            // text.
                                            var rs = session.CreateSQLQuery(string.Format(SQLScript.hat.s, modulesData.Active, modulesData.ID))
                                            .ExecuteUpdate();
                                        }
                                        else
                                        {
                                            //Update muserroledetail table when ACTIVE = 0
                                            var rs = session.CreateSQLQuery(string.Format(@" UPDATE muserroledetail SET Active = {0} WHERE ModuleID = {1}  ", modulesData.Active, modulesData.ID))
                                                .ExecuteUpdate();
                                        }
                                    }

                                }
                            }
                        }
                        else
                        {
                            // When the order clash is found, nothing is written and the shared
                            // duplicate message is returned.
                            IsUpdateM = CommonMessage.DuplicateMessage;
                        }
                        tx.Commit();
                    }


                    CommonLibrary.WriteLog(CommonLibrary.LogType.Modify, "Modules", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    // Any exception replaces the reply with the "Not Update." alert. The
                    // transaction is disposed without a commit.
                    IsUpdateM = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                    CommonLibrary.WriteLog(CommonLibrary.LogType.EditError, "Modules", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return IsUpdateM;
        }

        /// <summary>
        /// Entry point that checks the page-write right, deserializes jsonData into a TMSModules
        /// and dispatches on operationType. Create and Edit are called as plain methods here, so
        /// MVC filters such as Edit's antiforgery attribute do not run on this path.
        /// </summary>
        [HttpPost]
        public String SaveUpdateModules(Int32 operationType, String jsonData, string jsonDataPlaza, Boolean checkDupli)
        {
            String ret = string.Empty;
            try
            {
                LoginInfo loginfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                if (HelperController.HasRight(loginfo, HelperController.RightType.PageWrite))
                {
                    TMSModules newData = JsonConvert.DeserializeObject<TMSModules>(jsonData);
                    // An operationType that is neither add nor modify matches no case and returns
                    // the empty string.
                    switch (operationType)
                    {
                        case (Int32)CommonLibrary.OType.OpAdd: //NEW
                            ret = Create(newData, jsonDataPlaza);
                            break;
                        case (Int32)CommonLibrary.OType.OpModify: //UPDATE
                            ret = Edit(newData, jsonDataPlaza, checkDupli);
                            break;
                    }
                }
                else
                {
                    ret = "[{\"status\": \"noright\"}]";
                }
            }
            catch (Exception ex)
            {
                // Unlike Create and Edit, this reply includes the exception message itself. It
                // covers JSON deserialization failures.
                ret = "[{\"status\": \"warning\", \"Message\":\"Error  " + ex.Message + "\"}]";
                CommonLibrary.WriteLog(CommonLibrary.LogType.Error, "Modules", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
            }
            return ret;
        }

        /// <summary>
        /// Returns every row from the native list query as JSON, with a display date added to each
        /// row.
        /// </summary>
        [HttpPost]
        public String GetList()
        {
            string output = "";
            string serqry = "";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {

                    serqry = SQLScript.ppd.s;

                    // AliasToBean maps result columns onto ShowTMSModules properties by alias, so
                    // each selected column's alias must match a property name.
                    var query = session.CreateSQLQuery(serqry).SetResultTransformer(Transformers.AliasToBean<ShowTMSModules>());
                    var items = query.List<ShowTMSModules>();
                    foreach (ShowTMSModules i in items)
                    {
                        // Updated is reformatted day-first, for example 2024-01-31 14:05:09
                        // becomes "31/01/2024 14:05:09".
                        i.UpdatedDate = Convert.ToDateTime(i.Updated).ToString("dd/MM/yyyy HH:mm:ss");
                    }

                    output = Newtonsoft.Json.JsonConvert.SerializeObject(items);
                }
                catch (Exception ex)
                {
                    // On failure the error is logged and the empty string is returned, not a JSON
                    // error object.
                    CommonLibrary.WriteLog(CommonLibrary.LogType.GetListReturnStringError, "Modules", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return output;
        }

        /// <summary>
        /// Result shape for GetVersionDetail. AliasToBean fills it, so the query's column must be
        /// aliased Version.
        /// </summary>
        public class GetVersion
        {
            public string Version { get; set; }     
        }
        /// <summary>
        /// Soft-deletes a module by setting its Active value to RecState.Deleted, and gives the
        /// same value to the module's rows in muserroledetail.
        /// </summary>
        [HttpPost]
        public String Delete(Int32 plazaId, Int32 id)
        {
            using (ISession session = NHibernateHelper.OpenSession())
            {
                String strOut = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";
                try
                {
                    LoginInfo loginfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (HelperController.HasRight(loginfo, HelperController.RightType.PageWrite))
                    {
                        Int32 userId = Convert.ToInt32(loginfo.UserID);
                        {
                            // The module is found by both plaza and ID, and both come from the
                            // request parameters rather than from the login info.
                            TMSModules mmodules = session.Query<TMSModules>().Where
                            (x => x.PlazaID == plazaId && x.ID == id).FirstOrDefault();
                            mmodules.Active = (Int16)RecState.Deleted;
                            mmodules.ModifyBy = userId;
                            mmodules.ModifyDate = DateTime.Now;
                            // The field changes are made before the transaction begins, and the
                            // module save and the role-detail update commit together.
                            using (ITransaction tx = session.BeginTransaction())
                            {
                                session.Save(mmodules);

                                //Update muserroledetail table when ACTIVE = 0
                                var rs = session.CreateSQLQuery(string.Format(@" UPDATE muserroledetail SET Active = {0} WHERE ModuleID = {1}  ", mmodules.Active, mmodules.ID))
                                    .ExecuteUpdate();
                                tx.Commit();
                                // The reply switches to the shared delete message only after a
                                // successful commit. Before that it holds a local success text.
                                strOut = CommonMessage.DeleteSatus;
                            }
                            CommonLibrary.WriteLog(CommonLibrary.LogType.Remove, "Modules", HttpContext.Session.GetString("UserInfo"), "", 1);
                        }
                    }
                    else
                    {
                        strOut = "[{\"status\": \"noright\"}]";
                    }
                }
                catch (Exception ex)
                {
                    // Any exception, including one raised when no module matches, gives the "No
                    // delete." alert.
                    strOut = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                    CommonLibrary.WriteLog(CommonLibrary.LogType.RemoveError, "Modules", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
                return strOut;
            }
        }

        /// <summary>
        /// Returns the rows of the version query as a JSON array of objects that each hold a
        /// Version property. On failure it returns the empty string.
        /// </summary>
        [HttpPost]
        public string GetVersionDetail()
        {
            String output = string.Empty;

            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    // The rows are mapped into the nested GetVersion class by column alias.
                    var query = session.CreateSQLQuery(SQLScript.gqp.s).SetResultTransformer(Transformers.AliasToBean<GetVersion>());
                    var items = query.List<GetVersion>();
                    output = Newtonsoft.Json.JsonConvert.SerializeObject(items);
                }
                catch (Exception ex)
                {
                    CommonLibrary.WriteLog(CommonLibrary.LogType.GetListReturnStringError, "Module Version Details", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return output;
        }


    }
}
