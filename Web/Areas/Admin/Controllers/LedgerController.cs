/*
 * Admin endpoints for ledger records, scoped by the login stored in the HTTP session.
 * SaveUpdateLedger checks write rights, parses the posted ledger JSON and hands it to Create or
 * Edit, which are not routable themselves. Every method reads LoginInfo from the session, and
 * ProjectTypeID picks the branch. Type 1 works on the login's own plaza; type 2 works on a list of
 * child plazas or on a plaza chosen by the caller. Results go back as JSON-like status strings
 * rather than HTTP status codes, and errors are written to CommonLibrary's log instead of being
 * thrown.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Http;
using RalleLor.TMS.Web.Controllers;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary;
using static RalleLor.TMS.Web.Controllers.HelperController;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using NHibernate.Linq;

namespace RalleLor.TMS.Web.Areas.Admin.Controllers
{
    public class LedgerController : Controller
    {
        public IActionResult Index()
        {
            // The login is read from the session and written back after OpenPage, so any change
            // OpenPage makes to the LoginInfo object is kept for later requests.
            LoginInfo li = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult retu = new HelperController().OpenPage(View(), li, this.Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", li);
            return retu;
        }

        #region Save Update 

        /// <summary>
        /// Not routable; reached only through SaveUpdateLedger, which has already checked write
        /// rights and deserialized the ledger. The rights check is repeated here.
        /// </summary>
        [NonAction]
        public string Create(Ledger newLedger, string jsonDataPlaza)
        {
            if (!HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
            string message = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    // IsApprovalRequired becomes the new row's IsApproved value; when it is 1, the
                    // creator is also stamped as approver below.
                    int isApprove = Convert.ToInt32(loginInfo.IsApprovalRequired);
                    int userId = Convert.ToInt32(loginInfo.UserID);
                    int prshortName = Convert.ToInt32(loginInfo.PlazaID);
                    var projectID = loginInfo.ProjectID;

                    using (var transaction = session.BeginTransaction())
                    {
                        if (loginInfo.ProjectTypeID == 2)
                        {
                            // Every double-quote character is removed from the plaza JSON before
                            // it is parsed into the child plaza list.
                            List<HoPlaza> childrenPlaza = JsonConvert.DeserializeObject<List<HoPlaza>>(jsonDataPlaza.Replace("\"", ""));
                            // Starts one second in the past and moves forward one second per
                            // inserted plaza. With three new plazas at time T, their AddedDate
                            // values are T, T+1s and T+2s, so rows from one save get distinct,
                            // ordered timestamps.
                            DateTime compareDate = DateTime.Now.AddSeconds(-1);
                            foreach (var item in childrenPlaza)
                            {
                                // The order check is scoped to one child plaza, so the same
                                // LedgerOrder may exist in different plazas.
                                var checkOrderExist = session.Query<Ledger>().Where(x => x.PlazaID == item.DPlazaID && x.LedgerOrder == newLedger.LedgerOrder).ToList();
                                if (checkOrderExist.Count == 0)
                                {
                                    var ledger = new Ledger();
                                    // The posted ledger object itself is reused for every plaza;
                                    // each pass overwrites its ID, plaza and audit fields before
                                    // Merge.
                                    ledger = newLedger;
                                    // IDs are numbered per plaza. If plaza 7's highest ID is 12,
                                    // the new row gets 13; a plaza with no ledgers gets a null max
                                    // and therefore ID 1.
                                    var maxLedgerId = session.Query<Ledger>().Where(x => x.PlazaID.Equals(item.DPlazaID)).Max(x => (int?)x.ID);
                                    ledger.ID = maxLedgerId == null ? 1 : Convert.ToInt32(maxLedgerId) + 1;
                                    ledger.IsApproved = isApprove;
                                    if (loginInfo.IsApprovalRequired == 1)
                                    {
                                        ledger.ApprovedBy = loginInfo.UserID;
                                        ledger.ApprovedDate = DateTime.Now;
                                    }

                                    compareDate = compareDate.AddSeconds(1);
                                    ledger.Active = item.Status;
                                    ledger.AddedDate = compareDate;
                                    ledger.AddedBy = userId;
                                    ledger.PlazaID = item.DPlazaID;
                                    // The login's own plaza is kept as CPlazaID, while PlazaID
                                    // becomes the child plaza.
                                    ledger.CPlazaID = prshortName;
                                    ledger.ProjectID = projectID;
                                    session.Merge(ledger);
                                }
                                else if (checkOrderExist[0].LedgerOrder == newLedger.LedgerOrder)
                                {
                                    message = "[{\"status\":\"\", \"Message\":\"Ledger order already exists\"}]";
                                }
                            }
                        }
                        else if (loginInfo.ProjectTypeID == 1)
                        {
                            // In this branch the order must be unique across all ledgers, with no
                            // plaza filter.
                            var checkOrderExist = session.Query<Ledger>().Where(x => x.LedgerOrder == newLedger.LedgerOrder).ToList();
                            if (checkOrderExist.Count == 0)
                            {
                                var ledgerId = session.Query<Ledger>().Max(x => (int?)x.ID);
                                // With no rows, Max gives null; null is not 0, and
                                // Convert.ToInt32(null) returns 0, so the result is 0 + 1 = 1.
                                // With a highest ID of 40, the new ID is 41.
                                ledgerId = ledgerId == 0 ? 1 : Convert.ToInt32(ledgerId) + 1;
                                newLedger.ID = ledgerId!.Value;
                                newLedger.IsApproved = isApprove;
                                if (loginInfo.IsApprovalRequired == 1)
                                {
                                    newLedger.ApprovedBy = loginInfo.UserID;
                                    newLedger.ApprovedDate = DateTime.Now;
                                }

                                newLedger.AddedDate = DateTime.Now;
                                newLedger.AddedBy = userId;
                                newLedger.PlazaID = prshortName;
                                // CPlazaID 0 marks a row created without the child-plaza path.
                                newLedger.CPlazaID = 0;
                                newLedger.ProjectID = projectID;
                                session.SaveOrUpdate(newLedger);
                            }
                            else if (checkOrderExist[0].LedgerOrder == newLedger.LedgerOrder)
                            {
                                message = "[{\"status\":\"\", \"Message\":\"Ledger order already exists\"}]";
                            }
                        }

                        // Commits even when a duplicate order blocked the insert. In that case
                        // nothing is written, but the transaction is still ended.
                        transaction.Commit();
                    }

                    // The success log entry is written after the commit. An exception before this
                    // point skips it, leaves the transaction uncommitted and replaces the message
                    // with an alert.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Panel, "Ledger", HttpContext.Session.GetString("UserInfo")!, "", 1);
                }
                catch (Exception ex)
                {
                    message = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Ledger", HttpContext.Session.GetString("UserInfo")!, ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }

            return message;
        }

        /// <summary>
        /// Updates one ledger found by plaza, project and ID. Its fields are copied onto the loaded
        /// entity instead of saving the posted object.
        /// </summary>
        [NonAction]
        [ValidateAntiForgeryToken]
        public string Edit(Ledger ledgerData, string jsonDataPlaza, bool checkDupli)
        {
            if (!HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
            string strUpdateSatement = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    int userId = Convert.ToInt32(loginInfo.UserID);
                    int shortName = Convert.ToInt32(loginInfo.PlazaID);
                    int isApprove = Convert.ToInt32(loginInfo.IsApprovalRequired);
                    var projectID = loginInfo.ProjectID;

                    using (var transaction = session.BeginTransaction())
                    {
                        bool checkDup = false;
                        // The duplicate check runs only when the caller asks for it. Any row in
                        // the plaza with the same order counts, including the record being edited.
                        if (checkDupli == true)
                        {
                            var ledger = session.Query<Ledger>().Where(x => x.PlazaID == ledgerData.PlazaID && x.LedgerOrder == ledgerData.LedgerOrder).ToList();
                            checkDup = ledger.Count == 0 ? false : true;
                        }

                        if (checkDup == false)
                        {
                            // If no row matches all three keys, nothing is changed, yet the
                            // success message is still returned.
                            var existingLedger = session.Query<Ledger>().Where(x => x.PlazaID == ledgerData.PlazaID && x.ProjectID == ledgerData.ProjectID && x.ID == ledgerData.ID).FirstOrDefault();
                            if (existingLedger != null)
                            {
                                existingLedger.MAcTTypeID = ledgerData.MAcTTypeID;
                                existingLedger.MAcTSubType = ledgerData.MAcTSubType;
                                existingLedger.LedgerName = ledgerData.LedgerName;
                                existingLedger.LedgerShortName = ledgerData.LedgerShortName;
                                existingLedger.LedgerOrder = ledgerData.LedgerOrder;
                                existingLedger.IsMapped = ledgerData.IsMapped;
                                existingLedger.Active = ledgerData.Active;
                                existingLedger.ModifyBy = userId;
                                existingLedger.ModifyDate = DateTime.Now;
                                // ProjectID comes from the session login, not from the posted
                                // data, although the lookup above matched the posted ProjectID.
                                existingLedger.ProjectID = projectID;
                                session.SaveOrUpdate(existingLedger);
                            }
                        }
                        else
                        {
                            strUpdateSatement = "[{\"status\":\"\", \"Message\":\"Ledger order already exists\"}]";
                        }
                        transaction.Commit();
                    }

                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Both, "Ledger", HttpContext.Session.GetString("UserInfo")!, "", 1);

                }
                catch (Exception ex)
                {
                    strUpdateSatement = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.UpdateError, "Ledger", HttpContext.Session.GetString("UserInfo")!, ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return strUpdateSatement;
        }

        /// <summary>
        /// operationType 1 creates and 2 edits; any other value returns an empty string. The catch
        /// here covers JSON parsing errors, and its reply includes the exception text.
        /// </summary>
        [HttpPost]
        public string SaveUpdateLedger(int operationType, string jsonData, string jsonDataPlaza, bool checkDupli)
        {
            var retu = string.Empty;
            try
            {
                var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                if (HasRight(loginInfo, RightType.PageWrite))
                {
                    // JSON parsing happens only after the rights check passes, so a caller without
                    // rights gets noright even when the JSON is malformed.
                    Ledger newModel = JsonConvert.DeserializeObject<Ledger>(jsonData);
                    switch (operationType)
                    {
                        case 1:
                            retu = Create(newModel, jsonDataPlaza);
                            break;

                        case 2:
                            retu = Edit(newModel, jsonDataPlaza, checkDupli);
                            break;
                    }
                }
                else
                {
                    retu = "[{\"status\": \"noright\"}]";
                }
            }
            catch (Exception ex)
            {
                retu = ("[{\"status\": \"warning\", \"Message\":\"Error  " + ex.Message + "\"}]");
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Ledger", HttpContext.Session.GetString("UserInfo")!, ex.Message, 1);
            }
            return retu;
        }
        #endregion

        #region List data

        /// <summary>
        /// Returns the ledger list serialized as JSON. The string stays empty for any other project
        /// type or on error.
        /// </summary>
        [HttpPost]
        public string GetList(int plazaID = 0)
        {
            string data = "";
            string headPlazaIdQuery = string.Empty;
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo logininfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (logininfo.ProjectTypeID == 1)
                    {
                        #region PP Ledger list
                        // The stored procedure command is built by appending the login's plaza ID
                        // to the command text, and the result rows are mapped to ShowLedger.
                        var lists = session.CreateSQLQuery(StoreProcedure.AddPPPlazaLedger + logininfo.PlazaID.ToString()).AddEntity("st", typeof(ShowLedger)).List();
                        data = JsonConvert.SerializeObject(lists);
                        #endregion
                    }
                    else if (logininfo.ProjectTypeID == 2)
                    {

                        #region HO Ledger list

                        // A plazaID of 0 means the caller chose none. The default is the first
                        // column of the first row returned for the user; if no rows come back,
                        // plazaID stays 0 and that value is passed on.
                        if (plazaID == 0)
                        {
                            headPlazaIdQuery = StoreProcedure.AddLocalPlazaLedgerUser + logininfo.UserID.ToString();
                            var headPlaza = (session.CreateSQLQuery(headPlazaIdQuery)).List();
                            if (headPlaza.Count > 0)
                            {
                                plazaID = Convert.ToInt32(((object[])headPlaza[0])[0]);
                            }
                        }

                        var hoLists = session.CreateSQLQuery(StoreProcedure.AddPPPlazaLedger + plazaID.ToString()).AddEntity("st", typeof(ShowLedger)).List();
                        data = JsonConvert.SerializeObject(hoLists);
                        #endregion
                    }
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ListError, "Ledger", HttpContext.Session.GetString("UserInfo")!, ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return data;
        }
        #endregion

        #region Delete Ledger

        /// <summary>
        /// Soft delete: the row is kept, but Active is set to 0 and the modify audit fields are
        /// stamped.
        /// </summary>
        [HttpPost]
        public string Delete(int plazaId, int id)
        {
            using (var session = NHibernateHelper.OpenSession())
            {
                string strUpdateSatement = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (HasRight(loginInfo, RightType.PageWrite))
                    {
                        int userId = Convert.ToInt32(loginInfo.UserID);
                        // When no ledger matches plazaId and id, the null result throws on the
                        // next line, and the catch returns the "No delete" alert.
                        var ledger = session.Query<Ledger>().Where(x => x.PlazaID == plazaId && x.ID == id).FirstOrDefault();
                        ledger.Active = 0;
                        ledger.ModifyBy = userId;
                        ledger.ModifyDate = DateTime.Now;
                        using (var transaction = session.BeginTransaction())
                        {
                            session.Save(ledger);
                            transaction.Commit();
                            // The success text is replaced by CommonMessage.DeleteSatus only after
                            // the commit succeeds.
                            strUpdateSatement = CommonMessage.DeleteSatus;
                        }
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Delete, "Ledger", HttpContext.Session.GetString("UserInfo")!, "", 1);
                    }
                    else
                    {
                        strUpdateSatement = "[{\"status\": \"noright\"}]";
                    }
                }
                catch (Exception ex)
                {
                    strUpdateSatement = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DeleteError, "Ledger", HttpContext.Session.GetString("UserInfo")!, ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
                // The return sits inside the using block, so the session is disposed after the
                // finally block has already closed it.
                return strUpdateSatement;
            }
        }
        #endregion
    }
}
