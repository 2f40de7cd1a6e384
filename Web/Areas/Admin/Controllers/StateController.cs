/*
 * Serves the admin page for states and answers its AJAX posts with JSON strings, some written by
 * hand and some produced by Json.NET. Each write action reads LoginInfo from the HTTP session and
 * checks the PageWrite right through HelperController. It then opens its own NHibernate session,
 * changes data inside a transaction and records the outcome through CommonLibrary.WriteLog.
 * SaveUpdateState deserializes a posted MState and routes it to Create or Edit by an operation
 * code, so those two actions also run as ordinary method calls. Delete only marks a state
 * inactive. The read actions return index/value lists for drop-downs, or the state list from a
 * stored SQL query.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using NHibernate;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.Web.Controllers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ISession = NHibernate.ISession;

namespace RalleLor.TMS.Web.Areas.Admin.Controllers
{
    /// <summary>
    /// Holds no fields; everything shared between requests is read from the HTTP session under the
    /// LoginInfo and UserInfo keys.
    /// </summary>
    public class StateController : Controller
    {
        /// <summary>
        /// Builds the page through HelperController.OpenPage from the session's LoginInfo and the
        /// request path. The same object is then written back, so any change made to it during
        /// OpenPage is kept in the session.
        /// </summary>
        public IActionResult Index()
        {
            var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            var retPage = new HelperController().OpenPage(View(), loginInfo, this.Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            return retPage;
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Create(MState newState)
        {
            // The rights check comes before any database work; a caller without PageWrite gets a
            // one-element array with status noright, and nothing is written.
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
            var response = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    session.Clear();

                    // Only the names are fetched, because only the count matters. A name counts as
                    // a duplicate only within the same country. For example, "Goa" under country 1
                    // and "Goa" under country 2 may both exist, but a second "Goa" under country 1
                    // is rejected.
                    var sameNameStates = session.Query<MState>()
                        .Where(x => x.StateName == newState.StateName && x.CountryID == newState.CountryID)
                        .Select(x => x.StateName).ToList();

                    if (sameNameStates.Count == 0)
                    {
                        // The new key is the current maximum ID plus one, so a table whose highest
                        // ID is 41 gives 42. The cast to int? lets an empty table yield null
                        // instead of failing, and the next line turns that null into 1.
                        int? newStateID = session.Query<MState>().Max(x => (int?)x.ID);
                        newStateID = newStateID == null ? 1 : newStateID + 1;
                        var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        // The login's approval flag is stored as the record's IsApproved value.
                        // When the flag is 1, the record is also stamped as approved by the
                        // current user at the current time. When it is 0, the approval fields keep
                        // whatever was posted.
                        int IsApproved = Convert.ToInt32(loginInfo.IsApprovalRequired);
                        int addby = Convert.ToInt32(loginInfo.UserID);

                        using (ITransaction transaction = session.BeginTransaction())
                        {
                            newState.ID = (int)newStateID;
                            newState.IsApproved = IsApproved;

                            if (loginInfo.IsApprovalRequired == 1)
                            {
                                newState.ApprovedBy = loginInfo.UserID;
                                newState.ApprovedDate = System.DateTime.Now;
                            }

                            newState.AddedDate = System.DateTime.Now;
                            newState.AddedBy = addby;
                            // The entity already carries its assigned ID before SaveOrUpdate. If
                            // the commit throws, the catch below replaces the response with the
                            // alert message.
                            session.SaveOrUpdate(newState);
                            transaction.Commit();
                            response = CommonMessage.SaveMessage;
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.INSERT, "State", HttpContext.Session.GetString("UserInfo"), "", 1);
                        }
                    }
                    else
                    {
                        // The duplicate outcome returns CommonMessage.DuplicateMessage and writes
                        // the same INSERT log entry as a successful save.
                        response = CommonMessage.DuplicateMessage;
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.INSERT, "State", HttpContext.Session.GetString("UserInfo"), "", 1);
                    }
                }
                catch (Exception exp)
                {
                    // The client gets only a generic alert; the exception text goes to the log
                    // alone.
                    response = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ERROR, "State", HttpContext.Session.GetString("UserInfo"), exp.Message, 1);
                }
                finally
                {
                    // Closing here runs on success, duplicate and error paths alike, before the
                    // using block disposes the session.
                    session.Close();
                }
            }

            return response;
        }

        /// <summary>
        /// Overwrites country, name, state code, GST code and Active on an existing state, and
        /// stamps who changed it and when. With checkDulpi false the write happens with no checks.
        /// With true, it is refused if any other row shares the name or the GST code.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Edit(int id, MState stateData, bool checkDulpi)
        {
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
            string result = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    int modifyBy = Convert.ToInt32(loginInfo.UserID);

                    if (!checkDulpi)
                    {
                        // Get returns null for an unknown id, so the first assignment then throws.
                        // The catch turns that into the "Not Update." response.
                        MState oldState = session.Get<MState>(id);
                        oldState.CountryID = stateData.CountryID;
                        oldState.StateName = stateData.StateName;
                        oldState.StateCode = stateData.StateCode;
                        oldState.GSTCode = stateData.GSTCode;
                        oldState.Active = stateData.Active;

                        oldState.ModifyBy = modifyBy;
                        oldState.ModifyDate = DateTime.Now;

                        using (ITransaction transaction = session.BeginTransaction())
                        {
                            // The loaded object is tracked by the session, so committing the
                            // transaction flushes the changed fields to the database.
                            session.Save(oldState);
                            transaction.Commit();
                            result = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
                        }
                    }
                    else
                    {
                        // Unlike Create, the name check spans all countries. A second query also
                        // checks the GST code. Both exclude the row whose ID equals stateData.ID,
                        // which SaveUpdateState also passes as id. For example, renaming state 7
                        // to a name already held by state 9 returns the alert below.
                        var sameNameStates = session.Query<MState>().Where(x => x.StateName == stateData.StateName && x.ID != stateData.ID).ToList();
                        var GstCodeCheck = session.Query<MState>().Where(x => x.GSTCode == stateData.GSTCode && x.ID != stateData.ID).ToList();

                        if (sameNameStates.Count == 0 && GstCodeCheck.Count == 0)
                        {
                            MState oldState = session.Get<MState>(id);
                            oldState.CountryID = stateData.CountryID;
                            oldState.StateName = stateData.StateName;
                            oldState.StateCode = stateData.StateCode;
                            oldState.GSTCode = stateData.GSTCode;
                            oldState.Active = stateData.Active;

                            oldState.ModifyBy = modifyBy;
                            oldState.ModifyDate = DateTime.Now;

                            using (ITransaction transaction = session.BeginTransaction())
                            {
                                session.Save(oldState);
                                transaction.Commit();
                            }

                            result = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";

                        }
                        else
                        {
                            result = "[{\"status\": \"alert\", \"Message\":\"The record already exists. Please modify or delete your entry.\"}]";
                        }
                    }
                    // One UPDATE log entry is written for both successful and refused updates;
                    // only exceptions skip it.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.UPDATE, "State", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception exp)
                {
                    result = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.UPDATE_ERROR, "State", HttpContext.Session.GetString("UserInfo"), exp.Message, 1);

                }
                finally
                {
                    session.Close();
                }
            }

            return result;
        }
        /// <summary>
        /// Performs a soft delete: Active becomes 0 and the row stays. The list queries in
        /// GetDropDownList and GetColumnData do not filter on Active, so the state still appears
        /// there.
        /// </summary>
        [HttpPost]
        [HttpPost]
        public string Delete(int id)
        {
            using (ISession session = NHibernateHelper.OpenSession())
            {
                string result = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";
                try
                {
                    var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    // Unlike Create and Edit, the rights check sits inside the try, so a missing
                    // LoginInfo also ends in the "No delete." response.
                    if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                    {
                        int modifyBy = Convert.ToInt32(loginInfo.UserID);
                        // An unknown id gives null here, so the assignment below throws and is
                        // caught.
                        MState state = session.Get<MState>(id);

                        state.Active = 0;
                        state.ModifyBy = modifyBy;
                        state.ModifyDate = DateTime.Now;

                        using (ITransaction transaction = session.BeginTransaction())
                        {
                            session.Save(state);
                            transaction.Commit();
                            result = CommonMessage.DeleteSatus;
                        }

                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DELETE, "State", HttpContext.Session.GetString("UserInfo"), "", 1);
                    }
                    else
                    {
                        result = "[{\"status\": \"noright\"}]";
                    }
                }
                catch (Exception exp)
                {
                    result = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DELETE_ERROR, "State", HttpContext.Session.GetString("UserInfo"), exp.Message, 1);
                }
                finally
                {
                    session.Close();
                }
                return result;

            }
        }

        /// <summary>
        /// The operation code 1 creates and 2 edits; any other value returns an empty string.
        /// PageWrite is checked here and again inside Create and Edit.
        /// </summary>
        [HttpPost]
        public string SaveUpdateState(int operationType, string jsonData, bool checkDupli)
        {
            string result = string.Empty;
            try
            {
                var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                {
                    // A malformed jsonData throws here. The catch then returns a warning that
                    // includes the exception message, unlike the generic messages of the other
                    // actions.
                    MState state = JsonConvert.DeserializeObject<MState>(jsonData);
                    switch (operationType)
                    {
                        case 1:
                            result = Create(state);
                            break;
                        case 2:
                            // The state's own ID from the JSON body is used as the id to update.
                            result = Edit(state.ID, state, checkDupli);
                            break;
                    }
                }
                else
                {
                    result = "[{\"status\": \"noright\"}]";
                }
            }
            catch (Exception exp)
            {
                result = "[{\"status\": \"warning\", \"Message\":\"Error  " + exp.Message + "\"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ERROR, "State", HttpContext.Session.GetString("UserInfo"), exp.Message, 1);
            }

            return result;
        }

        /// <summary>
        /// Returns every state as an index/value pair in the order the database gives, with
        /// inactive states included and no rights check.
        /// </summary>
        [HttpPost]
        public string GetDropDownList(params string[] columnName)
        {
            var jsonData = string.Empty;
            using (ISession session = NHibernateHelper.OpenSession())
            {
                var query = session.Query<MState>();
                // Each row becomes an infoVal whose index is the ID and whose value is the name.
                // The list is serialized as a JSON array of those objects.
                var dropDownList = query.Select(x => new infoVal { index = x.ID, value = x.StateName }).ToList();
                jsonData = JsonConvert.SerializeObject(dropDownList);
            }
            return jsonData;
        }

        /// <summary>
        /// Chooses the entity by the page name, lowercased and trimmed, so " State " selects the
        /// state list. An unmatched name returns an empty string. Any exception, including a null
        /// pageName at ToLower, is swallowed and also yields an empty string.
        /// </summary>
        [HttpPost]
        public string GetColumnData(string pageName)
        {
            var jsonData = string.Empty;
            try
            {
                using (ISession session = NHibernateHelper.OpenSession())
                {
                    string pgname = pageName.ToLower().Trim();
                    switch (pgname)
                    {
                        case "country":
                            var querycon = session.Query<MCountry>();
                            // Sorting follows the projection, so every list below is ordered by
                            // its display text rather than by ID.
                            var dropDownListcon = querycon.Select(x => new infoVal { index = x.ID, value = x.CountryName }).OrderBy(x => x.value).ToList();
                            jsonData = JsonConvert.SerializeObject(dropDownListcon);
                            break;

                        case "district":
                            var querydis = session.Query<District>();
                            var dropDownListdis = querydis.Select(x => new infoVal { index = x.ID, value = x.DistrictName }).OrderBy(x => x.value).ToList();
                            jsonData = JsonConvert.SerializeObject(dropDownListdis);
                            break;

                        case "state":
                            var querys = session.Query<MState>();
                            var dropDownLists = querys.Select(x => new infoVal { index = x.ID, value = x.StateName }).OrderBy(x => x.value).ToList();
                            jsonData = JsonConvert.SerializeObject(dropDownLists);
                            break;

                        case "city":
                            var queryc = session.Query<City>();
                            var dropDownListc = queryc.Select(x => new infoVal { index = x.ID, value = x.CityName }).OrderBy(x => x.value).ToList();
                            jsonData = JsonConvert.SerializeObject(dropDownListc);
                            break;

                        case "classes":
                            var queryClass = session.Query<Classes>();
                            var dropDownListC = queryClass.Select(x => new infoVal { index = x.ID, value = x.ClassName }).OrderBy(x => x.value).ToList();
                            jsonData = JsonConvert.SerializeObject(dropDownListC);
                            break;

                        case "module":
                            var queryModule = session.Query<Modules>();
                            // Modules are keyed by ModuleID and labelled by Description rather
                            // than an ID/name pair.
                            var dropDownListM = queryModule.Select(x => new infoVal { index = x.ModuleID, value = x.Description }).OrderBy(x => x.value).ToList();
                            jsonData = JsonConvert.SerializeObject(dropDownListM);
                            break;

                        case "client":
                            var queryClient = session.Query<Client>();
                            var dropDownListClient = queryClient.Select(x => new infoVal { index = x.ID, value = x.ClientName }).OrderBy(x => x.value).ToList();
                            jsonData = JsonConvert.SerializeObject(dropDownListClient);
                            break;

                        case "tollxperttabletype":
                            // Only rows with TypeID 5 are offered for this list.
                            var queryTollType = session.Query<TollXperTTableType>().Where(x => x.TypeID == 5);
                            var dropDownListTollType = queryTollType.Select(x => new infoVal { index = x.ID, value = x.Description }).OrderBy(x => x.value).ToList();
                            jsonData = JsonConvert.SerializeObject(dropDownListTollType);
                            break;

                        case "project":
                            var queryProject = session.Query<Project>();
                            var dropDownListProject = queryProject.Select(x => new infoVal { index = x.ID, value = x.ProjectName }).OrderBy(x => x.value).ToList();
                            jsonData = JsonConvert.SerializeObject(dropDownListProject);
                            break;

                        case "exemption":
                            var queryExemption = session.Query<Exemptions>();
                            var dropDownListExemption = queryExemption.Select(x => new infoVal { index = x.ID, value = x.ExemptionName }).OrderBy(x => x.value).ToList();
                            jsonData = JsonConvert.SerializeObject(dropDownListExemption);
                            break;
                    }
                }
            }
            catch (Exception)
            {

            }
            return jsonData;
        }

        /// <summary>
        /// Runs the raw SQL held in CommonQuery.r_statelist and maps the alias "st" onto ShowState.
        /// On failure the error is logged as a LIST entry and an empty string is returned.
        /// </summary>
        [HttpPost]
        public string GetList()
        {
            string json = "";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    var list = session.CreateSQLQuery(CommonQuery.r_statelist).AddEntity("st", typeof(ShowState)).List();

                    json = JsonConvert.SerializeObject(list);
                }
                catch (Exception exp)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.LIST, "State", HttpContext.Session.GetString("UserInfo"), exp.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return json;
        }
    }
}
