/*
 * Serves the POS card-initialization page and its JSON endpoints, which register a card number
 * into CardStock and mark the matching PlazaCardList row as initialized. SaveUpdateCardInit
 * deserializes posted JSON and passes the object to Create or Edit according to the operation
 * type. Create runs a stock duplicate check, a plaza-list status check and CardNumberCheck, then
 * writes inside one transaction. The endpoints shown read the caller's LoginInfo from session
 * state. Apart from Index, each endpoint answers with a JSON string rather than a view, and
 * failures become status messages that are written to the log.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.POS;
using RalleLor.TMS.Web.Controllers;
using NHibernate;
using NHibernate.Transform;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace RalleLor.TMS.Web.Areas.POS.Controllers
{
    public class CardInitializationController : Controller
    {
        // GET: Areas/POS/CardInitialization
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

         
        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Create(CardStock newCard)
        {
            // Every path that reaches the end replaces this default: CommonMessage.SaveMessage
            // after a save, an alert when a stock row already exists, or an error alert from the
            // catch.
            string result = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
            // The write right is checked before any database work, so callers without it get the
            // bare noright status and nothing is logged.
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
            // The timestamp is formatted to milliseconds and wrapped in single quotes because it
            // is pasted straight into the UPDATE text below as an SQL literal; the card number, by
            // contrast, is bound as a parameter.
            string IncDate = "'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "'";
            try
            {
                using (var session = NHibernateHelper.OpenSession())
                {
                    // Only CardStock rows with the same CardID count here; if any exists, the
                    // request falls through to the "already Initialized" alert in the else branch.
                    List<CardStock> count = session.Query<CardStock>().Where(x => x.CardID == newCard.CardID).ToList();

                    if (count.Count == 0)
                    {
                        // Only the first matching PlazaCardList status is examined. A status of 1
                        // means the card was already initialized, and the request ends without
                        // writing or logging.
                        List<int> CardNoStatus = session.Query<PlazaCardList>().Where(x => x.CardNo == newCard.CardID).Select(x => x.CardNoStatus).ToList();
                        if(CardNoStatus.Count != 0)
                        {
                            if(CardNoStatus[0] == 1)
                            {
                                return result = "[{\"status\": \"alert\", \"Message\":\"Card number already Initialized.\"}]";
                            }
                        }

                        // CardNumberCheck repeats the plaza lookup in its own session and also
                        // enforces the 12-character length, so a card that is absent from
                        // PlazaCardList is rejected here as invalid.
                        if (CardNumberCheck(newCard.CardID) == false)
                        {
                            return result = "[{\"status\": \"alert\", \"Message\":\"Invalid Card number.\"}]";
                        }

                        LoginInfo loginfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        int isApprovalRequired = Convert.ToInt32(loginfo.IsApprovalRequired);

                        using (var transaction = session.BeginTransaction())
                        {
                            // The new key is the current maximum plus one, read inside the
                            // transaction. With no rows, Max yields null, Convert.ToInt32 turns it
                            // into 0 and the ID becomes 1; with a maximum of 41 the ID becomes 42.
                            int? maxID = session.Query<CardStock>().Max(x => (int?)x.ID);
                            int ID = maxID == 0 ? 1 : Convert.ToInt32(maxID) + 1;
                            newCard.ID = ID;

                            // Project, plaza and stock-in user come from the session login and
                            // override whatever the posted object carried.
                            newCard.ProjectID = loginfo.ProjectID;
                            newCard.PlazaID = loginfo.PlazaID;
                            newCard.StockInDateTime = DateTime.Now;
                            newCard.StockInUserInfoID = loginfo.UserID;
                            newCard.StockInUser = loginfo.LoginID;

                            session.SaveOrUpdate(newCard);

                            // The status change to 1 runs in the same transaction as the stock
                            // insert, so both take effect together at Commit. The checks above
                            // read this status to refuse a second initialization of the card.
                            var CardNoStatuds = session.CreateSQLQuery(string.Format(" Update plazacardlist set CardNoStatus=1, ModifyBy={0}, ModifyDate={1} Where CardNo=:cardNo ", loginfo.UserID, IncDate)).SetParameter("cardNo", newCard.CardID).List();

                            transaction.Commit();
                        }
                        result = CommonMessage.SaveMessage;
                    }
                    else
                    {
                        result = "[{\"status\": \"alert\", \"Message\":\"This card no. already Initialized.\"}]";
                    }
                }
                // The insert log is written for both the saved and the "already Initialized"
                // outcome, but not for the early returns above, which leave the using block before
                // reaching it.
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Insert, "POS Card Initialization", HttpContext.Session.GetString("UserInfo"), "", 1);
            }
            catch (Exception ex)
            {
                result = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Insert, "POS Card Initialization", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
            }
            return result;
        }

       
        /// <summary>
        /// With checkDupli false, the record is updated without any CardID check. With it true, any
        /// CardStock row that holds the posted CardID, the edited record included, makes the method
        /// return the duplicate message instead.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Edit(int id, CardStock cardData, bool checkDupli)
        {
            string result = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
            try
            {
                using (var session = NHibernateHelper.OpenSession())
                {
                    LoginInfo loginfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    int currentUserId = Convert.ToInt32(loginfo.UserID);
                    if (checkDupli != true)
                    {
                        // NHibernate's Get returns null for an unknown id, so the property copy
                        // throws and the catch answers "Not Update."
                        CardStock cval = session.Get<CardStock>(id);
                        cval.MPOSCMoID = cardData.MPOSCMoID;
                        cval.CardID = cardData.CardID;
                        cval.MTTTCSID = cardData.MTTTCSID;
                        cval.CardStatusID = cardData.CardStatusID;

                        cval.Active = cardData.Active;
                        // Only these fields change; the project, plaza and stock-in data set by
                        // Create are left as stored.
                        cval.ModifyDateTime = DateTime.Now;
                        cval.ModifybyUserInfoID = loginfo.UserID;
                        cval.Modifyby = loginfo.LoginID;

                        using (var transaction = session.BeginTransaction())
                        {
                            session.Save(cval);
                            transaction.Commit();
                            result = CommonMessage.UpdateMessage;
                        }
                    }
                    else
                    {
                        List<CardStock> count = session.Query<CardStock>().Where(x => x.CardID == cardData.CardID).ToList();
                        if (count.Count == 0)
                        {
                            CardStock cval = session.Get<CardStock>(id);
                            cval.MPOSCMoID = cardData.MPOSCMoID;
                            cval.CardID = cardData.CardID;
                            cval.MTTTCSID = cardData.MTTTCSID;
                            cval.CardStatusID = cardData.CardStatusID;

                            cval.Active = cardData.Active;
                            cval.ModifyDateTime = DateTime.Now;
                            cval.ModifybyUserInfoID = loginfo.UserID;
                            cval.Modifyby = loginfo.LoginID;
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
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Update, "POS Card Initialization", HttpContext.Session.GetString("UserInfo"), "", 1);
            }
            catch (Exception ex)
            {
                result = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Alert, "POS Card Initialization", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
            }
            return result;
        }

        /// <summary>
        /// Entry point for a JSON payload. The rights check runs here and again inside Create or
        /// Edit. An operationType that matches neither case leaves the result as an empty string,
        /// and a deserialization or other failure is reported as a warning status that includes the
        /// exception message.
        /// </summary>
        [HttpPost]
        public string SaveUpdateCardInit(int operationType, string jsonData, bool checkDupli)
        {
            string result = string.Empty;
            try
            {
                LoginInfo loginfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                if (HelperController.HasRight(loginfo, HelperController.RightType.PageWrite))
                {
                    CardStock cval = JsonConvert.DeserializeObject<CardStock>(jsonData);

                    switch (operationType)
                    {
                        case (int)CommonLibrary.CommonLibrary.OperationType.Create:
                            result = Create(cval);
                            break;
                        case (int)CommonLibrary.CommonLibrary.OperationType.Edit:
                            // Edit takes the record key from the deserialized ID, so the payload
                            // must carry the ID of the row being updated.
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
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Exception, "POS Card Initialization", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
            }
            return result;
        }

        /// <summary>
        /// Runs the SQL held in CommonQuery.gts and maps each result column onto the
        /// ShowCardInitializationList property with the same alias, then serializes the rows. On
        /// failure the error is logged and an empty string, not an empty JSON array, is returned.
        /// </summary>
        [HttpPost]
        public string GetList()
        {
            string jsonOut = "";
            try
            {
                using (var session = NHibernateHelper.OpenSession())
                {
                    string sqlQuery = CommonQuery.gts;
                    var query = session.CreateSQLQuery(sqlQuery).SetResultTransformer(Transformers.AliasToBean<ShowCardInitializationList>());

                    IList<ShowCardInitializationList> list = query.List<ShowCardInitializationList>();

                    List<ShowCardInitializationList> cardInitializationList = list.ToList();
                    jsonOut = JsonConvert.SerializeObject(cardInitializationList);
                }
            }
            catch (Exception ex)
            {
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Grid, "POS Card Initialization", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
            }
            return jsonOut;
         }

        /// <summary>
        /// A number passes only if it is non-empty, exactly 12 characters after trimming, and
        /// matches exactly one PlazaCardList row whose status is not 1. Lookup errors are logged
        /// and treated as invalid.
        /// </summary>
        private bool CardNumberCheck(string CardNo)
        {
            if (CardNo.Equals(""))
            {
                return false;
            }
            else if (CardNo.Trim().Length != 12)
            {
                return false;
            }
            else if (CardNo.Trim().Length == 12)
            {
                try
                {
                    using (var session = NHibernateHelper.OpenSession())
                    {
                        var query = session.Query<PlazaCardList>().Where(x => x.CardNo == CardNo && x.CardNoStatus != 1).ToList();
                        // Zero rows and more than one row both count as invalid.
                        if (query.Count == 1)
                        {
                            return true;
                        }
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.CardNumberLogType, "Failed to Validate Card No CardNumberCheck()", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                    return false;
                }
            }

            return false;
        }
    }
}
