/*
 * Lists, adds, edits and soft-deletes tagdigit records for the plaza stored in the session's
 * LoginInfo, and checks the page-write right before any change. Each action opens its own
 * NHibernate session and closes it in finally. GetList runs raw SQL joined to taviclass for class
 * descriptions and returns the rows as JSON. SaveUpdatetagflip deserializes posted JSON and passes
 * it to Create or Edit according to OperationType. Create and Edit commit inside a transaction and
 * then call HomeController.DTSLTablesList. Every action returns a JSON status string rather than a
 * view, and logs its outcome through CommonLibrary.WriteLog.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using NHibernate;
using NHibernate.Transform;
using Newtonsoft.Json;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.Web.Controllers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RalleLor.TMS.Web.Areas.Admin.Controllers
{
    public class TagDigitFlipController : Controller
    {
        public IActionResult Index()
        {
            // LoginInfo is read from session, passed to OpenPage and then written back, so any
            // change made to the object during OpenPage is kept in session.
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult result = new HelperController().OpenPage(View(), loginInfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            return result;
        }

        [HttpPost]
        public string GetList()
        {
            // The catch only logs, so on any failure the caller gets this empty string instead of
            // a JSON array.
            string jsonData = "";
            using (NHibernate.ISession Session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // Only active rows for the current plaza are returned. The inner joins drop
                    // any row whose incorrect or correct class ID has no matching taviclass row.
                    string qry = @"select tdf.ID,tdf.Date,tdf.VehicleNo,tdf.IncorrectClassID,tdf.CorrectClassID, tdf.IncorrectTagId, tdf.CorrectTagId,tc.Description as IncorrectClass, tc1.Description as CorrectClass,tdf.Active from tagdigit tdf 
                            inner join taviclass tc on tc.TaviClassID = tdf.IncorrectClassID 
                            inner join taviclass tc1 on tc1.TaviClassID = tdf.CorrectClassID 
                            where tdf.Active = 1 and tdf.PlazaID =:PlazaID";
                    // If LoginInfo is missing from session, reading PlazaID throws, and the
                    // exception is logged with an empty result.
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    int PlazaID = loginInfo.PlazaID;


                    // AliasToBean matches result column names to ShowTagDigitFlip properties by
                    // name, so aliases such as IncorrectClass and CorrectClass must match the
                    // property names.
                    var query = Session.CreateSQLQuery(qry).SetParameter("PlazaID", PlazaID).SetResultTransformer(Transformers.AliasToBean<ShowTagDigitFlip>());
                    IList<ShowTagDigitFlip> tagdigitFlips = query.List<ShowTagDigitFlip>();
                    jsonData = JsonConvert.SerializeObject(tagdigitFlips);
                    // A date at midnight serializes with a "T00:00:00" suffix, and removing it
                    // leaves only the date part. A value with any other time keeps its full time
                    // text.
                    jsonData = jsonData.Replace("T00:00:00", "");
                }

                catch (Exception e)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.BLOCK, "Tag Digit Flip", HttpContext.Session.GetString("UserInfo"), e.Message);
                }
                finally
                {
                    Session.Close();
                }
            }
            return jsonData;
        }

        [HttpPost]
        public string SaveUpdatetagflip(int OperationType, string JsonData, bool checkDupli)
        {
            // An OperationType other than ADD or UPDATE matches no case, so the method returns
            // this empty string.
            string strMsg = string.Empty;
            try
            {
                LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                {
                    // Null or malformed JsonData throws here and is reported through the warning
                    // message below.
                    tagdigit tagdigitFlip = JsonConvert.DeserializeObject<tagdigit>(JsonData);
                    switch (OperationType)
                    {
                        case (int)CommonLibrary.CommonLibrary.Operation.ADD:
                            strMsg = Create(tagdigitFlip);
                            break;
                        case (int)CommonLibrary.CommonLibrary.Operation.UPDATE:
                            // The ID taken from the posted JSON is used both as the target row and
                            // as the record to check for duplicates.
                            strMsg = Edit(tagdigitFlip.ID, tagdigitFlip, checkDupli);
                            break;
                    }
                }
                else
                {
                    strMsg = "[{\"status\": \"noright\"}]";
                }
            }
            catch (Exception ex)
            {
                strMsg = "[{\"status\": \"warning\", \"Message\":\"Error  " + ex.Message + "\"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.EXCEPTION, "Tag Digit Flip", HttpContext.Session.GetString("UserInfo"), ex.Message);
            }
            return strMsg;
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Create(tagdigit tagdigit)
        {
            // When Create is called directly from SaveUpdatetagflip, the anti-forgery filter does
            // not run, because filters apply only when MVC dispatches the action.
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
            string Result = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
            using (NHibernate.ISession Session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // A duplicate here means only that a row with the posted ID already exists.
                    // For a new row the ID is replaced below with max+1 anyway.
                    List<tagdigit> tblTagFlip = Session.Query<tagdigit>().Where(x => x.ID == tagdigit.ID).ToList();
                    if (tblTagFlip.Count == 0)
                    {
                        LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        // isApproved stores the IsApprovalRequired flag as an int.
                        int ApprovalStatus = Convert.ToInt32(loginInfo.IsApprovalRequired);
                        int UserID = Convert.ToInt32(loginInfo.UserID);

                        using (ITransaction Transaction = Session.BeginTransaction())
                        {
                            // On an empty table Max returns null. null is not 0, but
                            // Convert.ToInt32(null) gives 0, so id becomes 1. If the highest ID is
                            // 41, the new id is 42.
                            int? maxId = Session.Query<tagdigit>().Max(x => (int?)x.ID);
                            int id = maxId == 0 ? 1 : Convert.ToInt32(maxId) + 1;
                            tagdigit.ID = id;
                            tagdigit.isApproved = ApprovalStatus;
                            // When IsApprovalRequired is 1, the creating user is also recorded as
                            // the approver at the same moment.
                            if (loginInfo.IsApprovalRequired == 1)
                            {
                                tagdigit.ApprovedBy = loginInfo.UserID;
                                tagdigit.ApprovedDate = System.DateTime.Now;
                            }
                            tagdigit.AddedDate = System.DateTime.Now;
                            tagdigit.AddedBy = UserID;
                            tagdigit.PlazaID = loginInfo.PlazaID;
                            tagdigit.ProjectID = loginInfo.ProjectID;

                            Session.SaveOrUpdate(tagdigit);
                            Transaction.Commit();
                            // This call runs only after a successful commit, with the current
                            // plaza.
                            HomeController.DTSLTablesList(36, Session, 0, loginInfo.PlazaID);
                        }

                        // The success text from CommonMessage replaces the default Result set
                        // above.
                        Result = CommonMessage.SaveMessage;
                    }
                    else
                    {
                        Result = CommonMessage.DuplicateMessage;
                    }
                    // The ADD log entry is written for both the saved and the duplicate outcomes.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ADD, "Tag Digit Flip", HttpContext.Session.GetString("UserInfo"));
                }
                catch (Exception ex)
                {
                    // The caller sees only a generic message. The exception text goes only to the
                    // log.
                    Result = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.EXCEPTION, "Tag Digit Flip", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    Session.Close();
                }
            }
            return Result;
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Edit(int id, tagdigit tagdigitData, bool checkDupli)
        {
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
            string Result = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
            using (NHibernate.ISession Session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    int UserID = Convert.ToInt32(loginInfo.UserID);

                    // With checkDupli false, the duplicate query is skipped and the row is updated
                    // directly.
                    if (!checkDupli)
                    {
                        // Session.Get returns null for an unknown id. The next assignment then
                        // throws, and the catch reports "Not Update.".
                        tagdigit tagdigit = Session.Get<tagdigit>(id);
                        // Only these fields are copied from the posted data. PlazaID, ProjectID,
                        // approval fields and AddedBy keep their stored values.
                        tagdigit.Date = tagdigitData.Date;
                        tagdigit.IncorrectTagId = tagdigitData.IncorrectTagId;
                        tagdigit.CorrectTagId = tagdigitData.CorrectTagId;
                        tagdigit.IncorrectClassID = tagdigitData.IncorrectClassID;
                        tagdigit.CorrectClassID = tagdigitData.CorrectClassID;
                        tagdigit.VehicleNo = tagdigitData.VehicleNo;
                        tagdigit.Active = tagdigitData.Active;
                        tagdigit.ModifyBy = UserID;
                        tagdigit.ModifyDate = System.DateTime.Now;

                        using (ITransaction Transaction = Session.BeginTransaction())
                        {
                            // The entity was loaded by this session, so its changed fields are
                            // written when the transaction commits.
                            Session.Save(tagdigit);
                            Transaction.Commit();
                            HomeController.DTSLTablesList(36, Session, 0, loginInfo.PlazaID);
                        }
                        Result = CommonMessage.UpdateMessage;
                    }
                    else
                    {
                        // A match needs a row whose ID equals the posted ID but differs from id.
                        // With id 5 and posted ID 5 nothing can match and the update proceeds.
                        // With id 5, posted ID 7 and an existing row 7, the result is a duplicate.
                        List<tagdigit> tblTagFlip = Session.Query<tagdigit>().Where(x => x.ID == tagdigitData.ID && x.ID != id).ToList();
                        if (tblTagFlip.Count == 0)
                        {
                            tagdigit tagdigit = Session.Get<tagdigit>(id);
                            tagdigit.Date = tagdigitData.Date;
                            tagdigit.IncorrectTagId = tagdigitData.IncorrectTagId;
                            tagdigit.CorrectTagId = tagdigitData.CorrectTagId;
                            tagdigit.IncorrectClassID = tagdigitData.IncorrectClassID;
                            tagdigit.CorrectClassID = tagdigitData.CorrectClassID;
                            tagdigit.VehicleNo = tagdigitData.VehicleNo;
                            tagdigit.Active = tagdigitData.Active;
                            tagdigit.ModifyBy = UserID;
                            tagdigit.ModifyDate = System.DateTime.Now;

                            using (ITransaction Transaction = Session.BeginTransaction())
                            {
                                Session.Save(tagdigit);
                                Transaction.Commit();
                                HomeController.DTSLTablesList(36, Session, 0, loginInfo.PlazaID);
                            }
                            Result = CommonMessage.UpdateMessage;
                        }
                        else
                        {
                            // On a duplicate, no fields are changed and nothing is committed.
                            Result = CommonMessage.DuplicateMessage;
                        }
                    }
                    // The UPDATE log entry is written for both the updated and the duplicate
                    // outcomes.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.UPDATE, "Tag Digit Flip", HttpContext.Session.GetString("UserInfo"));
                }
                catch (Exception ex)
                {
                    // Any failure, including a missing row, is reported as "Not Update." and
                    // logged as CONCURRENCYEXCEPTION.
                    Result = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.CONCURRENCYEXCEPTION, "Tag Digit Flip", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    Session.Close();
                }
            }
            return Result;
        }

        /// <summary>
        /// Deletion is soft. It sets Active to 0, so GetList's Active = 1 filter hides the row
        /// while it stays in the table.
        /// </summary>
        [HttpPost]
        public string Delete(int id)
        {
            using (NHibernate.ISession Session = NHibernateHelper.OpenSession())
            {
                string Result = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                    {
                        int UserID = Convert.ToInt32(loginInfo.UserID);
                        // An unknown id makes Get return null. The assignment then throws, and the
                        // result is "No delete.".
                        tagdigit tagdigit = Session.Get<tagdigit>(id);
                        tagdigit.Active = 0;
                        tagdigit.ModifyBy = UserID;
                        tagdigit.ModifyDate = System.DateTime.Now;
                        using (ITransaction Transaction = Session.BeginTransaction())
                        {
                            Session.Save(tagdigit);
                            Transaction.Commit();
                            // The success text is set only after Commit returns. If the commit
                            // throws, the catch replaces it.
                            Result = CommonMessage.DeleteSatus;
                        }
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DELETE, "Tag Digit Flip", HttpContext.Session.GetString("UserInfo"));
                    }
                    else
                    {
                        // Without the write right, nothing is loaded or changed.
                        Result = "[{\"status\": \"noright\"}]";
                    }
                }
                catch (Exception ex)
                {
                    Result = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.CONSTRAINTEXCEPTION, "Tag Digit Flip", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    // Close is called explicitly even though the using block also disposes the
                    // session.
                    Session.Close();
                }

                return Result;
            }
        }

    }
}
