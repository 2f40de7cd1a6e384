/*
 * Serves the configuration page and JSON endpoints for lane WIM penalty records, each with a
 * description, minimum and maximum percent, multiply value and active flag.
 * SaveUpdateLaneWimPenlty deserializes a posted record and routes it to Create or Edit by
 * operation code. Delete clears the active flag instead of removing the row, and GetList returns
 * every row. Create, Edit and Delete each read LoginInfo from the HTTP session, require the page
 * write right, open their own NHibernate session, commit in a transaction, then call
 * DTSLTablesList with the lane WIM penalty table code and the login's plaza ID. Results are JSON
 * status strings, and writes and failures are logged through WriteLog.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Http;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.Configuration.Models;
using RalleLor.TMS.Web.Controllers;
using NHibernate;
using ISession = NHibernate.ISession;
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft;
using Newtonsoft.Json;
using static RalleLor.TMS.CommonLibrary.CommonLibrary;
using static RalleLor.TMS.Web.Controllers.HomeController;
using SessionExtensions = RalleLor.TMS.Web.Controllers.SessionExtensions;

namespace RalleLor.TMS.Web.Areas.Configuration.Controllers
{
    public class LaneWimPenltyController : Controller
    {

        /// <summary>
        /// Reads the login from session state, lets HelperController.OpenPage decide what to return
        /// for this path, then stores the same object back, so any change OpenPage makes to it is
        /// kept for later requests.
        /// </summary>
        public IActionResult Index()
        {
            LoginInfo _loginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
            IActionResult _retVal = new HelperController().OpenPage(View(), _loginInfo, this.Request.Path.ToString());
            SessionExtensions.SetObjectAsJson(HttpContext.Session, "LoginInfo", _loginInfo);
            return _retVal;

        }

        [HttpPost]
        public string Create(LaneWimPenlty newLaneWimPenlty)
        {
            // This default is only returned if neither the save nor the duplicate branch runs;
            // both replace it with a CommonMessage value.
            string _retVal = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo _loginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
                    if (!HelperController.HasRight(_loginInfo, HelperController.RightType.PageWrite))
                    {
                        // Returning here still runs the finally block and the using disposal, so
                        // the NHibernate session is closed on this path too.
                        return "[{\"status\": \"noright\"}]";
                    }

                    // Duplicates are matched on description alone, across all rows, whatever their
                    // project or active flag.
                    List<LaneWimPenlty> _LaneWimPenlty = session.Query<LaneWimPenlty>()
                    .Where(x => x.WimDescription == newLaneWimPenlty.WimDescription)
                    .ToList();

                    if (_LaneWimPenlty.Count == 0)
                    {

                        int _userID = Convert.ToInt32(_loginInfo.IsApprovalRequired);

                        using (ITransaction transaction = session.BeginTransaction())
                        {
                            // IDs are assigned by hand as the current maximum plus one. With a
                            // highest ID of 7 the new row gets 8. On an empty table Max returns
                            // null, which is not equal to 0, and Convert.ToInt32(null) gives 0, so
                            // the first row also gets 1.
                            int? _maxID = session.Query<LaneWimPenlty>().Max(x => (int?)x.ID);
                            newLaneWimPenlty.ID
                                   = (_maxID == 0 ? 1
                                   : Convert.ToInt32(_maxID) + 1);
                            // The project always comes from the logged-in user and overrides any
                            // value posted in the record.
                            newLaneWimPenlty.ProjectID = _loginInfo.ProjectID;

                            session.SaveOrUpdate(newLaneWimPenlty);
                            transaction.Commit();
                            // This runs only after the commit succeeds. If it throws, the row
                            // stays saved but the catch block still returns the alert message.
                            DTSLTablesList((int)CommonTableSeq.laneWimPenlty, session, 0, _loginInfo.PlazaID, null);
                        }

                        _retVal = CommonMessage.SaveMessage;

                    }
                    else
                    {
                        _retVal = CommonMessage.DuplicateMessage;
                    }

                    // The Create entry is logged for both the saved and the duplicate outcome.
                    // Only the no-right return skips it.
                    WriteLog(LogType.Create, "Lane WIM Penlty Percent", HttpContext.Session.GetString("UserInfo"), "", (int)LoginTokenType.Web);
                }
                catch (Exception _ex)
                {
                    // Any failure, from the query, the ID lookup, the commit or DTSLTablesList,
                    // ends here with a generic alert; the exception text goes only to the log.
                    _retVal = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    WriteLog(LogType.AddFailed, "Lane WIM Penlty Percent", HttpContext.Session.GetString("UserInfo"), _ex.Message, (int)LoginTokenType.Web);
                }
                finally
                {
                    session.Close();
                }
            }
            return _retVal;
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Edit(int id, LaneWimPenlty laneWimPenltyData, bool checkDupli)
        {
            string _retVal = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo _loginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
                    if (!HelperController.HasRight(_loginInfo, HelperController.RightType.PageWrite))
                    {
                        return "[{\"status\": \"noright\"}]";
                    }
                    int _userID = Convert.ToInt32(_loginInfo.UserID);

                    // With checkDupli false the description is not checked, so any description is
                    // accepted, including one another row already uses.
                    if (!checkDupli)
                    {
                        // Get returns null for an unknown id, so the next assignment throws and
                        // the catch returns "Not Update."
                        LaneWimPenlty _laneWimPenltyData = session.Get<LaneWimPenlty>(id);
                        _laneWimPenltyData.WimDescription = laneWimPenltyData.WimDescription;
                        _laneWimPenltyData.MinPerValue = laneWimPenltyData.MinPerValue;
                        _laneWimPenltyData.MaxPerValue = laneWimPenltyData.MaxPerValue;
                        _laneWimPenltyData.MultiplyValue = laneWimPenltyData.MultiplyValue;
                        _laneWimPenltyData.Active = laneWimPenltyData.Active;

                        using (ITransaction transaction = session.BeginTransaction())
                        {
                            // The loaded entity is tracked by this session, so the copied field
                            // values are written when the transaction commits. ID and ProjectID
                            // keep their stored values.
                            session.Save(_laneWimPenltyData);
                            transaction.Commit();
                            DTSLTablesList((int)CommonTableSeq.laneWimPenlty, session, 0, _loginInfo.PlazaID, null);

                            _retVal = CommonMessage.UpdateMessage;
                        }
                    }
                    else
                    {
                        // The match includes the record being edited, so resubmitting an unchanged
                        // description with checkDupli true gives the duplicate message.
                        List<LaneWimPenlty> _LaneWimPenlty = session.Query<LaneWimPenlty>()
                        .Where(xx => xx.WimDescription == laneWimPenltyData.WimDescription)
                        .ToList();

                        if (_LaneWimPenlty.Count == 0)
                        {
                            LaneWimPenlty _laneWimPenltyData = session.Get<LaneWimPenlty>(id);
                            _laneWimPenltyData.WimDescription = laneWimPenltyData.WimDescription;
                            _laneWimPenltyData.MinPerValue = laneWimPenltyData.MinPerValue;
                            _laneWimPenltyData.MaxPerValue = laneWimPenltyData.MaxPerValue;
                            _laneWimPenltyData.MultiplyValue = laneWimPenltyData.MultiplyValue;
                            _laneWimPenltyData.Active = laneWimPenltyData.Active;

                            using (ITransaction transaction = session.BeginTransaction())
                            {
                                session.Save(_laneWimPenltyData);
                                transaction.Commit();
                                DTSLTablesList((int)CommonTableSeq.laneWimPenlty, session, 0, _loginInfo.PlazaID, null);
                            }
                            _retVal = CommonMessage.UpdateMessage;
                        }
                        else
                        {
                            _retVal = CommonMessage.DuplicateMessage;
                        }
                    }

                    WriteLog(LogType.Update, "Lane WIM Penlty Percent", HttpContext.Session.GetString("UserInfo"), "", (int)LoginTokenType.Web);

                }
                catch (Exception _ex)
                {
                    // Covers a missing id, query or commit errors and DTSLTablesList failures
                    // alike.
                    _retVal = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                    WriteLog(LogType.UpdateFailed, "Lane WIM Penlty Percent", HttpContext.Session.GetString("UserInfo"), _ex.Message, (int)LoginTokenType.Web);
                }
                finally
                {
                    session.Close();
                }

            }

            return _retVal;
        }

        [HttpPost]
        public string SaveUpdateLaneWimPenlty(int operationType, string jsonData, bool checkDupli)//operationType- 1:Save,2:Edit
        {
            // Stays empty if operationType matches neither Create nor Edit, so the caller then
            // receives an empty string.
            string _retVal = string.Empty;
            try
            {
                LoginInfo _loginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
                // The same right is checked again inside Create and Edit. This outer check just
                // answers "noright" before any deserialization.
                if (HelperController.HasRight(_loginInfo, HelperController.RightType.PageWrite))
                {
                    // A null or malformed jsonData throws here and is reported by the catch below
                    // as a warning containing the exception message.
                    LaneWimPenlty _laneWimPenlty = Newtonsoft.Json.JsonConvert.DeserializeObject<LaneWimPenlty>(jsonData);

                    switch (operationType)
                    {
                        case (int)CommonLibrary.CommonLibrary.OperationType.Create:
                            _retVal = Create(_laneWimPenlty);
                            break;
                        case (int)CommonLibrary.CommonLibrary.OperationType.Edit:
                            // The record to update is taken from the ID inside the posted JSON.
                            // Calling Edit as a plain method here does not run its attribute
                            // filters.
                            _retVal = Edit(_laneWimPenlty.ID, _laneWimPenlty, checkDupli);
                            break;
                        default:
                            break;
                    }

                }
                else
                {
                    _retVal = "[{\"status\": \"noright\"}]";
                }
            }
            catch (Exception _ex)
            {
                _retVal = "[{\"status\": \"warning\", \"Message\":\"Error  " + _ex.Message + "\"}]";
                WriteLog(LogType.AddFailed,"Lane WIM Penlty Percent", HttpContext.Session.GetString("UserInfo"), _ex.Message, (int)LoginTokenType.Web);
            }

            return _retVal;

        }

        [HttpPost]
        public string GetList()
        {
            // Stays empty when the query fails, so callers get an empty string rather than a JSON
            // array on error.
            string _retVal = "";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // Returns every row, including ones deactivated by Delete, with no filter on
                    // project, active flag or user rights.
                    List<LaneWimPenlty> _list = session.Query<LaneWimPenlty>().ToList();

                    _retVal = JsonConvert.SerializeObject(_list);
                }
                catch (Exception _ex)
                {
                    // Only failures are logged here; a successful read writes no log entry.
                    WriteLog(LogType.Retrieve,"Lane WIM Penlty Percent", HttpContext.Session.GetString("UserInfo"), _ex.Message, (int)LoginTokenType.Web);
                }
                finally
                {
                    session.Close();
                }
            }
            return _retVal;
        }

        [HttpPost]
        public string Delete(int id)
        {
            using (ISession session = NHibernateHelper.OpenSession())
            {
                // Replaced by CommonMessage.DeleteSatus after a successful commit, or by the
                // no-right or alert strings otherwise.
                string _retVal = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";
                try
                {

                    LoginInfo _loginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");

                    if (HelperController.HasRight(_loginInfo, HelperController.RightType.PageWrite))
                    {
                        int _userID = Convert.ToInt32(_loginInfo.UserID);
                        LaneWimPenlty _laneWimPenlty = session.Get<LaneWimPenlty>(id);
                        // Deletion is a soft delete: the row stays in the table with Active set to
                        // 0. An unknown id makes Get return null, so this line throws and the
                        // catch returns the alert.
                        _laneWimPenlty.Active = 0;

                        using (ITransaction transaction = session.BeginTransaction())
                        {
                            session.Save(_laneWimPenlty);
                            transaction.Commit();
                            DTSLTablesList((int)CommonTableSeq.laneWimPenlty, session, 0, _loginInfo.PlazaID, null);
                            _retVal = CommonMessage.DeleteSatus;
                        }
                        // Logged after the transaction block, so it is reached only if the commit
                        // and DTSLTablesList both succeeded.
                        WriteLog(LogType.Delete, "Lane WIM Penlty Percent", HttpContext.Session.GetString("UserInfo"), "", (int)LoginTokenType.Web);
                    }
                    else
                    {
                        _retVal = "[{\"status\": \"noright\"}]";
                    }
                }
                catch (Exception _ex)
                {
                    _retVal = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                    WriteLog(LogType.DeleteFailed, "Lane WIM Penlty Percent", HttpContext.Session.GetString("UserInfo"), _ex.Message, (int)LoginTokenType.Web);
                }
                finally
                {
                    session.Close();
                }

                return _retVal;
            }
        }
    }
}
