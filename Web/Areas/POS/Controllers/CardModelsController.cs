/*
 * Serves the POS card model page and its AJAX endpoints, which list, create, edit and soft-delete
 * CardModels rows through NHibernate. Each write endpoint reads LoginInfo from the HTTP session
 * and checks the PageWrite right. It answers with a JSON string holding a one-element array with a
 * status field, rather than an action result. SaveUpdateCardModels deserializes a posted JSON
 * record and calls Create or Edit as ordinary methods. Each call opens its own NHibernate session
 * and records its outcome through WriteLog with the session's UserInfo string.
 */
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.Web.Controllers;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Http;
using RalleLor.TMS.CommonLibrary.POS;
using System;
using System.Collections.Generic;
using System.IO;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using static RalleLor.TMS.CommonLibrary.CommonLibrary;
using Newtonsoft.Json;
using System.Linq;
using NHibernate.Criterion;

namespace RalleLor.TMS.Web.Areas.POS.Controllers
{
    public class CardModelsController : Controller
    {

        public IActionResult Index()
        {

            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

            // OpenPage gets the view, the login info and the request path; the login info is then
            // written back so any state OpenPage leaves on that object stays in the session.
            IActionResult view = new HelperController().OpenPage(View(), loginInfo, this.Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            return view;
        }

        /// <summary>
        /// Inserts a new card model unless a row with the same Description exists. It returns
        /// SaveMessage or DuplicateMessage on those paths. It returns a noright status, without
        /// touching the database, when PageWrite is missing, and a fixed alert when anything
        /// throws.
        /// </summary>
        [HttpPost]
        public string Create(CardModels newCardModels)
        {
            string msg = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";

            try
            {
                LoginInfo rightInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                if (!HelperController.HasRight(rightInfo, HelperController.RightType.PageWrite))
                {
                    return "[{\"status\": \"noright\"}]";
                }

                using (var session = NHibernateHelper.OpenSession())
                {
                    // Exact Description match over all rows, active or not; any hit skips the
                    // insert.
                    List<CardModels> checkDupli = session.Query<CardModels>().Where(x => x.Description == newCardModels.Description).ToList();

                    if (checkDupli.Count == 0)
                    {
                        LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        int isApprovalDone = Convert.ToInt32(loginInfo.IsApprovalRequired);

                        using (var transaction = session.BeginTransaction())
                        {
                            // IDs are assigned here, not by the database: the current maximum plus
                            // one, read inside the transaction. With rows up to 7 the new ID is 8.
                            // On an empty table Max yields null, Convert.ToInt32 of null gives 0,
                            // and the ID becomes 1.
                            int? maxId = session.Query<CardModels>().Max(x => (int?)x.ID);
                            newCardModels.ID = (maxId == 0) ? 1 : (Convert.ToInt32(maxId) + 1);

                            // IsApproved takes the login's IsApprovalRequired value converted to
                            // int.
                            newCardModels.IsApproved = (isApprovalDone);
                            // Approver and approval time are stamped only when IsApprovalRequired
                            // is exactly 1.
                            if (loginInfo.IsApprovalRequired == 1)
                            {
                                newCardModels.ApprovedBy = (loginInfo.UserID);
                                newCardModels.ApprovedDate = (DateTime.Now);
                            }

                            newCardModels.AddedDate = (DateTime.Now);
                            newCardModels.AddedBy = (loginInfo.UserID);

                            session.SaveOrUpdate(newCardModels);
                            transaction.Commit();
                        }
                        msg = CommonMessage.SaveMessage;
                    }
                    else
                    {
                        msg = CommonMessage.DuplicateMessage;
                    }
                }
                // Reached after both the saved and the duplicate outcome, so both are logged as
                // DataCreatedNew with an empty message.
                WriteLog(LogType.DataCreatedNew, "POS Card Models", HttpContext.Session.GetString("UserInfo"), "", 1);
            }
            catch (Exception ex)
            {
                // The exception text goes only to the log; the caller gets this fixed alert.
                msg = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                WriteLog(LogType.DataCreatedNew, "POS Card Models", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
            }
            return msg;
        }

        /// <summary>
        /// Copies MPOSCMID, Description, Manufacturer and Active onto the row with the given id and
        /// stamps ModifyBy and ModifyDate. checkDupli decides whether Description is checked
        /// against existing rows first. MVC applies the antiforgery attribute only when it routes a
        /// request to this action, not when SaveUpdateCardModels calls the method directly.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]

        public string Edit(int id, CardModels cardModelsData, bool checkDupli)
        {

            string msg = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";

            try
            {
                using (var session = NHibernateHelper.OpenSession())
                {

                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (!HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                    {
                        return "[{\"status\": \"noright\"}]";
                    }
                    int modifyBy = Convert.ToInt32(loginInfo.UserID);

                    // With checkDupli false the update runs with no Description lookup.
                    if (!checkDupli)
                    {
                        // Get returns null for an unknown id, so the next assignment throws and
                        // the catch returns the Not Update alert.
                        var cardModel = session.Get<CardModels>(id);
                        cardModel.MPOSCMID = cardModelsData.MPOSCMID;
                        cardModel.Description = cardModelsData.Description;
                        cardModel.Manufacturer = cardModelsData.Manufacturer;
                        cardModel.Active = (cardModelsData.Active);
                        
                        cardModel.ModifyBy = (modifyBy);
                        cardModel.ModifyDate = (DateTime.Now);


                        using (var transaction = session.BeginTransaction())
                        {
                            session.Save(cardModel);
                            transaction.Commit();

                            msg = CommonMessage.UpdateMessage;
                        }
                    }
                    else
                    {
                        // The lookup does not exclude the row being edited. With checkDupli true,
                        // a record whose Description is unchanged gets the duplicate message.
                        List<CardModels> checkForDuplicate = session.Query<CardModels>().Where(x => x.Description == cardModelsData.Description).ToList();

                        if (checkForDuplicate.Count == 0)
                        {
                            var cardModel = session.Get<CardModels>(id);
                            cardModel.MPOSCMID = cardModelsData.MPOSCMID;
                            cardModel.Description = cardModelsData.Description;
                            cardModel.Manufacturer = cardModelsData.Manufacturer;
                            cardModel.Active = (cardModelsData.Active);
                            cardModel.ModifyBy = (modifyBy);
                            cardModel.ModifyDate = (DateTime.Now);

                            using (var transaction = session.BeginTransaction())
                            {
                                session.Save(cardModel);
                                transaction.Commit();
                            }
                            msg = CommonMessage.UpdateMessage;
                        }
                        else
                        {
                            msg = CommonMessage.DuplicateMessage;
                        }
                    }

                }
                // Logged as DataEdit on both the update and the duplicate outcome.
                WriteLog(LogType.DataEdit, "POS Card Models", HttpContext.Session.GetString("UserInfo"), "", 1);

            }
            catch (Exception ex)
            {

                msg = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";

                WriteLog(LogType.DataFailedEdit, "POS Card Models", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
            }
            return msg;
        }

        /// <summary>
        /// Handles the page's save: operationType picks Create or Edit by the OperationType enum
        /// values, and jsonData is the whole CardModels record. For Edit the target id comes from
        /// the record's own ID field. Any other operationType leaves the reply as an empty string.
        /// </summary>
        [HttpPost]
        public string SaveUpdateCardModels(int operationType, string jsonData, bool checkDupli)
        {
            string msg = string.Empty;
            try
            {
                LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                {
                    CardModels _data = JsonConvert.DeserializeObject<CardModels>(jsonData);

                    switch (operationType)
                    {
                        case (int)CommonLibrary.CommonLibrary.OperationType.Create:
                            msg = Create(_data);
                            break;
                        case (int)CommonLibrary.CommonLibrary.OperationType.Edit:
                            msg = Edit(_data.ID, _data, checkDupli);
                            break;
                    }
                }
                else
                {
                    msg = "[{\"status\": \"noright\"}]";
                }

            }
            catch (Exception ex)
            {
                // Unlike Create and Edit, this reply includes the exception message; it covers
                // failures outside them, such as jsonData that cannot be deserialized.
                msg = "[{\"status\": \"warning\", \"Message\":\"Error  " + ex.Message + "\"}]";
                WriteLog(LogType.DataFailedCreateNew, "POS Card Models", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
            }

            return msg;
        }

        /// <summary>
        /// Returns every CardModels row, including those with Active set to 0, as a JSON array; on
        /// failure it logs and returns an empty string rather than an empty array.
        /// </summary>
        [HttpPost]
        public string GetList()
        {

            string json = "";
            try
            {
                using (var session = NHibernateHelper.OpenSession())
                {

                    List<CardModels> cmList = session.Query<CardModels>().ToList();

                    json = JsonConvert.SerializeObject(cmList);
                }
            }
            catch (Exception ex)
            {
                WriteLog(LogType.DataFailedDataFetch, "POS Card Models", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
            }
            return json;
        }


        /// <summary>
        /// Soft delete: the row stays, with Active set to 0 and the modifier stamped. An unknown id
        /// makes Get return null, the assignment throws, and the caller gets the No delete alert.
        /// </summary>
        [HttpPost]
        public string Delete(int id)
        {

            using (var session = NHibernateHelper.OpenSession())
            {
                string msg = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                    if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                    {
                        int deleteBy = Convert.ToInt32(loginInfo.UserID);

                        var cardModel = session.Get<CardModels>(id);
                        cardModel.Active = 0;
                        
                        cardModel.ModifyBy = (deleteBy);
                        cardModel.ModifyDate = (DateTime.Now);


                        using (var transaction = session.BeginTransaction())
                        {
                            session.Save(cardModel);
                            transaction.Commit();
                            msg = CommonMessage.DeleteSatus;
                        }

                        WriteLog(LogType.DataDelete, "POS Card Models", HttpContext.Session.GetString("UserInfo"), "", 1);
                    }
                    else
                    {
                        msg = "[{\"status\": \"noright\"}]";
                    }
                }
                catch (Exception ex)
                {
                    msg = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                    WriteLog(LogType.DataFailedDelete, "POS Card Models", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }


                return msg;
            }
        }

    }


}
