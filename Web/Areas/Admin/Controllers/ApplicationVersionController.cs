/*
 * Serves an admin page for application version records: it renders the page, then answers AJAX
 * posts with JSON strings. Create and Edit each open their own NHibernate session and transaction,
 * read the session's LoginInfo for the acting user, and report success, no right or an alert as a
 * one-element JSON status array. SaveUpdateAppVersion deserializes a posted JSON record and routes
 * it to one of them. New records get an ID one above the current highest ID, read inside the
 * saving transaction. GetList and GetCurVersion run native SQL and return the rows as JSON, and
 * errors caught in the try blocks are logged through CommonLibrary.WriteLog.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Dialect.Function;
using NHibernate.Transform;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.Helper;
using RalleLor.TMS.Web.Controllers;
using static RalleLor.TMS.Web.Controllers.HelperController;
using ISession = NHibernate.ISession;

namespace RalleLor.TMS.Web.Areas.Admin.Controllers
{
    using CommonLibrary = RalleLor.TMS.CommonLibrary.CommonLibrary;

    public class ApplicationVersionController : Controller
    {



        /// <summary>
        /// Reads the LoginInfo stored as JSON in session state and lets HelperController.OpenPage
        /// pick the result for this view, user and request path. It then writes the same object
        /// back, so any change made to it during that call is kept in the session.
        /// </summary>
        public IActionResult Index()
        {

            var CurrentUser = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

            var result = new HelperController().OpenPage(View(), CurrentUser, Request.Path.ToString());

            HttpContext.Session.SetObjectAsJson("LoginInfo", CurrentUser);

            return result;
        }



        /// <summary>
        /// Inserts one record inside a single transaction. The write right is checked before any
        /// session is opened. An exception after that turns the result into the "alert" status and
        /// is logged. Because the commit is then skipped, disposing the transaction leaves nothing
        /// saved.
        /// </summary>
        [HttpPost]
        public string Create(ApplicationVersion newAppVersion)
        {
            if (!HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), RightType.PageWrite))
                return "[{\"status\": \"noright\"}]";
            string result = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";

            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // If no LoginInfo is in session, reading its members throws, and the catch
                    // returns the alert status.
                    var LoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                    int IsApprovalRequired = Convert.ToInt32(LoginInfo.IsApprovalRequired);

                    int CurUser = Convert.ToInt32(LoginInfo.UserID);

                    int cpid = Convert.ToInt32(LoginInfo.PlazaID);

                    int projectID = LoginInfo.ProjectID;

                    using (ITransaction tran = session.BeginTransaction())
                    {

                        int? maxID1 = session.Query<ApplicationVersion>().Max(x => (int?)x.ID);

                        ApplicationVersion maxver = (from x in session.Query<ApplicationVersion>()
                                                 where x.ID == maxID1
                                                 select x).FirstOrDefault();

                        int MajorVersion = 0;
                       
                        if (maxver == null || maxver.ReasonOfChange == null)
                        {
                            MajorVersion = 1;
                        }
                        else
                        {
                            string[] myString = maxver.ReasonOfChange.Split('.');
                            string currentMajor = myString[0];
                            MajorVersion = 1;
                        }


                        // The new ID is one above the current highest. A highest ID of 7 gives 8.
                        // On an empty table Max returns null, the comparison with 0 is false,
                        // Convert.ToInt32 turns the null into 0, and the first ID becomes 1.
                        int? maxID = session.Query<ApplicationVersion>().Max(x => (int?)x.ID);
                        maxID = maxID == 0 ? 1 : Convert.ToInt32(maxID) + 1;

                        newAppVersion.ID = maxID.Value;

                        // AddedDate is the server's local time and AddedBy the logged-in user's
                        // ID, overwriting whatever the client sent.
                        newAppVersion.AddedDate = DateTime.Now;
                        newAppVersion.ReasonOfChange = newAppVersion.ReasonOfChange == null ? newAppVersion.ReasonOfChange : newAppVersion.ReasonOfChange;
                        newAppVersion.AddedBy = CurUser;

                        session.SaveOrUpdate(newAppVersion);

                        tran.Commit();
                    }
                    // The save log entry is written only after a successful commit, since any
                    // exception jumps straight to the catch.
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Save, "Application Version", HttpContext.Session.GetString("UserInfo"), "", 1);
                }

                catch (Exception ex)
                {
                    result = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Error, "Application Version", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return result;

        }


        /// <summary>
        /// Updates the record identified by appVersionData.ID with the posted fields, inside one
        /// transaction. Besides the write right, it requires a valid anti-forgery token when
        /// reached as an action.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Edit(int id, ApplicationVersion appVersionData ,bool checkDupli)
        {
            if (!HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), RightType.PageWrite))
                return "[{\"status\": \"noright\"}]";
            string result = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    var LoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                    int CurUser = Convert.ToInt32(LoginInfo.UserID);

                    int cpid = Convert.ToInt32(LoginInfo.PlazaID);

                    int IsApprovalRequired = Convert.ToInt32(LoginInfo.IsApprovalRequired);

                    int projectID = LoginInfo.ProjectID;

                    using (ITransaction tran = session.BeginTransaction())

                    {


                        bool duplicate1 = false;


                
                        // With checkDupli set, any existing row with the same NewVersion counts as
                        // a duplicate, including the row being edited. Resaving record 4 with its
                        // own NewVersion "2.1" returns the "already exist" alert. Without
                        // checkDupli no check is made.
                        if (checkDupli)
                            {
                                var dupli = session
                                    .Query<ApplicationVersion>()
                                    .Where(x => x.NewVersion == appVersionData.NewVersion)
                                    .ToList();

                                if (dupli.Count != 0)
                                {
                                    duplicate1 = true;
                                }
                                else
                                {
                                    duplicate1 = false;
                                }
                            }
                        

                        if (!duplicate1)
                        {
                        // The record to change is found by the ID inside appVersionData.
                        ApplicationVersion appVersionMaster = (from x in session.Query<ApplicationVersion>()
                                                      where x.ID == appVersionData.ID
                                                      select x).FirstOrDefault();

                        int? maxID1 = session.Query<ApplicationVersion>().Max(x => (int?)x.ID);

                        ApplicationVersion maxver = (from x in session.Query<ApplicationVersion>()
                                                 where x.ID == maxID1
                                                 select x).FirstOrDefault();

                        int MajorVersion = 0;

                        if (maxver.ReasonOfChange == null)
                        {
                            MajorVersion = 1;
                        }

                            // If no row has that ID, nothing is changed, yet the result stays
                            // "Updated successfully."
                            if (appVersionMaster != null)
                            {
                                // Only the editable fields are copied. ID, AddedBy and AddedDate
                                // keep their stored values, while ModifyBy and ModifyDate record
                                // who changed the row and when.
                                appVersionMaster.NewVersion = appVersionData.NewVersion;
                                appVersionMaster.NewVersionDate = appVersionData.NewVersionDate;
                                appVersionMaster.ReasonOfChange = appVersionMaster.ReasonOfChange == null ? appVersionData.ReasonOfChange : appVersionData.ReasonOfChange;
                                appVersionMaster.DeployedBy = appVersionData.DeployedBy;
                                appVersionMaster.VerifiedBy = appVersionData.VerifiedBy;
                                appVersionMaster.Remarks = appVersionData.Remarks;

                                appVersionMaster.ModifyBy = CurUser;
                                appVersionMaster.ModifyDate = DateTime.Now;

                                session.SaveOrUpdate(appVersionMaster);

                            }
                        }
                        else
                        {
                            // The duplicate case still reaches the commit below with no pending
                            // changes, and the Edit log entry is written as well.
                            result = "[{\"status\": \"alert\", \"Message\":\"" + appVersionData.NewVersion + " Version already exist.\"}]";
                        }


                       
                       
                        tran.Commit();
                    }

                        CommonLibrary.WriteLog(CommonLibrary.LogType.Edit, "Application Version", HttpContext.Session.GetString("UserInfo"), "", 1);
    
                }
                

                catch (Exception ex)
                {
                    result = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Error, "Application Version", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return result;

        }


        /// <summary>
        /// Single save entry point for the page. jsonData is deserialized into an
        /// ApplicationVersion; operationType 1 creates it and 2 updates the record with the ID in
        /// the JSON. Any other value returns an empty string. The write right is checked here and
        /// again inside Create and Edit.
        /// </summary>
        [HttpPost]
        public string SaveUpdateAppVersion(int operationType, string jsonData, bool checkDupli)
        {
            string result = string.Empty;

            try
            {
                var LoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                if (HasRight(LoginInfo, RightType.PageWrite))
                {

                    // Malformed JSON throws here and comes back as the "warning" status.
                    var versionData = Newtonsoft.Json.JsonConvert.DeserializeObject<ApplicationVersion>(jsonData);

                    switch (operationType)
                    {
                        case 1:
                            result = Create(versionData);
                            break;
                        case 2:
                            // checkDupli is passed through, so the caller decides whether the
                            // NewVersion duplicate check runs.
                            result = Edit(versionData.ID, versionData, checkDupli);
                            break;

                    }
                }
                else
                    result = "[{\"status\": \"noright\"}]";

            }
            catch (Exception ex)
            {
                // Unlike Create and Edit, this status carries the exception message itself.
                result = "[{\"status\": \"warning\", \"Message\":\"Error  " + ex.Message + "\"}]";
                CommonLibrary.WriteLog(CommonLibrary.LogType.Error, "Application Version", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
            }

            return result;
        }


        /// <summary>
        /// Returns every applicationversion row, highest ID first, as a JSON array. On error it
        /// returns a one-element array with status "Failed" instead, so callers must handle both
        /// shapes.
        /// </summary>
        [HttpPost]
        public string GetList()
        {
            string result = "";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    var LoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                    string query = @"SELECT
  applicationversion.ID,
  applicationversion.NewVersion,
  applicationversion.NewVersionDate,
  applicationversion.ReasonOfChange,
  applicationversion.DeployedBy,
  applicationversion.VerifiedBy,
  applicationversion.Remarks,
  applicationversion.AddedBy,
  applicationversion.AddedDate,
  applicationversion.ModifyBy,
  applicationversion.ModifyDate
FROM applicationversion
ORDER BY ID Desc, ID DESC";

                       // AddEntity maps each result row onto the ShowApplicationVersion entity, so
                       // the selected column names have to match that entity's mapping.
                       var version = session.CreateSQLQuery(query)

                      .AddEntity("CS", typeof(ShowApplicationVersion))
                      .List();

                    result = Newtonsoft.Json.JsonConvert.SerializeObject(version);
                }
                catch (Exception ex)
                {

                    result = "[{\"status\": \"Failed\"}]";
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Error, "Application Version", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);

                }
                finally
                {
                    session.Close();
                }
            }
            return result;

        }

        [HttpPost]
        public string UpdateDeleteData(string a, string ab, string abc, string id, int OperationType)
        {
            string result = @"Success";

            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {

                }
                catch (Exception ex)
                {
                    result = @"Fail";
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Error, "Application Version", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }

            return result;
        }





        /// <summary>
        /// Returns, as a JSON array, the modulesversion row with the largest VersionId for the
        /// application type given in id, or "[]" when there is none. On an exception it only logs
        /// and returns an empty string, which is not JSON.
        /// </summary>
        [HttpPost]

        public string GetCurVersion(int id)
        {

            string versions = string.Empty;
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    var LoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                    // Build is aliased to Version so AliasToBean can fill GetVersion by property
                    // name. The application type is bound as a parameter rather than concatenated,
                    // and the LIMIT clause requires a database dialect that supports it.
                    IQuery x = session.CreateSQLQuery
                 (" SELECT VersionId, Build AS 'Version' FROM modulesversion WHERE ApplicationType = :applicationType order by versionId desc limit 1")
                 .SetParameter("applicationType", id)
                 .SetResultTransformer(Transformers.AliasToBean<GetVersion>());

                    IList<GetVersion> versionDetail = x.List<GetVersion>();

                    versions = Newtonsoft.Json.JsonConvert.SerializeObject(versionDetail);
                }
                catch (Exception ex)
                {
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Error, "Module Version Details", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }

            }

            return versions;

        }

        /// <summary>
        /// Result shape for GetCurVersion: its property names must match the SQL column aliases for
        /// the transformer to set them.
        /// </summary>
        public class GetVersion

        {
            public uint VersionId { get; set; }
            public string Version { get; set; }

        }


        /// <summary>
        /// Saves a list of records in one transaction, with consecutive IDs taken from a single
        /// read of the highest ID. With a highest ID of 5 and three items, they get 6, 7 and 8. An
        /// exception on any item skips the commit, so none are saved. An empty list saves nothing
        /// but still returns success and writes the log.
        /// </summary>
        [HttpPost]
        public string TestSaveMultiple(List<ApplicationVersion> newAppVersion)
        {
            if (!HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), RightType.PageWrite))
                return "[{\"status\": \"noright\"}]";
            string result = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";

            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    var LoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                    int IsApprovalRequired = Convert.ToInt32(LoginInfo.IsApprovalRequired);

                    int CurUser = Convert.ToInt32(LoginInfo.UserID);

                    int cpid = Convert.ToInt32(LoginInfo.PlazaID);

                    int projectID = LoginInfo.ProjectID;

                    using (ITransaction tran = session.BeginTransaction())
                    {
                        int? maxID = session.Query<ApplicationVersion>().Max(x => (int?)x.ID);

                        foreach (var item in newAppVersion)
                        {

                            // Uses the same rule as Create, applied once per item, so each item
                            // gets the previous item's ID plus one.
                            maxID = maxID == 0 ? 1 : Convert.ToInt32(maxID) + 1;

                            item.ID = maxID.Value;

                            item.AddedDate = DateTime.Now;

                            item.AddedBy = CurUser;

                            session.SaveOrUpdate(item);

                        }

                        tran.Commit();
                    }
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Save, "Application Version", HttpContext.Session.GetString("UserInfo"), "", 1);
                }

                catch (Exception ex)
                {
                    result = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Error, "Application Version", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return result;

        }


    }


}
