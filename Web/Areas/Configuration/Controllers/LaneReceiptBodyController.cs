/*
 * Serves the lane receipt body configuration page and its JSON endpoints for listing, adding,
 * editing and soft-deleting receipt body rows through NHibernate sessions. Every action reads the
 * LoginInfo object from the HTTP session, and the write actions check the PageWrite right before
 * they touch the database. SaveUpdateReceiptBody deserializes the posted row and sends it to
 * Create or Edit, and those methods return the JSON status text that it passes back. How rows are
 * scoped depends on login.ProjectTypeID: type 2 writes one row per plaza in a posted list, and
 * type 1 writes a single row for the login's own plaza.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using NHibernate;
using Newtonsoft.Json;
using RalleLor.TMS.CommonLibrary.Configuration.Models;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary;
using RightType = RalleLor.TMS.Web.Controllers.HelperController.RightType;
using Microsoft.AspNetCore.Mvc.RazorPages;
using RalleLor.TMS.Web.Controllers;
using RalleLor.TMS.Web.Models;


namespace RalleLor.TMS.Web.Areas.Configuration.Controllers
{
    public class LaneReceiptBodyController : Controller
    {
        public IActionResult Index()
        {
            // The login is read from the session under the "LoginInfo" key and stored back under
            // the same key once OpenPage has used it.
            LoginInfo Newlogin = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            // OpenPage gets the view, the login and the request path, and its result is what the
            // action returns.
            IActionResult rtn = new HelperController().OpenPage(View(), Newlogin, Request.Path.ToString());     // parameter for URL-openlocation referenc
            HttpContext.Session.SetObjectAsJson("LoginInfo", Newlogin);
            return rtn;
        }

        /// <summary>
        /// Returns a JSON array text instead of an action result. It starts as the success message
        /// and is overwritten only by a duplicate sequence or an exception.
        /// </summary>
        [HttpPost]       
        public string Create(LaneReceiptBody newReceiptBody, string jsonDataPlaza)
        {
            string status = "";
            status = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
            // The session is disposed by the using declaration and also closed in finally, so both
            // happen when the method leaves.
            using var Session = NHibernateHelper.OpenSession();
            try
            {
              
                    var login = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (!HelperController.HasRight(login, RightType.PageWrite))
                    {
                        return "[{\"status\": \"noright\"}]";
                    }
                    // The login's approval flag is copied into IsApproved on each new row. Only
                    // when the flag is 1 are the approver and approval time stamped as well.
                    var IsApprovalRequired = Convert.ToInt32(login.IsApprovalRequired);
                    int UserID = Convert.ToInt32(login.UserID);
                    int PlazaID = Convert.ToInt32(login.PlazaID);
                    int ProjectID = login.ProjectID;
                    using (ITransaction transaction = Session.BeginTransaction())
                    {
                         
                        // For project type 2 one row is inserted per plaza in jsonDataPlaza. Other
                        // project types besides 1 and 2 save nothing but still commit and report
                        // success.
                        if (login.ProjectTypeID == 2)
                        {
                            // Every double quote is removed from the posted plaza JSON before it
                            // is deserialized into the plaza list.
                            List<HoPlaza> PlazaList = JsonConvert.DeserializeObject<List<HoPlaza>>(jsonDataPlaza.Replace("\"", ""));
                            // The timestamp starts one second before now and moves forward one
                            // second for each inserted plaza. With three new plazas, AddedDate
                            // becomes now, now+1s and now+2s, so the rows from one request get
                            // distinct added times.
                            DateTime dateTime = System.DateTime.Now.AddSeconds(-1);                            
                            foreach (var item in PlazaList)
                            {
                                // The duplicate check is limited to the target plaza, so the same
                                // sequence number may exist at other plazas.
                                var cehckDuplicate = Session.Query<LaneReceiptBody>().Where(x => x.PlazaID == item.DPlazaID && x.SequenceNo == newReceiptBody.SequenceNo).ToList();
                                if (cehckDuplicate.Count == 0)
                                {
                                    var add = new LaneReceiptBody();

                                    // The new instance is replaced by the posted object, so every
                                    // iteration sets fields on that same instance before merging
                                    // it. Merge copies its state into an entity the session
                                    // manages.
                                    add = newReceiptBody;

                                    // IDs are numbered per plaza. If that plaza's highest ID is
                                    // 12, the new row gets 13. With no rows, maxId is null and the
                                    // ID is 1.
                                    int? maxId = Session.Query<LaneReceiptBody>().Where(x => x.PlazaID.Equals(item.DPlazaID)).Max(x => (int?)(x.ID));
                                    add.ID = maxId == null ? 1 : Convert.ToInt32(maxId) + 1;

                                    add.IsApproved = IsApprovalRequired;
                                    if (login.IsApprovalRequired == 1)
                                    {
                                        add.ApprovedBy = login.UserID;
                                        add.ApprovedDate = System.DateTime.Now;
                                    }

                                    dateTime = dateTime.AddSeconds(1);
                                    // Active comes from each plaza entry's Status, not from the
                                    // posted body.
                                    add.Active = item.Status;
                                    add.AddedDate = dateTime;
                                    add.AddedBy = UserID;
                                    add.PlazaID = item.DPlazaID;
                                    // PlazaID holds the target plaza and CPlazaID the login's own
                                    // plaza.
                                    add.CPlazaID = PlazaID;
                                    add.ProjectID = ProjectID;                                    
                                    Session.Merge(add);
                                    // Called after every inserted row, inside the still-open
                                    // transaction, with the same arguments the edit and delete
                                    // paths use.
                                    HomeController.DTSLTablesList(24, Session, 0, login.PlazaID, null);
                                }
                                else if (cehckDuplicate[0].SequenceNo == newReceiptBody.SequenceNo)
                                {
                                    status = "[{\"status\":\"\", \"Message\":\"Sequence no already exists\"}]";
                                }
                            }
                        }
                        else if (login.ProjectTypeID == 1)
                        {
                            // For project type 1 the duplicate check covers every row, whatever
                            // the plaza.
                            var cehckDuplicate = Session.Query<LaneReceiptBody>().Where(x => x.SequenceNo == newReceiptBody.SequenceNo).ToList();
                            if (cehckDuplicate.Count == 0)
                            {
                                // The ID is the highest ID in the whole table plus one. With an
                                // empty table, maxId is null, Convert.ToInt32(null) gives 0, and
                                // the ID becomes 1.
                                int? maxId = Session.Query<LaneReceiptBody>().Max(x => (int?)(x.ID));                                
                                newReceiptBody.ID = (maxId == default(int) ? 1 : Convert.ToInt32(maxId) + 1);                                

                                newReceiptBody.IsApproved = IsApprovalRequired;
                                if (login.IsApprovalRequired == 1)
                                {
                                    newReceiptBody.ApprovedBy = login.UserID;
                                    newReceiptBody.ApprovedDate = System.DateTime.Now;
                                }
                                newReceiptBody.AddedDate = System.DateTime.Now;
                                newReceiptBody.AddedBy = UserID;
                                newReceiptBody.PlazaID = PlazaID;
                                // A type 1 row has a CPlazaID of 0 and keeps the login's plaza as
                                // its PlazaID.
                                newReceiptBody.CPlazaID = 0;
                                newReceiptBody.ProjectID = ProjectID;                               
                                Session.SaveOrUpdate(newReceiptBody);
                                HomeController.DTSLTablesList(24, Session, 0, login.PlazaID, null);
                            }
                            else if (cehckDuplicate[0].SequenceNo == newReceiptBody.SequenceNo)
                            {
                                status = "[{\"status\":\"\", \"Message\":\"Sequence no already exists\"}]";
                            }
                        }

                    
                    // The commit runs whether rows were saved or skipped as duplicates.
                    transaction.Commit();
                }

                // The add log entry is written even when the duplicate message is returned.
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Add, "Lane Receipt Body", HttpContext.Session.GetString("UserInfo"));
            }
            catch (Exception ex)
            {
                // Any exception replaces the status with a generic alert, and the exception
                // message goes only to the failure log.
                status = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.AddFailed, "Lane Receipt Body", HttpContext.Session.GetString("UserInfo"), ex.Message);
            }
            finally
            {
                Session.Close();
            }

            return status;
        }


        [HttpPost]
        [ValidateAntiForgeryToken]     
        public string Edit(int id, LaneReceiptBody receiptBodyData, string jsonDataPlaza, bool checkDupli)
        {
            string status = "";
            status = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
            using var session = NHibernateHelper.OpenSession();
            try
            {
                var login = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                if (!HelperController.HasRight(login, RightType.PageWrite))
                {
                    return "[{\"status\": \"noright\"}]";
                }
                int UserID = Convert.ToInt32(login.UserID);
                int PlazaID = Convert.ToInt32(login.PlazaID);
                var IsApprovalRequired = Convert.ToInt32(login.IsApprovalRequired);
                int ProjectID = login.ProjectID;

                using (ITransaction transaction = session.BeginTransaction())
                {
                    bool isAdded = false;
                    // With checkDupli set, any row in the table that has the posted sequence
                    // number blocks the update, the edited row included. The caller decides
                    // whether the check runs.
                    if (checkDupli)
                    {
                        List<LaneReceiptBody> cehckDuplicate = session.Query<LaneReceiptBody>().Where(x => x.SequenceNo == receiptBodyData.SequenceNo).ToList();
                        isAdded = cehckDuplicate.Count == 0 ? false : true;
                    }


                    if (isAdded == false)
                    {
                        // The row is found by the PlazaID, ProjectID and ID inside the posted
                        // body. If nothing matches, nothing changes and the success message is
                        // still returned.
                        var AddData = session.Query<LaneReceiptBody>().Where(x => x.PlazaID == receiptBodyData.PlazaID  && x.ProjectID == receiptBodyData.ProjectID && x.ID == receiptBodyData.ID).FirstOrDefault();
                        if (AddData != null)
                        {
                            AddData.ReceiptBodyType = receiptBodyData.ReceiptBodyType;                          
                            AddData.ReceiptBodyTypeDesc = receiptBodyData.ReceiptBodyTypeDesc;
                            AddData.ReceiptBodyLabel = receiptBodyData.ReceiptBodyLabel;
                            AddData.ReceiptUOM = receiptBodyData.ReceiptUOM;
                            AddData.SequenceNo = receiptBodyData.SequenceNo;
                            AddData.Active = receiptBodyData.Active;
                            AddData.ModifyBy = UserID;
                            AddData.ModifyDate = System.DateTime.Now;
                            // ProjectID is overwritten with the login's project, not taken from
                            // the posted body.
                            AddData.ProjectID = ProjectID;                            
                            session.SaveOrUpdate(AddData);
                            HomeController.DTSLTablesList(24, session, 0, login.PlazaID, null);
                        }
                    }
                    else
                    {
                        status = "[{\"status\":\"\", \"Message\":\"Sequence no already exists\"}]";
                    }
                    transaction.Commit();
                }
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Update, "Lane Receipt Body", HttpContext.Session.GetString("UserInfo"));
            }
            catch (Exception ex)
            {
                // An exception during the lookup, the update or the commit returns the "Not
                // Update" alert and logs the failure.
                status = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.UpdateFailed, "Lane Receipt Body", HttpContext.Session.GetString("UserInfo"), ex.Message);
            }
            finally
            {
                session.Close();
            }

            return status;
        }


        [HttpPost]
        public string SaveUpdateReceiptBody(int operationType, string jsonData, string jsonDataPlaza, bool checkDupli)
        {
            //operationType 1- save, 2- update 
            string status = string.Empty;
            // Rights are checked here and again inside Create and Edit.
            try
            {

                var login = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                if (HelperController.HasRight(login, RightType.PageWrite))
                {
                    // The posted row arrives as JSON text and is deserialized here. Its ID is the
                    // one passed to Edit.
                    LaneReceiptBody data = JsonConvert.DeserializeObject<LaneReceiptBody>(jsonData);

                    // The operation code is matched against the CommonLibrary OperationType
                    // values. Any other code leaves status as an empty string.
                    switch (operationType)
                    {
                        case (int)CommonLibrary.CommonLibrary.OperationType.Create:
                            status = Create(data, jsonDataPlaza);
                            break;
                        case (int)CommonLibrary.CommonLibrary.OperationType.Edit:
                            status = Edit(data.ID, data, jsonDataPlaza, checkDupli);
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    status = "[{\"status\": \"noright\"}]";
                }
            }
            catch (Exception ex)
            {
                // Unlike Create and Edit, this handler puts the exception message into the
                // returned status. It is logged as AddFailed for both operations.
                status = "[{\"status\": \"warning\", \"Message\":\"Error  " + ex.Message + "\"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.AddFailed, "Lane Receipt Body", HttpContext.Session.GetString("UserInfo"), ex.Message);
            }
            return status;

        }


        [HttpPost]
        public string GetList(int plazaID = 0)
        {
            // Stays an empty string when an exception occurs or the project type is neither 1 nor
            // 2.
            string JsonData = "";
            using var Session = NHibernateHelper.OpenSession();
            string queryToPlaza = string.Empty;
            try
            {
                var login = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                if (login.ProjectTypeID == 1)
                {
                    // The SQL is built by appending the plaza ID and an order by SequenceNo to a
                    // base query, and the rows are mapped to ShowReceiptBody under the alias "st".
                    var list = Session.CreateSQLQuery(HelperController.HOSql.HostSQL_ShowReceiptTypeBody + login.PlazaID + " order by SequenceNo").AddEntity("st", typeof(ShowReceiptBody)).List();
                    JsonData = JsonConvert.SerializeObject(list);
                }
                else if (login.ProjectTypeID == 2)
                {
                    // If the caller passes no plaza, the first column of the first row from a
                    // per-user query supplies one. With no rows, plazaID stays 0 and is used as
                    // is.
                    if (plazaID == 0)
                    {                        
                        queryToPlaza = HelperController.LaneReceiptSql.GetPlazaID + login.UserID;
                       
                        var GetPlazaID = Session.CreateSQLQuery(queryToPlaza).List();
                        if (GetPlazaID.Count > 0)
                        {
                            plazaID = Convert.ToInt32(((object[])GetPlazaID[0])[0]);
                        }
                    }

                    var list = Session.CreateSQLQuery(HelperController.HOSql.HostSQL_ShowReceiptTypeBody + plazaID + " order by SequenceNo").AddEntity("st", typeof(ShowReceiptBody)).List();
                    JsonData = JsonConvert.SerializeObject(list);
                }
            }
            catch (Exception Exp)
            {
                // A failure is only logged, so the caller gets an empty string instead of an error
                // status.
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ViewListFailed, "Lane Receipt Body", HttpContext.Session.GetString("UserInfo"), Exp.Message);
            }
            finally
            {
                Session.Close();
            }
            return JsonData;
        }


        [HttpPost]
        public string Delete(int plazaId, int id)
        {
            using var session = NHibernateHelper.OpenSession();
            string status = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";
            try
            {
                var login = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                if (HelperController.HasRight(login, RightType.PageWrite))
                {
                    var UserID = Convert.ToInt32(login.UserID);
                    // A missing record leaves deleteRecord null, and the next line throws. That
                    // exception is caught and returned as the "No delete" alert.
                    var deleteRecord = session.Query<LaneReceiptBody>().Where(x => x.PlazaID == plazaId && x.ID == id).FirstOrDefault();
                    // Deleting only sets Active to 0 and stamps the modifier, so the row stays in
                    // the table.
                    deleteRecord.Active = 0;
                    deleteRecord.ModifyBy = UserID;
                    deleteRecord.ModifyDate = System.DateTime.Now;
                    using (ITransaction transaction = session.BeginTransaction())
                    {
                        session.Save(deleteRecord);
                        transaction.Commit();
                        // Here the table-list call comes after the commit, while Create and Edit
                        // make it before committing.
                        HomeController.DTSLTablesList(24, session, 0, login.PlazaID, null);
                        // The success text set at the start is replaced by the shared delete
                        // status message.
                        status = CommonLibrary.CommonMessage.DeleteSatus;
                    }
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Delete, "Lane Receipt Body", HttpContext.Session.GetString("UserInfo"));
                }
                else
                {
                    status = "[{\"status\": \"noright\"}]";
                }

            }
            catch (Exception Exp)
            {
                status = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DeleteFailed, "Lane Receipt Body", HttpContext.Session.GetString("UserInfo"), Exp.Message);
            }
            finally
            {
                session.Close();
            }

            return status;
        }

    }
}
