/*
 * Serves a pending-work summary page and the JSON endpoints it calls, one set of counts and
 * per-category detail lists. Every action starts from the LoginInfo object kept as JSON in the
 * HTTP session. That object supplies the look-back window (the TransactionDays setting), the
 * project ID and, for single-plaza projects, the plaza ID, which overrides the one posted by the
 * client. Each POST action opens its own NHibernate session and runs raw SQL queries mapped onto
 * the Show* row classes. It returns the results as a JSON string, or "[]" or an empty string when
 * a query fails or finds nothing.
 */
using Microsoft.AspNetCore.Http;

using Microsoft.AspNetCore.Mvc;
using NHibernate;
using NHibernate.Transform;
using Newtonsoft.Json;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;

using RalleLor.TMS.CommonLibrary.TAMS.Models;
using RalleLor.TMS.Web.Controllers;
using RalleLor.TMS.Web.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RalleLor.TMS.Web.Areas.TAMS.Controllers
{
    public class PendingSummaryController : Controller
    {

        /// <summary>
        /// When the IsSystemNormal setting holds "0", the user is sent to /SystemMode instead of
        /// the page. If the session has no LoginInfo, setting is null, so the page is still opened
        /// through HelperController.OpenPage with a null login. LoginInfo is written back to the
        /// session on both paths, so changes made to it by OpenPage persist.
        /// </summary>
        public IActionResult Index()
        {
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            GeneralParam? setting = loginInfo?.GeneralParamList.Where(x => x.ID == (int)GeneralParamterType.IsSystemNormal).SingleOrDefault();
            if (setting?.DefaultValue == "0")
            {
                HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
                return Redirect("/SystemMode");
            }
            else
            {
                // OpenPage gets the view, the login and the current request path, and its result
                // is what the action returns.
                var returnResult = new HelperController().OpenPage(View(), loginInfo, Request.Path.ToString());
                HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
                return returnResult;
            }
        }

        /// <summary>
        /// Runs the query built from af.pik.s and returns the rows, mapped to Company, as a JSON
        /// array.
        /// </summary>
        [HttpPost] public string GetList(int plazaID = 0)
        {
            var mainViewModel = string.Empty; var resultViewModel = string.Empty;
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    GeneralParam? setting = loginInfo.GeneralParamList.Where(a => a.ID == (int)GeneralParamterType.TransactionDays).SingleOrDefault();
                    // Builds the lower date bound from TransactionDays. For example, a value of
                    // "7" gives the day seven days before now as yyyy-MM-dd. The en-US culture
                    // keeps the digits and separators independent of the server culture. A missing
                    // setting or a non-numeric value throws here and ends in the catch below.
                    string fromDate = DateTime.Now.AddDays(-int.Parse(setting.DefaultValue)).ToString("yyyy-MM-dd", new System.Globalization.CultureInfo("en-US"));
                    resultViewModel = "[]";
                    if (loginInfo.ProjectTypeID == (int)ProjectType.SinglePlaza)
                    {
                        plazaID = loginInfo.PlazaID;
                    }
                    IQuery query = session.CreateSQLQuery(af.pik.s).SetResultTransformer(Transformers.AliasToBean<RalleLor.TMS.CommonLibrary.Admin.Models.Company>());
                    IList<RalleLor.TMS.CommonLibrary.Admin.Models.Company> resultList = query.List<RalleLor.TMS.CommonLibrary.Admin.Models.Company>();
                    resultViewModel = JsonConvert.SerializeObject(resultList);
                    // Json.NET writes DateTime values with their time part, so date-only values
                    // lose their midnight suffix and reach the client as plain yyyy-MM-dd.
                    resultViewModel = resultViewModel.Replace("T00:00:00", "");
                }
                catch (Exception ex)
                {
                    // Any failure is logged under "Shift Close" with the session's UserInfo
                    // string, and the client gets an empty JSON array.
                    RalleLor.TMS.CommonLibrary.CommonLibrary.WriteLog(RalleLor.TMS.CommonLibrary.CommonLibrary.LogType.Error, "Shift Close", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                    resultViewModel = "[]";
                }
                finally { session.Close(); }
            }
            return resultViewModel;
        }

        /// <summary>
        /// Fills one ShowPendingSummaryClient with four counts: open shifts, token returns, token
        /// accepts and manual cashups. The detail lists behind these counts are served by
        /// GetAllProcessSummaryDetails.
        /// </summary>
        [HttpPost] public string GetAllProcessSummary(int plazaID = 0)
        {
            var mainViewModel = string.Empty; var resultViewModel = string.Empty; string plazaId = string.Empty;

            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    ShowPendingSummaryClient showPendingSummaryClient = new ShowPendingSummaryClient();
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    GeneralParam? setting = loginInfo.GeneralParamList.Where(a => a.ID == (int)GeneralParamterType.TransactionDays).SingleOrDefault();
                    string fromDate = DateTime.Now.AddDays(-int.Parse(setting.DefaultValue)).ToString("yyyy-MM-dd", new System.Globalization.CultureInfo("en-US"));
                    if (loginInfo.ProjectTypeID == (int)ProjectType.SinglePlaza)
                    {
                        plazaID = loginInfo.PlazaID;
                    }

                    // The shift query is the text of af.pib.s and af.gez.s with fromDate between
                    // them. GetAllProcessSummaryDetails uses the same text for its
                    // "shiftclosepending" case, so the count and that list come from the same
                    // rows.
                    string sql = string.Concat(af.pib.s, fromDate, af.gez.s);
                    IQuery query = session.CreateSQLQuery(sql).SetResultTransformer(Transformers.AliasToBean<ShowShiftCloseUser>());
                    IList<ShowShiftCloseUser> resultList = query.List<ShowShiftCloseUser>();

                    // Only shifts with no end time count as pending close.
                    var result = resultList.Where(a => a.ShiftEndDateTime == null).ToList();

                    showPendingSummaryClient.ShiftCloseCount = result.Count;

                    // The token-return query is bounded by fromDate, the login's project and the
                    // effective plaza, and is sorted newest first.
                    sql = string.Concat(af.grx.s, fromDate, "' AND tst.ProjectID = ", loginInfo.ProjectID.ToString(), " AND tst.PlazaID = ", plazaID.ToString(), "   ORDER BY tst.TSTDateTime DESC ");

                    query = session.CreateSQLQuery(sql).SetResultTransformer(Transformers.AliasToBean<ShowShiftTokenReturnHeader>());
                    IList<ShowShiftTokenReturnHeader> resultList1 = query.List<ShowShiftTokenReturnHeader>();

                    // Both branches store the row count, and an empty result gives 0.
                    if (resultList1.Count > 0)
                    {
                        showPendingSummaryClient.TokenReturnCount = resultList1.Count;
                    }
                    else
                    {
                        showPendingSummaryClient.TokenReturnCount = 0;
                    }
                    sql = string.Concat(af.pqa.s, plazaID.ToString(), af.fky.s);

                    query = session.CreateSQLQuery(sql).SetResultTransformer(Transformers.AliasToBean<ShowTokenReturnHeader>());
                    IList<ShowTokenReturnHeader> resultList2 = query.List<ShowTokenReturnHeader>();
                    List<ShowTokenReturnHeader> showTokenReturnHeaders = new List<ShowTokenReturnHeader>();
                    List<long> shiftFloatNos = new List<long>();
                    // Several rows can share a ShiftFloatNo. Only distinct float numbers are
                    // counted: rows with float numbers 5, 5 and 8 give a TokenAcceptCount of 2.
                    if (resultList2.Count > 0)
                    {
                        foreach (var item in resultList2)
                        {
                            if (!shiftFloatNos.Contains(item.ShiftFloatNo))
                            {
                                showTokenReturnHeaders.Add(item);
                                shiftFloatNos.Add(item.ShiftFloatNo);
                            }
                        }
                    }
                    showPendingSummaryClient.TokenAcceptCount = shiftFloatNos.Count;



                    // The cashup query takes the plaza ID and fromDate, and its fixed filter keeps
                    // UserInfoID above 3, IsFloatRequired = 1 and OperationMonth on or after
                    // fromDate.
                    sql = string.Concat(af.frk.s, plazaID.ToString(), " AND mui.UserInfoID > 3 AND mur.IsFloatRequired = 1 AND los.OperationMonth >='", fromDate, af.fqh.s);

                    query = session.CreateSQLQuery(sql).SetResultTransformer(Transformers.AliasToBean<ShowManualCashupUsers>());
                    var resultList3 = query.List<ShowManualCashupUsers>();
                    showPendingSummaryClient.TokenCashupCount = resultList3.Count;

                    resultViewModel = JsonConvert.SerializeObject(result);
                    resultViewModel = resultViewModel.Replace("T00:00:00", "");

                    // The client receives this serialized counts object. On failure it receives
                    // "[]" instead, so callers must handle both shapes.
                    resultViewModel = JsonConvert.SerializeObject(showPendingSummaryClient);

                }
                catch (Exception ex)
                {
                    // Errors are logged and the response becomes "[]", so no partial counts are
                    // returned.
                    RalleLor.TMS.CommonLibrary.CommonLibrary.WriteLog(RalleLor.TMS.CommonLibrary.CommonLibrary.LogType.Error, "Shift Close", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                    resultViewModel = "[]";
                }
                finally { session.Close(); }
            }
            return resultViewModel;
        }

        /// <summary>
        /// Returns the row list for the single category named by controlID, which is matched
        /// case-insensitively against the four pending categories. An unrecognised controlID
        /// matches no case and returns an empty string.
        /// </summary>
        [HttpPost] public string GetAllProcessSummaryDetails(string controlID, int plazaID = 0)
        {
            var mainViewModel = string.Empty; var resultViewModel = string.Empty; string plazaId = string.Empty;

            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    GeneralParam? setting = loginInfo.GeneralParamList.Where(a => a.ID == (int)GeneralParamterType.TransactionDays).SingleOrDefault();
                    string fromDate = DateTime.Now.AddDays(-int.Parse(setting.DefaultValue)).ToString("yyyy-MM-dd", new System.Globalization.CultureInfo("en-US"));
                    if (loginInfo.ProjectTypeID == (int)ProjectType.SinglePlaza)
                    {
                        plazaID = loginInfo.PlazaID;
                    }
                    // Lower-casing lets the client send the control ID in any letter case.
                    string selectedControl = controlID.ToLower();
                    switch (selectedControl)
                    {
                        case "shiftclosepending":
                            string sql1 = string.Concat(af.pib.s, fromDate, af.gez.s);
                            IQuery query1 = session.CreateSQLQuery(sql1).SetResultTransformer(Transformers.AliasToBean<ShowShiftCloseUser>());
                            IList<ShowShiftCloseUser> resultList1 = query1.List<ShowShiftCloseUser>();

                            // As in GetAllProcessSummary, only shifts with no end time are listed.
                            var result = resultList1.Where(a => a.ShiftEndDateTime == null).ToList();

                            foreach (ShowShiftCloseUser item in result)
                            {
                                // The token number is copied into ShiftFloatNo as text. The quoted
                                // slashes make the format emit a literal '/' whatever the
                                // culture's date separator. A row with a null SStartDate makes
                                // .Value throw, and the catch then leaves the response empty.
                                item.ShiftFloatNo = item.TokenNo.ToString();
                                item.StartDate = item.SStartDate.Value.ToString("dd'/'MM'/'yyyy");
                            }
                            // When no shift is open, resultViewModel stays an empty string rather
                            // than "[]".
                            if (result.Count > 0)
                            {
                                resultViewModel = JsonConvert.SerializeObject(result);
                            }

                            break;

                        case "tokenreturnpending":
                            // Token-return details are filtered by fromDate, the login's project
                            // and the effective plaza, newest first. An empty result leaves the
                            // response as an empty string.
                            string sql = string.Concat(af.gry.s, fromDate, "' AND tst.ProjectID = ", loginInfo.ProjectID.ToString(), " AND tst.PlazaID = ", plazaID.ToString(), "   ORDER BY tst.TSTDateTime DESC ");
                            IQuery query = session.CreateSQLQuery(sql).SetResultTransformer(Transformers.AliasToBean<ShowShiftTokenReturnHeader>());
                            IList<ShowShiftTokenReturnHeader> resultList = query.List<ShowShiftTokenReturnHeader>();

                            if (resultList.Count > 0)
                            {
                                foreach (var item in resultList)
                                {
                                    // SDate is formatted into the display string Date as
                                    // dd/MM/yyyy.
                                    item.Date = item.SDate.Value.ToString("dd'/'MM'/'yyyy");
                                }
                                resultViewModel = JsonConvert.SerializeObject(resultList);
                            }

                            break;

                        case "tokenacceptpending":
                            string acceptPendingSql = string.Concat(af.pqc.s, plazaID.ToString(), af.fkz.s);
                            IQuery acceptPendingQuery = session.CreateSQLQuery(acceptPendingSql).SetResultTransformer(Transformers.AliasToBean<ShowTokenReturnHeader>());
                            IList<ShowTokenReturnHeader> acceptPendingList = acceptPendingQuery.List<ShowTokenReturnHeader>();
                            List<ShowTokenReturnHeader> acceptPendingHeaders = new List<ShowTokenReturnHeader>();
                            // The first row seen for each ShiftFloatNo is kept and later rows with
                            // the same number are dropped, so the query's row order decides which
                            // row represents a float.
                            List<long> seenFloatNos = new List<long>();
                            if (acceptPendingList.Count > 0)
                            {
                                foreach (var item in acceptPendingList)
                                {

                                    if (!seenFloatNos.Contains(item.ShiftFloatNo))
                                    {
                                        // Converting the date to text, keeping the part before the
                                        // first space and parsing it back drops the time, leaving
                                        // midnight. Both steps use the current culture.
                                        item.SFloatReturnDate = Convert.ToDateTime(item.SFloatReturnDate.ToString().Split(" ")[0]);
                                        item.FloatReturnDate = item.SFloatReturnDate.Value.ToString("dd'/'MM'/'yyyy");
                                        item.STSTRHID = item.TSTRHID.ToString();
                                        // "C" is shown as "System", and every other value,
                                        // including null, is shown as "Lane".
                                        item.ReturnFrom = item.ReturnFrom == "C" ? "System" : "Lane";
                                        acceptPendingHeaders.Add(item);
                                        seenFloatNos.Add(item.ShiftFloatNo);
                                    }
                                }
                                resultViewModel = JsonConvert.SerializeObject(acceptPendingHeaders);
                                resultViewModel = resultViewModel.Replace("T00:00:00", "");
                            }

                            else
                            {
                                // With no pending accepts, a single placeholder row with zero IDs
                                // is serialized instead of an empty array.
                                List<ShowTokenReturnHeader> showTokenReturnHeaders = new List<ShowTokenReturnHeader>();
                                showTokenReturnHeaders.Add(new ShowTokenReturnHeader { ProjectID = 0, PlazaID = 0 });
                                resultViewModel = JsonConvert.SerializeObject(showTokenReturnHeaders);
                                resultViewModel = resultViewModel.Replace("0", "null");
                                resultViewModel = resultViewModel.Replace("null.null", "null");

                            }

                            break;

                        case "tokencashuppending":
                            // Cashup details take the plaza ID and fromDate with the same fixed
                            // user and float filters as the summary count.
                            string cashupPendingSql = string.Concat(af.frj.s, plazaID.ToString(), " AND mui.UserInfoID > 3 AND mur.IsFloatRequired = 1 AND los.OperationMonth >='", fromDate, af.fqh.s);
                            IQuery cashupPendingQuery = session.CreateSQLQuery(cashupPendingSql).SetResultTransformer(Transformers.AliasToBean<ShowManualCashupUsers>());
                            IList<ShowManualCashupUsers> cashupPendingList = cashupPendingQuery.List<ShowManualCashupUsers>();
                            List<ShowManualCashupUsers> manualCashupUsers = cashupPendingList.ToList();
                            if (manualCashupUsers.Count > 0)
                            {
                                foreach (var item in manualCashupUsers)
                                {
                                    // Each SDate is cut to its date part the same way as the float
                                    // return date, then formatted as dd/MM/yyyy for display.
                                    item.SDate = Convert.ToDateTime(item.SDate.ToString().Split(" ")[0]);
                                    item.Date = item.SDate.Value.ToString("dd'/'MM'/'yyyy");
                                }
                                resultViewModel = JsonConvert.SerializeObject(manualCashupUsers);
                                resultViewModel = resultViewModel.Replace("T00:00:00", "");
                            }
                            else
                            {
                                List<ShowManualCashupUsers> showTokenReturnHeaders = new List<ShowManualCashupUsers>();
                                showTokenReturnHeaders.Add(new ShowManualCashupUsers { ProjectID = 0, PlazaID = 0 });
                                resultViewModel = JsonConvert.SerializeObject(showTokenReturnHeaders);
                                resultViewModel = resultViewModel.Replace("0", "null");
                                resultViewModel = resultViewModel.Replace("null.null", "null");

                            }
                            resultViewModel = JsonConvert.SerializeObject(manualCashupUsers);


                            break;
                    }
                    // A final pass strips midnight time suffixes from whichever case produced
                    // output; on an empty string it has no effect.
                    resultViewModel = resultViewModel.Replace("T00:00:00", "");
                }

                catch (Exception ex)
                {
                    // Errors are logged under "Pending Summary" with the session's UserInfo
                    // string. The response keeps whatever value was assigned before the failure,
                    // often an empty string.
                    RalleLor.TMS.CommonLibrary.CommonLibrary.WriteLog(RalleLor.TMS.CommonLibrary.CommonLibrary.LogType.Error, "Pending Summary", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally { session.Close(); }
            }
            return resultViewModel;
        }




    }

    /// <summary>
    /// Holds public settable properties only, with no logic, so Json.NET reads and writes it by
    /// property name.
    /// </summary>
    public class ShowVaultUser
    {
        public string Description { get; set; }
        public int AuthoRoleID { get; set; }
        public string Name { get; set; }
        public int IsVault { get; set; }
        public string UserID { get; set; }
        public string TokenToUserID { get; set; }
        public int AuthorizeBy { get; set; }
    }

    /// <summary>
    /// Holds public settable properties only, with no logic, so Json.NET reads and writes it by
    /// property name.
    /// </summary>
    public class ShowInchargeUser
    {
        public string Name { get; set; }
        public int UserInfoID { get; set; }
        public int IsVault { get; set; }
        public int AuthorizeBy { get; set; }
    }
}
