/*
 * Serves the POS card-manufacturer page and the JSON endpoints that add, edit, list and deactivate
 * CardManufacturer rows. Create gives each row a generated ID and refuses a Description that is
 * already stored. SaveUpdateCard deserializes posted JSON and routes it to Create or Edit by
 * operation type. Each write method checks the write right from the session LoginInfo, uses its
 * own NHibernate session and transaction, and returns a JSON status string. Delete keeps the row
 * and only clears Active, and failures become alert or warning messages that are written to the
 * application log.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.POS;
using RalleLor.TMS.Web.Controllers;
using NHibernate;
using NHibernate.Transform;

namespace RalleLor.TMS.Web.Areas.POS.Controllers
{
    public class CardManufacturerController : Controller
    {
        // GET: Areas/POS/CardManufacturer
        public IActionResult Index()
        {
            LoginInfo loginfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

            HelperController help = new HelperController();
            var res = help.OpenPage(View(), loginfo, Request.Path.ToString());
            // Writing LoginInfo back after OpenPage keeps any change OpenPage made to the object
            // for later requests in this session.
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginfo);
            return res;
        }

        /// <summary>
        /// A Description already present on any row, active or not, returns the duplicate message
        /// and nothing is written.
        /// </summary>
        [HttpPost]
        public string Create(CardManufacturer newCard)
        {
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
                return "[{\"status\": \"noright\"}]";
            string result = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
            try
            {
                using (var session = NHibernateHelper.OpenSession())
                {
                    List<CardManufacturer> count = session.Query<CardManufacturer>().Where(x => x.Description == newCard.Description).ToList();
                    if (count.Count == 0)
                    {
                        LoginInfo loginfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        int isApprovalRequired = Convert.ToInt32(loginfo.IsApprovalRequired);

                        using (var transaction = session.BeginTransaction())
                        {
                            // The next ID is the current maximum plus one, read inside the
                            // transaction. An empty table gives null, which Convert.ToInt32 turns
                            // into 0, so the first row gets 1; a maximum of 7 gives 8.
                            int? maxID = session.Query<CardManufacturer>().Max(x => (int?)x.ID);
                            int ID = maxID == 0 ? 1 : Convert.ToInt32(maxID) + 1;
                            newCard.ID = ID; 

                            // IsApproved copies the login's IsApprovalRequired value. Only when
                            // that value is 1 are the approver and approval time filled from the
                            // current user.
                            newCard.IsApproved = isApprovalRequired;
                            if (loginfo.IsApprovalRequired == 1)
                            {
                                newCard.ApprovedBy = loginfo.UserID;
                                newCard.ApprovedDate = DateTime.Now;
                            }
                            newCard.AddedDate = DateTime.Now;
                            newCard.AddedBy = loginfo.UserID;
                            // The fixed value 24 is stored in MTTPASID for every row created here.
                            newCard.MTTPASID = 24;
                            session.SaveOrUpdate(newCard);
                            transaction.Commit();
                        }
                        result = CommonMessage.SaveMessage; 
                    }
                    else
                    {
                        result = CommonMessage.DuplicateMessage;
                    }
                }
                // The insert log is written for both the saved and the duplicate outcome.
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Insert, "POS Card Manufacturer", HttpContext.Session.GetString("UserInfo"), "", 1);
            }
            catch (Exception ex)
            {
                result = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Insert, "POS Card Manufacturer", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
            }
            return result;
        }

        /// <summary>
        /// With checkDupli false, the row is overwritten without a Description check. With it true,
        /// any row already holding the posted Description, the edited row included, yields the
        /// duplicate message. For an unknown id, Get returns null, so the assignments throw and the
        /// catch returns "Not Update."
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Edit(int id, CardManufacturer cardData, bool checkDupli)
        {
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
                return "[{\"status\": \"noright\"}]";
            string result = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
            try
            {
                using (var session = NHibernateHelper.OpenSession())
                {
                    LoginInfo loginfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    int currentUserId = Convert.ToInt32(loginfo.UserID);
                    if (checkDupli != true)
                    {
                        CardManufacturer cval = session.Get<CardManufacturer>(id);
                        cval.Description = cardData.Description;
                        cval.CardTypeID = cardData.CardTypeID;
                        cval.Active = cardData.Active;
                        // Only Description, CardTypeID and Active are copied from the posted data.
                        // The audit fields come from the session user, and the approval fields set
                        // by Create are left unchanged.
                        cval.ModifyBy = currentUserId;
                        cval.ModifyDate = DateTime.Now;
                        using (var transaction = session.BeginTransaction())
                        {
                            session.Save(cval);
                            transaction.Commit();
                            result = CommonMessage.UpdateMessage; 
                        }
                    }
                    else
                    {
                        List<CardManufacturer> count = session.Query<CardManufacturer>().Where(x => x.Description == cardData.Description).ToList();
                        if (count.Count == 0)
                        {
                            CardManufacturer cval = session.Get<CardManufacturer>(id);
                            cval.Description = cardData.Description;
                            cval.CardTypeID = cardData.CardTypeID;
                            cval.Active = cardData.Active;
                            cval.ModifyBy = currentUserId;
                            cval.ModifyDate = DateTime.Now;
                            using (var transaction = session.BeginTransaction())
                            {
                                session.Save(cval);
                                transaction.Commit();
                            }
                            result = CommonMessage.UpdateMessage; 
                        }
                        else
                        {
                            result = CommonMessage.DuplicateMessage; 
                        }
                    }
                }
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Update, "POS Card Manufacturer", HttpContext.Session.GetString("UserInfo"), "", 1);  
            }
            catch (Exception ex)
            {
                result = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Alert, "POS Card Manufacturer", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
            }
            return result;
        }

        /// <summary>
        /// The write right is checked here and again inside Create or Edit. An operationType that
        /// matches neither case returns an empty string, and a deserialization or other failure
        /// returns a warning that includes the exception message.
        /// </summary>
        [HttpPost]
        public string SaveUpdateCard(int operationType, string jsonData, bool checkDupli)
        {
            string result = string.Empty;
            try
            {
                LoginInfo loginfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                if (HelperController.HasRight(loginfo, HelperController.RightType.PageWrite))
                {
                    CardManufacturer cval = JsonConvert.DeserializeObject<CardManufacturer>(jsonData);

                    switch (operationType)
                    {
                        case (int)CommonLibrary.CommonLibrary.OperationType.Create:
                            result = Create(cval);
                            break;
                        case (int)CommonLibrary.CommonLibrary.OperationType.Edit:
                            // The row to update is identified by the ID inside the JSON payload.
                            result = Edit(cval.ID, cval, checkDupli);
                            break;
                    }
                }
                else
                {
                    result = "[{\"status\": \"noright\"}]";
                }
            }
            catch (Exception ex)
            {
                result = "[{\"status\": \"warning\", \"Message\":\"Error  " + ex.Message + "\"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Exception, "POS Card Manufacturer", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
            }
            return result;
        }

        [HttpPost]
        public string GetList()
        {
            string jsonOut = "";
            try
            {
                using (var session = NHibernateHelper.OpenSession())
                {
                    // Runs the SQL in CommonQuery.pjj, which NHibernate expects to select its
                    // columns under the alias "st" so they load as ShowCard entities. The
                    // non-generic result list is serialized as is, and on failure the error is
                    // logged and an empty string is returned.
                    string sqlQuery = CommonQuery.pjj;
                    var list = session.CreateSQLQuery(sqlQuery).AddEntity("st", typeof(ShowCard)).List();
                    jsonOut = JsonConvert.SerializeObject(list);
                }
            }
            catch (Exception ex)
            {
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Grid, "POS Card Manufacturer", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
            }
            return jsonOut;
        }

        /// <summary>
        /// This is a soft delete: the row stays in the table with Active set to 0 and the modifying
        /// user and time recorded, so it still counts in the Description duplicate checks. For an
        /// unknown id, Get returns null, which the catch turns into the "No delete." alert.
        /// </summary>
        [HttpPost]
        public string Delete(int id)
        {
            using (var session = NHibernateHelper.OpenSession())
            {
                string methodResult = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";
                try
                {
                    LoginInfo loginfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                    if (HelperController.HasRight(loginfo, HelperController.RightType.PageWrite))
                    {
                        int currentUserId = Convert.ToInt32(loginfo.UserID);
                        CardManufacturer MCardM = session.Get<CardManufacturer>(id);
                        MCardM.Active = 0;
                        MCardM.ModifyBy = currentUserId;
                        MCardM.ModifyDate = DateTime.Now;
                        using (var transaction = session.BeginTransaction())
                        {
                            session.Save(MCardM);
                            transaction.Commit();
                            methodResult = CommonMessage.DeleteSatus;
                        }
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Delete, "POS Card Manufacturer", HttpContext.Session.GetString("UserInfo"), "", 1);
                    }
                    else
                    {
                        methodResult = "[{\"status\": \"noright\"}]";
                    }
                }
                catch (Exception ex)
                {
                    methodResult = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.AlertDelete, "POS Card Manufacturer", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                return methodResult;
            }
        }
    }
}
