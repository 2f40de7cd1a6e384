/*
 * Serves the admin ledger opening screen. It opens the page, inserts and updates ledger opening
 * rows, lists them for a plaza, and marks them inactive. Every action reads the LoginInfo object
 * that is stored as JSON in the HTTP session. Each write first checks the PageWrite right, then
 * works inside one NHibernate session and transaction and logs the outcome through
 * CommonLibrary.WriteLog. The login's ProjectTypeID decides the scope: a single-type project ties
 * records to the login's own plaza, while a multiple-type project fans one posted record out to
 * the plazas listed in jsonDataPlaza. Results go back to the client as JSON text arrays carrying a
 * status field.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using NHibernate.Criterion;
using NHibernate;
using RalleLor.TMS.Web.Controllers;
using System;
using System.Collections.Generic;
using System.Linq;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary;
using static RalleLor.TMS.Web.Controllers.HelperController;

namespace RalleLor.TMS.Web.Areas.Admin.Controllers
{
    public class LedgerOpeningController : Controller
    {
        //   <summary>
        //  This is a Index method for LedgerOpening.
        //   </summary>
        public IActionResult Index()
        {
     
            // The login object is passed to OpenPage together with the request path and then
            // written back, so the session holds the object as it stands after OpenPage has used
            // it.
            LoginInfo loginData = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            var result = new HelperController().OpenPage(View(), loginData, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginData);
            return result;
        }


        //   <summary>
        //  Create new LedgerOpening for existing plazaUser.
        //   </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Create(CommonLibrary.Admin.Models.LedgerOpening newLedgerOpening, string jsonDataPlaza)
        {
            // The right check runs before any database session is opened, so a caller without
            // PageWrite gets the noright status and nothing is touched.
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
     
            // This success text is the default and is replaced only by the duplicate message or by
            // the error text in the catch block.
            string result = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
            using (NHibernate.ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    int IsApprovalRequired = Convert.ToInt32( loginInfo.IsApprovalRequired);
                    int UserId = Convert.ToInt32(loginInfo.UserID);
                    int plazaId =Convert.ToInt32(loginInfo.PlazaID);
                    int ProjectId = loginInfo.ProjectID;
                    // One transaction covers every plaza in the multiple branch, so all rows are
                    // written together at Commit. An exception thrown before Commit leaves the
                    // transaction uncommitted when it is disposed.
                    using (var tx = session.BeginTransaction())
                    {
                        // If ProjectTypeID matches neither Multiple nor Single, no row is written
                        // and the success text is still returned.
                        if (loginInfo.ProjectTypeID == (int)ProjectType.Multiple)
                        {

                            // Each HoPlaza entry supplies the target plaza (DPlazaID) and the
                            // Active value (Status) for its copy of the posted record.
                            var result1 = JsonConvert.DeserializeObject<List<HoPlaza>>(jsonDataPlaza.Replace("\"", ""));
                            // The time starts one second back and gains a second per saved row.
                            // For three saved plazas the AddedDate values are now, now+1s and
                            // now+2s, which gives each row a distinct timestamp.
                            DateTime addDate = System.DateTime.Now.AddSeconds(-1);
                            foreach (var item in result1)
                            {
                                // A duplicate means a row in the same plaza that already has the
                                // same Dr_OpeningBal.
                                List<CommonLibrary.Admin.Models.LedgerOpening> list = session.Query<CommonLibrary.Admin.Models.LedgerOpening>().Where(x => x.PlazaID == item.DPlazaID && x.Dr_OpeningBal== newLedgerOpening.Dr_OpeningBal).ToList();
                                // When one plaza has a duplicate, the result becomes the duplicate
                                // message but the loop continues. The remaining plazas are still
                                // saved and committed.
                                if (list.Count == 0)
                                {
                                    CommonLibrary.Admin.Models.LedgerOpening ledger = new CommonLibrary.Admin.Models.LedgerOpening();
                                    ledger = newLedgerOpening;
                                    // IDs are numbered per plaza: the new ID is that plaza's
                                    // highest ID plus one, or 1 if the plaza has no rows. For
                                    // example, a plaza holding IDs 1 to 4 gets 5.
                                    int? maxID = session.Query<CommonLibrary.Admin.Models.LedgerOpening>().Where(x => x.PlazaID.Equals(item.DPlazaID)).Max(x => (int?)x.ID);
                                    ledger.ID = maxID == null ? 1 : Convert.ToInt32(maxID) + 1;
                                    addDate = addDate.AddSeconds(1);
                                    // The Active flag comes from the plaza entry, not from the
                                    // posted record.
                                    ledger.Active = item.Status;
                                    ledger.AddedDate = addDate;
                                    ledger.AddedBy = UserId;
                                    ledger.PlazaID = item.DPlazaID;
                                    // CPlazaID stores the login's plaza as the plaza that created
                                    // the row; the single branch stores 0 instead.
                                    ledger.CPlazaID = plazaId;
                                    ledger.ProjectID = ProjectId;
                                    session.Merge(ledger);
                                }
                                else { result = CommonMessage.DuplicateMessage; }
                            }
                        }
                        else if (loginInfo.ProjectTypeID == (int)ProjectType.Single)
                        {
                            // In a single project the duplicate check and the saved row both use
                            // the login's plaza, whatever PlazaID was posted.
                            List<CommonLibrary.Admin.Models.LedgerOpening> findData = session.Query<CommonLibrary.Admin.Models.LedgerOpening>().Where(x => x.PlazaID == plazaId && x.Dr_OpeningBal == newLedgerOpening.Dr_OpeningBal).ToList();
                            if (findData.Count == 0)
                            {
                                // Unlike the multiple branch, the next ID here comes from the
                                // highest ID across all plazas. With a maximum of 7 the row gets
                                // 8; with an empty table (null) or a maximum of 0 it gets 1.
                                int? dataID = session.Query<CommonLibrary.Admin.Models.LedgerOpening>().Max(x => (int?)x.ID);
                                dataID = (dataID == 0 || dataID == null) ? 1 : Convert.ToInt32(dataID) + 1;
                                newLedgerOpening.ID = dataID.Value;
                                newLedgerOpening.AddedDate = System.DateTime.Now;
                                newLedgerOpening.AddedBy = UserId;
                                newLedgerOpening.PlazaID = plazaId;
                                newLedgerOpening.CPlazaID =0;
                                newLedgerOpening.ProjectID = ProjectId;
                                session.SaveOrUpdate(newLedgerOpening);

                            }
                            else { result = CommonMessage.DuplicateMessage; }
                        }
                        // Commit runs even when a duplicate was reported, so any rows already
                        // added in this call are kept.
                        tx.Commit();
                    }
                    // The Inserted log entry is written after the commit, including when the
                    // result is the duplicate message.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Inserted, "Ledger Opening", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    // The client only receives a generic alert; the exception text goes to the log
                    // alone.
                    result = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Ledger Opening", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return result;
        }

        //   <summary>
        //  Update existing LedgerOpening for existing plazaUser.
        //   </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Edit(CommonLibrary.Admin.Models.LedgerOpening ledgerOpeningData, string jsonDataPlaza,bool checkDupli)
        {
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
     
            // The default success text stays in place even when no matching row is found, because
            // only a duplicate or an exception replaces it.
            string result = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
            using (NHibernate.ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    int UserId = Convert.ToInt32(loginInfo.UserID);
                    int plazaId = Convert.ToInt32(loginInfo.PlazaID);
                    int IsApprovalRequired = Convert.ToInt32(loginInfo.IsApprovalRequired);
                    int ProjectId = Convert.ToInt32(loginInfo.ProjectID);

                    using (var tx = session.BeginTransaction())
                    {
                        bool dataList = false;
                        // When checkDupli is false, the duplicate test is skipped and the update
                        // always proceeds to the lookup.
                        if (checkDupli)
                        {
                            // A duplicate is another row in the same plaza with the same
                            // Dr_OpeningBal. The edited row itself, identified by ProjectID and
                            // ID, is excluded so that keeping its own balance is not flagged.
                            List<CommonLibrary.Admin.Models.LedgerOpening> list = session.Query<CommonLibrary.Admin.Models.LedgerOpening>().Where(x => x.PlazaID == ledgerOpeningData.PlazaID && x.Dr_OpeningBal == ledgerOpeningData.Dr_OpeningBal && !(x.ProjectID == ledgerOpeningData.ProjectID && x.ID == ledgerOpeningData.ID)).ToList();
                            dataList = list.Count >0 ? true : false;
                        }
                        if (!dataList)
                        {
                            // The row is located by the posted PlazaID, ProjectID and ID, not by
                            // values from the session.
                            CommonLibrary.Admin.Models.LedgerOpening findData = session.Query<CommonLibrary.Admin.Models.LedgerOpening>().Where(x => x.PlazaID == ledgerOpeningData.PlazaID && x.ProjectID == ledgerOpeningData.ProjectID && x.ID == ledgerOpeningData.ID).FirstOrDefault();

                            if (findData != null)
                            {

                                // Only the four balances, Active and the modify stamps change;
                                // plaza, project and the added stamps keep their stored values.
                                findData.Dr_OpeningBal = ledgerOpeningData.Dr_OpeningBal;
                                findData.Cr_OpeningBal = ledgerOpeningData.Cr_OpeningBal;
                                findData.Dr_ClosingBal = ledgerOpeningData.Dr_ClosingBal;
                                findData.Cr_ClosingBal = ledgerOpeningData.Cr_ClosingBal;
                                findData.Active = ledgerOpeningData.Active;
                                findData.ModifyBy = UserId;
                                findData.ModifyDate = System.DateTime.Now;
                                session.SaveOrUpdate(findData);
                            }

                        }
                        else
                        {
                            result = CommonMessage.DuplicateMessage;
                        }
                        // The commit also runs on the duplicate path, where nothing was modified.
                        tx.Commit();
                    }
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Updated, "Ledger Opening", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    // Failures are logged as DbUpdate, while Create logs its failures as Error.
                    result = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DbUpdate, "Ledger Opening", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return result;
        }

        //   <summary>
        //  Save Or Update LedgerOpening for existing plazaUser.
        //   </summary>
        [HttpPost]
        public string SaveUpdateLedgerOpening(int operationType, string jsonData, string jsonDataPlaza,bool checkDupli)
        {
            // This empty string is what the client receives when operationType is neither Insert
            // nor Update.
            string result = string.Empty;
            try
            {
                LoginInfo loginData = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                // The right is checked here and again inside Create and Edit, because those
                // actions can also be posted to directly.
                if (HelperController.HasRight(loginData, HelperController.RightType.PageWrite))
                {

                    // The whole record arrives as one JSON string and is deserialized before
                    // dispatch. A malformed payload throws into the catch below, which returns a
                    // warning.
                    CommonLibrary.Admin.Models.LedgerOpening ledgerOpeningData = JsonConvert.DeserializeObject<CommonLibrary.Admin.Models.LedgerOpening>(jsonData);
                    switch (operationType)
                    {
                        case (int)OperationTypeEmun.Insert:
                            {
                                // Create and Edit are called as ordinary methods here, so action
                                // attributes such as ValidateAntiForgeryToken are not applied to
                                // this path.
                                result = Create(ledgerOpeningData, jsonDataPlaza);
                                break;
                            }
                        case (int)OperationTypeEmun.Update:
                            {
                                result = Edit(ledgerOpeningData, jsonDataPlaza, checkDupli);
                                break;
                            }                 
                        default: { } break;
                    }
                }
                else
                {
                    result = "[{\"status\": \"noright\"}]";
                }
            }
            catch (Exception ex)
            {
                // Unlike the other actions, this warning includes the exception message. Create
                // and Edit catch their own errors, so this catch sees mainly deserialization and
                // session failures.
                result = "[{\"status\": \"warning\", \"Message\":\"Error  " + ex.Message + "\"}]";
               
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Ledger Opening", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
            }
            return result;
        }

        //   <summary>
        //  Get LedgerOpening List for existing plazaUser with existing project.
        //   </summary>
        [HttpPost]
        public string GetList(int plazaID=0)
        {
            // The empty string is returned when an error occurs or when the project type matches
            // neither branch.
            string resultJson = ""; string sql=string.Empty;
            using (NHibernate.ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                    if (loginInfo.ProjectTypeID == (int)ProjectType.Single)
                    {
                        // Single projects ignore the plazaID argument and always list the login's
                        // plaza.
                        var Ledger = session.Query<CommonLibrary.Admin.Models.LedgerOpening>().Where(x => x.PlazaID == loginInfo.PlazaID).ToList();
                        resultJson = JsonConvert.SerializeObject(Ledger);
                    }
                    else if (loginInfo.ProjectTypeID == (int)ProjectType.Multiple)
                    {
                        // A plazaID of 0 means none was chosen, so the first column of the first
                        // row returned for this user is taken as the plaza. If no rows come back,
                        // plazaID stays 0 and the list is filtered on plaza 0.
                        if(plazaID==0)
                        {
                            sql = sqlQuery.userFormLocationPlaza + loginInfo.UserID.ToString() ;
                            var plazaRows = session.CreateSQLQuery(sql).List();
                            if (plazaRows.Count > 0)
                            {
                                plazaID = Convert.ToInt32((((object[])plazaRows[0])[0]));
                            }

                        }
                        // Every row of the plaza is returned, including rows with Active set to 0.
                        var Ledger = session.Query<CommonLibrary.Admin.Models.LedgerOpening>().Where(x => x.PlazaID == plazaID).ToList();
                        resultJson = JsonConvert.SerializeObject(Ledger);

                    }


                }
                catch (Exception ex)
                {          
                    // On error, only the log receives the message and the caller gets an empty
                    // string rather than a JSON status.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.SelectData, "Ledger Opening", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return resultJson;
        }


        //   <summary>
        //  Delete existing LedgerOpening project with particular plazaUser.
        //   </summary>
        [HttpPost]
        public string Delete(int plazaId, int id)
        {
            // Deletion is soft: the row keeps existing with Active set to 0 and fresh modify
            // stamps.
            using (NHibernate.ISession session = NHibernateHelper.OpenSession())
            {
                // On a committed change this default is replaced by CommonMessage.DeleteSatus.
                string result = "[{\"status\": \"success\", \"Message\":\"Record deleted.\"}]";
                try
                {

                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                    {
                        int UserId = Convert.ToInt32(loginInfo.UserID);
                        // The row is matched on plaza and ID only, without the project. If no row
                        // matches, setting Active throws, and the catch returns the "No delete."
                        // alert.
                        CommonLibrary.Admin.Models.LedgerOpening findData = session.Query<CommonLibrary.Admin.Models.LedgerOpening>().Where(x => x.PlazaID == plazaId && x.ID == id).FirstOrDefault();
                        findData.Active = 0;
                        findData.ModifyBy = UserId;
                        findData.ModifyDate = System.DateTime.Now;
                        // The entity is changed before the transaction starts; those changes are
                        // written when the transaction commits.
                        using (var tx = session.BeginTransaction())
                        {
                            session.Save(findData);
                            tx.Commit();
                            result = CommonMessage.DeleteSatus;
                        }
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Deleted, "Ledger Opening", HttpContext.Session.GetString("UserInfo"), "", 1);

                    }

                    else
                    {
                        result = "[{\"status\": \"noright\"}]";
                    }
                }
                catch (Exception ex)
                {
                    result = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DbDelete, "Ledger Opening", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
                return result;
            }
        }

    }

}
