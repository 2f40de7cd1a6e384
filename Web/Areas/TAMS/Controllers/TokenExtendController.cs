/*
 * Serves a token-extension page: Index decides whether the page opens, and the POST actions read
 * LoginInfo from session, run SQL through an NHibernate session, map rows onto model classes by
 * column alias and return them as JSON strings. SaveUpdateTokenTime checks the user's write right
 * and then hands posted ShiftTokenHeader rows to ExtendToken. ExtendToken updates the matching
 * stored rows and resets lanes inside one transaction. In every action a caught exception is
 * logged and the method returns an empty string or a failure message instead of throwing.
 * FindLaneID is a plain holder of four values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Http;
using NHibernate;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.TAMS.Models;
using RalleLor.TMS.Web.Controllers;
using System.Transactions;
using ISession = NHibernate.ISession;

namespace RalleLor.TMS.Web.Areas.TAMS.Controllers
{
    using CommonLibrary = RalleLor.TMS.CommonLibrary.CommonLibrary;
    public class TokenExtendController : Controller
    {
        public IActionResult Index()
        {
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            // SingleOrDefault yields null when no parameter has this ID and throws if several do.
            // A null loginInfo also gives null here, so the page is not redirected.
            var TokenTopup = loginInfo?.GeneralParamList.Where(x => x.ID == (int)Params.TokenTopup).SingleOrDefault();
            if (TokenTopup?.DefaultValue == "0")
            {
                // The session copy of LoginInfo is written back on both the redirect path and the
                // page path.
                HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
                return Redirect("/SystemMode");
            }
                        
            // The view, the login info and the request path go to OpenPage. Its result is returned
            // only after LoginInfo has been saved again.
            IActionResult iar = new HelperController().OpenPage(View(), loginInfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            return iar;
        }
        [HttpPost]
        public String GetList(int plazaID = 0)
        {
            string jsondatastring = String.Empty;
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    // If the parameter is missing, reading DefaultValue below throws. The error is
                    // logged and the action returns an empty string.
                    var TokenExtendBefore = loginInfo.GeneralParamList.Where(x => x.ID == (int)Params.TokenExtendBefore).SingleOrDefault();
                    string todaysDate;
                    DateTime currentDate = DateTime.Now;
                    // Moves the cutoff back by the parameter's number of days; a value of "3"
                    // keeps rows from three days ago onward. A non-numeric value makes
                    // Convert.ToInt32 throw, which ends in the catch.
                    currentDate = currentDate.AddDays(-Convert.ToInt32(TokenExtendBefore.DefaultValue));
                    // Formatting with the en-US culture and a fixed pattern keeps the SQL date
                    // literal the same whatever the server culture is.
                    todaysDate = currentDate.ToString("yyyy-MM-dd", new System.Globalization.CultureInfo("en-US"));
                    // A single-plaza project always uses the session's plaza. A multi-plaza
                    // project uses the posted plaza and falls back to the session's plaza when 0
                    // was posted. Any other project type keeps the posted value as it is.
                    if (loginInfo.ProjectTypeID == (int)ProjectType.SinglePlaza)
                    { plazaID = loginInfo.PlazaID; }
                    else if (loginInfo.ProjectTypeID == (int)ProjectType.MultiPlaza)
                    {
                        plazaID = plazaID == 0 ? loginInfo.PlazaID : plazaID;
                    }

                    // The base command is completed with the plaza ID. The filters add the same
                    // plaza on the token header, role 2, UserInfoID above 2 and token dates on or
                    // after the cutoff.
                    var query2 = session.CreateSQLQuery(SQLCommands.GetTokenExtendUser + plazaID.ToString() + " AND sth.PlazaID = " + plazaID.ToString() + " AND ui.UserRoleID = 2 AND ui.UserInfoID > 2 AND sth.TSTDateTime >= '" + todaysDate + "'").SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean<ShowTokenExtendUser>());
                    var data1 = query2.List<ShowTokenExtendUser>();
                    var jsondata = data1.ToList();
                    if (jsondata.Count > 0)
                    {
                        foreach (var item in jsondata)
                        {
                            // Keeps the text between the first and second space of the DateTime's
                            // default string, which is its time part when the current culture
                            // writes the date first.
                            item.ExtendTime = item.ShiftExtendTime.ToString().Split(" ")[1];
                            item.STSTHID = item.TSTHID.ToString();
                            // Date.Value throws when Date is null, which sends the whole call to
                            // the catch. Quoted slashes keep '/' as the separator whatever the
                            // culture.
                            item.SDate = item.Date.Value.ToString("dd'/'MM'/'yyyy");
                        }

                        jsondatastring = JsonConvert.SerializeObject(jsondata);
                        // Strips the midnight time suffix from serialized DateTime values so they
                        // come out as date-only text. Values with any other time keep their time
                        // part.
                        jsondatastring = jsondatastring.Replace("T00:00:00", "");
                    }
                    else
                    {
                        // When nothing matches, the client still gets a one-element array, built
                        // from a row with zero IDs.
                        var list = new List<ShowTokenExtendUser>();
                        list.Add(new ShowTokenExtendUser { ProjectID = 0, PlazaID = 0 });
                        jsondatastring = JsonConvert.SerializeObject(list);
                        // This replaces every '0' character in the JSON text, not only whole zero
                        // values. The next line then folds "0.0", which has become "null.null",
                        // back into a single null.
                        jsondatastring = jsondatastring.Replace("0", "null");
                        jsondatastring = jsondatastring.Replace("null.null", "null");
                    }
                }
                catch (Exception ex)
                {
                    // Only the exception message is logged. The caller receives the empty string.
                    CommonLibrary.WriteLog(CommonLibrary.LogType.DataBase, "TAMS Token Extend", HttpContext.Session.GetString("UserInfo"), ex.Message, (int)Projects.TAMS);
                }
                finally
                {
                    // Closes the session explicitly before the using block disposes it.
                    session.Close();
                }
            }
            return jsondatastring;
        }
        [HttpPost]
        public String GetTokenExtendUser(int shiftID, int plazaID = 0)
        {
            string jsondatastring = String.Empty;
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    // Reads the TokenExtendUserEd parameter from the session list. A missing list
                    // throws and ends in the catch.
                    var TokenExtendUserEd = loginInfo.GeneralParamList.Where(x => x.ID == (int)Params.TokenExtendUserEd).SingleOrDefault();

                    // Uses today's date with no offset, and the query keeps only rows whose
                    // TSTDateTime equals it.
                    string todaysDate = DateTime.Now.ToString("yyyy-MM-dd", new System.Globalization.CultureInfo("en-US"));
                    // Only single-plaza projects override the posted plaza. Unlike GetList, a
                    // posted 0 is not replaced by the session plaza.
                    if (loginInfo.ProjectTypeID == (int)ProjectType.SinglePlaza)
                    { plazaID = loginInfo.PlazaID; }
                    var query2 = session.CreateSQLQuery(SQLCommands.GetTokenExtendShiftUsers + shiftID.ToString() + " AND st.TSTDateTime = '" + todaysDate + "' AND ui.PlazaID = " + plazaID.ToString()).SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean<ShiftTokenHeader>());
                    var data1 = query2.List<ShiftTokenHeader>();
                    var jsondata = data1.ToList();


                    foreach (var item in jsondata)
                    {
                        // Copies each TSTHID into its string property before serialization.
                        item.STSTHID = item.TSTHID.ToString();
                    }
                    {
                        // With no rows this serializes to an empty array, not the placeholder row
                        // GetList builds.
                        jsondatastring = JsonConvert.SerializeObject(jsondata);
                        jsondatastring = jsondatastring.Replace("T00:00:00", "");
                    }
                }
                catch (Exception ex)
                {
                    // This action logs ex.ToString(), so the stack trace is written along with the
                    // message.
                    CommonLibrary.WriteLog(CommonLibrary.LogType.DataBase, "TAMS Token Extend", HttpContext.Session.GetString("UserInfo"), ex.ToString(), (int)Projects.TAMS);
                }
                finally
                {
                    session.Close();
                }
            }
            return jsondatastring;
        }
        [HttpPost]
        public String GetTokenParameters(int id)
        {
            string jsondatastring = String.Empty;
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    // Returns every session parameter whose ID is TokenExtendUserEd as a JSON
                    // array, without querying the database.
                    var result = loginInfo.GeneralParamList.Where(x => x.ID == (int)Params.TokenExtendUserEd).ToList();
                    jsondatastring = JsonConvert.SerializeObject(result);
                    jsondatastring = jsondatastring.Replace("T00:00:00", "");
                }
                catch (Exception ex)
                {
                    CommonLibrary.WriteLog(CommonLibrary.LogType.DataBase, "TAMS Token Extend", HttpContext.Session.GetString("UserInfo"), ex.Message, (int)Projects.TAMS);
                }
                finally
                {
                    session.Close();
                }
            }
            return jsondatastring;
        }
        [HttpPost]
        public String SaveUpdateTokenTime(int operationType, IList<ShiftTokenHeader> jsonData)
        {
            String outputMessage = String.Empty;
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                    {
                        switch (operationType)
                        {
                            case 1: outputMessage = ExtendToken(jsonData); break;
                            default:  break;
                        }
                    }
                    else
                    {
                        outputMessage = CommonMessage.Norights;
                        CommonLibrary.WriteLog(CommonLibrary.LogType.DataBase, "TAMS Token Extend", HttpContext.Session.GetString("UserInfo"), "[ login user has no rights. ]", (int)Projects.TAMS);
                    }
                }
                catch (Exception ex)
                {
                    CommonLibrary.WriteLog(CommonLibrary.LogType.DataBase, "TAMS Token Extend", HttpContext.Session.GetString("UserInfo"), ex.ToString(), (int)Projects.TAMS);
                }
                finally
                {
                    session.Close();
                }
            }
            return outputMessage;
        }

        [NonAction]
        public String ExtendToken(IList<ShiftTokenHeader> jsondata)
        {
            String outputMessage = String.Empty;
            // Collects timestamped lines for every extended user. They are written to the update
            // log only after the commit succeeds.
            StringBuilder logDetali = new StringBuilder();
            using (ISession session = NHibernateHelper.OpenSession())
            {
                using (var objTransaction = session.BeginTransaction())
                {
                    try
                    {
                        LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                        logDetali.AppendLine().AppendFormat("{0} process start for extend the shift time.", DateTime.Now.ToString("HH:mm:ss.fff"));

                        foreach (ShiftTokenHeader item in jsondata)
                        {
                            // SingleOrDefault throws if more than one stored header matches. The
                            // catch then rolls back the whole batch.
                            ShiftTokenHeader tokenHeader = session.Query<ShiftTokenHeader>().Where(a => a.ProjectID.Equals(loginInfo.ProjectID) && a.PlazaID == item.PlazaID && a.TSTHID == a.TSTHID && a.ShiftID == item.ShiftID && a.UserId == item.UserId && a.TSTHID == item.TSTHID).SingleOrDefault();
                            if (tokenHeader != null)
                            {
                                // Only the extend flag, the extended end time and the audit fields
                                // are copied from the posted row. Other posted values are ignored.
                                tokenHeader.IsShiftTokenExtend = item.IsShiftTokenExtend;
                                tokenHeader.ExtendedShiftEndTime = item.ExtendedShiftEndTime;
                                tokenHeader.ModifyBy = loginInfo.UserID;
                                tokenHeader.ModifyDate = DateTime.Now;
                                session.Update(tokenHeader);
                                logDetali.AppendLine().AppendFormat("{0} time :{1} extend for user :{2}", DateTime.Now.ToString("HH:mm:ss.fff"), item.ExtendedShiftEndTime, tokenHeader.UserId);

                            }
                        }

                       // After all rows are updated, the lane-reset routine runs with the login's
                       // plaza and is given the same session before the commit. If it throws, the
                       // header updates roll back too.
                       HomeController.DTSLTablesList((int)LaneMode.LaneReset, session, 0, loginInfo.PlazaID, null);
                        objTransaction.Commit();

                        CommonMessage.CustomMessage = "Float extended successfully.";
                        outputMessage = CommonMessage.CustomMessage;
                        CommonLibrary.WriteLog(CommonLibrary.LogType.Update, "TAMS Flaot Extend", HttpContext.Session.GetString("UserInfo"), logDetali.ToString(), (int)Projects.TAMS);
                    
                    }
                    catch (Exception ex)
                    {
                        // A failure anywhere in the loop, the lane reset or the commit discards
                        // every update in the batch and returns CommonMessage.Failed.
                        objTransaction.Rollback();
                        outputMessage = CommonMessage.Failed;
                        CommonLibrary.WriteLog(CommonLibrary.LogType.DataBase, "TAMS Float Extend", HttpContext.Session.GetString("UserInfo"), ex.Message, (int)Projects.TAMS);
                    }
                    finally
                    {
                        session.Close();
                    }
                }
            }
            return outputMessage;
        }

        [HttpPost]
        public String GetTokenExtendDetail(int id)
        {
            string jsondatastring = String.Empty;
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // Appends the header ID to the detail query and keeps only headers flagged as
                    // extended.
                    string cmdSqlQuery = SQLCommands.GetTokenExtendUserDetails + id.ToString() + " AND sth.IsShiftTokenExtend = 1 ";
                    

                    var query2= session.CreateSQLQuery(cmdSqlQuery).SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean<ShowTokenExtendUserDetail>());

                    var data1 = query2.List<ShowTokenExtendUserDetail>();
                    var jsondata = data1.ToList();
                    foreach (var item in jsondata)
                    {
                        // Copies each TSTHID into its string property before serialization.
                        item.STSTHID = item.TSTHID.ToString();
                    }
                    jsondatastring = JsonConvert.SerializeObject(jsondata);
                    // Trims the midnight suffix the same way as the other list actions. An empty
                    // result gives "[]".
                    jsondatastring = jsondatastring.Replace("T00:00:00", "");
                }
                catch (Exception ex)
                {
                    CommonLibrary.WriteLog(CommonLibrary.LogType.DataBase, "TAMS Token Extend Detail", HttpContext.Session.GetString("UserInfo"), ex.Message, (int)Projects.TAMS);
                }
                finally
                {
                    session.Close();
                }
            }
            return jsondatastring;
        }
    }
    /// <summary>
    /// Plain data holder with four settable properties: lane ID, operation shift number, offline
    /// shift token number and operation type ID.
    /// </summary>
    public class FindLaneID
    {
        public int LaneID { get; set; }
        public long OperationShiftNumber { get; set; }
        public long OfflineShiftTokenNo { get; set; }
        public int OperationTypeID { get; set; }
    }
}
