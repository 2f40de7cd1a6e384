/*
 * Serves the float (shift token) return screens: opening the page, loading one unreturned token
 * for the current user, saving its return, and listing recent returns. Every action reads the
 * LoginInfo object from the session JSON, and each data action opens its own NHibernate session
 * and closes it in finally. Saving runs in this order: find the open token header, find the user's
 * lane record, build a return ID with GetFloatReturnInc, save the return header and its
 * denomination rows, then mark the token returned. The transaction commits only when the
 * denomination total equals the returned amount. Replies are JSON strings carrying a status and a
 * Message.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using NHibernate;
using NHibernate.Transform;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.TAMS.Models;
using RalleLor.TMS.Web.Controllers;
using Newtonsoft.Json;
using System.Text;
using ISession = NHibernate.ISession;

namespace RalleLor.TMS.Web.Areas.TAMS.Controllers
{
    public class TokenReturnController : Controller
    {
        /// <summary>
        /// Opens the page unless the system is not in normal mode, and writes the LoginInfo back to
        /// the session on both paths.
        /// </summary>
        public IActionResult Index()
        {
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            // If there is no login info, or the parameter list has no IsSystemNormal entry,
            // _SystemMode is null and the normal page path is taken. SingleOrDefault throws if the
            // list holds more than one such entry.
            var _SystemMode = loginInfo?.GeneralParamList.Where(x => x.ID == (int)GeneralParamterType.IsSystemNormal).SingleOrDefault();
            // Only the exact string "0" redirects to /SystemMode; any other value opens the page.
            if (_SystemMode?.DefaultValue == "0")
            {
                HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
                return Redirect("/SystemMode");
            }

            HelperController _helperController = new HelperController();
            // The view, the login info and the request path all go to OpenPage, whose result is
            // returned as it is.
            IActionResult actionResult = _helperController.OpenPage(View(), loginInfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            return actionResult;
        }

        /// <summary>
        /// Returns the user's unreturned token that matches token number id and in-charge token
        /// number infoid, as a JSON array. It returns "[]" when there is no match and an empty
        /// string when an exception is logged.
        /// </summary>
        [HttpPost]
        public string GetTokenReturnUserDetail(int id, int infoid)
        {
            LoginInfo loginInfo = new LoginInfo();
            string _Result = string.Empty;
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                    // Checks that a match exists. SingleOrDefault throws when two headers match,
                    // and a missing login session throws here too; both go to the catch block.
                    ShiftTokenHeader _Header = session.Query<ShiftTokenHeader>().Where(x => x.ProjectID.Equals(loginInfo.ProjectID) && x.PlazaID.Equals(loginInfo.PlazaID) && x.UserInfoID == loginInfo.UserID && x.IsShiftTokenReturn == 0 && x.ShiftTokenNo == id && x.ShiftInchargeTokenNo == infoid).SingleOrDefault();

                    if (_Header != null)
                    {
                        // Loads the same filter again as a list, so that the reply keeps the array
                        // shape the caller expects.
                        var _ListHeader = (session.Query<ShiftTokenHeader>().Where(x => x.UserInfoID == loginInfo.UserID && x.PlazaID == loginInfo.PlazaID && x.ProjectID == loginInfo.ProjectID && x.IsShiftTokenReturn == 0 && x.ShiftTokenNo == id && x.ShiftInchargeTokenNo == infoid)).ToList();
                        // Index 0 always exists here, because the lookup above found a matching
                        // header.
                        _ListHeader[0].Name = loginInfo.FullName;

                        _Result = JsonConvert.SerializeObject(_ListHeader);
                        // Removes the midnight time part, so that a date serialized as
                        // yyyy-MM-ddT00:00:00 becomes just yyyy-MM-dd. Times other than midnight
                        // are left unchanged.
                        _Result = _Result.Replace("T00:00:00", "");
                    }
                    else
                    {
                        _Result = "[]";
                    }
                }
                catch (Exception ex)
                {
                    // On failure _Result stays empty, which the caller gets instead of "[]".
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "TAMS Float Return Detail", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }
            }
            return _Result;
        }


        /// <summary>
        /// Saves a float return when operationType is 1. For any other value nothing is written and
        /// an empty string is returned. Header, footers and the token update are committed together
        /// or not at all.
        /// </summary>
        [HttpPost]
        public string SaveUserTokenReturn(int operationType, SaveTokenReturnHeader tableDataOne, IList<SaveTokenReturnFooter> tableDataTwo)
        {
            LoginInfo loginInfo = new LoginInfo();
            string _Result = string.Empty;
            StringBuilder _Builder = new StringBuilder();
            using (ISession session = NHibernateHelper.OpenSession())
            using (ITransaction transaction = session.BeginTransaction())
            {
                try
                {
                    _Builder.AppendLine().Append($"{DateTime.Now.ToString("HH:mm.ss.fff")} | Process for Float return");
                    loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    int _LaneID = 0;
                    decimal _TotalDenoAmount = 0;
                    if (operationType == 1)
                    {
                        //Get TokenNo
                        ShiftTokenHeader _Header = session.Query<ShiftTokenHeader>().Where(x => x.ProjectID.Equals(loginInfo.ProjectID) && x.PlazaID.Equals(loginInfo.PlazaID) && x.UserInfoID == loginInfo.UserID && x.IsShiftTokenReturn == 0 && x.ShiftTokenNo == tableDataOne.ShiftTokenNo && x.ShiftInchargeTokenNo == tableDataOne.ShiftInchargeTokenNo).FirstOrDefault();
                        // A null header means no unreturned token matches the user, token number
                        // and in-charge number, which is reported as already returned.
                        if (_Header != null)
                        {
                            DateTime t1 = DateTime.Now;
                            // t is one second before t1, so t.AddSeconds(1) below gives back
                            // exactly t1.
                            DateTime t = t1.AddSeconds(-1);
                            // The query text is af.plz.s followed by the shown filter. It is
                            // ordered by ShiftEndDateTime descending, so row 0 is the latest shift
                            // record for this user, shift and operation month.
                            IQuery query = session.CreateSQLQuery(af.plz.s + ":userInfoID AND los.ShiftID = :shiftID AND los.OperationMonth = :operationMonth ORDER BY los.ShiftEndDateTime DESC ")
                                .SetParameter("userInfoID", _Header.UserInfoID)
                                .SetParameter("shiftID", _Header.ShiftID)
                                .SetParameter("operationMonth", _Header.Date.Value.ToString("yyyy-MM-dd"))
                                .SetResultTransformer(Transformers.AliasToBean<FindLaneID>());
                            var _LaneResult = query.List<FindLaneID>();
                            // This returns before anything is saved, so the uncommitted
                            // transaction has nothing to undo.
                            if (_LaneResult == null || _LaneResult.Count == 0)
                            {
                                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.CustomError, "TAMS Float Return", HttpContext.Session.GetString("UserInfo"), $"Float can not be return. lane transection not found.");
                                _Result = $@"[{{""status"": ""success"", ""Message"":""Float can not be return. ""}}]";
                                return _Result;
                            }
                            _LaneID = _LaneResult[0].LaneID;
                            // On this lane type the return must carry no denomination rows, and
                            // the amount is forced to 0.
                            if (_LaneResult[0].OperationTypeID == (int)OperaionType.SwbLane) //token return case: no amount is saved
                            {
                                // The alert is returned before any save, so no data is written.
                                if (tableDataTwo.Count > 0)
                                {
                                    _Result = $@"[{{""status"": ""alert"", ""Message"":""Please return float with zero amount . ""}}]";
                                    return _Result;
                                }
                                _TotalDenoAmount = 0;
                                tableDataOne.LaneRetAmount = 0;
                            }
                            // Project, plaza and user are copied from the stored token header, so
                            // the client cannot change them.
                            tableDataOne.ProjectID = _Header.ProjectID;
                            tableDataOne.PlazaID = _Header.PlazaID;
                            tableDataOne.UserInfoID = _Header.UserInfoID;
                            // The lane ID goes into the generated return ID. If GetFloatReturnInc
                            // fails it returns 0, and 0 is used as the ID.
                            tableDataOne.TSTRHID = Convert.ToInt64(GetFloatReturnInc(_LaneID));
                            tableDataOne.Date = DateTime.Now;
                            tableDataOne.TAMSOperationTypeID = 3;
                            tableDataOne.ShiftTokenRetFrom = "C";
                            tableDataOne.CPlazaID = tableDataOne.PlazaID;
                            tableDataOne.AddedBy = loginInfo.UserID;
                            // Stamps the return header with the same time value that t1 holds.
                            tableDataOne.AddedDate = t.AddSeconds(1);
                            tableDataOne.IsTokenAccept = 0;
                            tableDataOne.OperationShiftNumber = _LaneResult[0].OperationShiftNumber;
                            tableDataOne.LaneID = _LaneResult[0].LaneID;
                            tableDataOne.OfflineShiftNo = _LaneResult[0].OfflineShiftTokenNo;
                            tableDataOne.IsCentralUpdate = 0;
                            // The header is saved first, so the footers below can point at its
                            // TSTRHID.
                            session.Save(tableDataOne);
                            _Builder.AppendLine().Append($"{DateTime.Now.ToString("HH:mm.ss.fff")} float return for user : {tableDataOne.UserInfoID}, Float no :{tableDataOne.ShiftTokenNo}, return amount :{tableDataOne.LaneRetAmount}");

                            t1 = DateTime.Now;
                            // With a zero amount, any client denomination rows are ignored. One
                            // placeholder row is written for the default denomination instead, so
                            // the total stays 0 and matches.
                            if (tableDataOne.LaneRetAmount == 0)
                            {
                                _Builder.AppendLine().Append($"{DateTime.Now.ToString("HH:mm.ss.fff")} user : swb user");
                                // Takes the first denomination that is default, active and
                                // approved at the same time.
                                Denimination _Denimination = session.Query<Denimination>().Where(x => x.IsDefault == 1 && x.Active == 1 && x.IsApproved == 1).FirstOrDefault();
                                if (_Denimination != null)
                                {
                                    SaveTokenReturnFooter _ZeroFooter = new SaveTokenReturnFooter();
                                    t1 = t1.AddSeconds(1);
                                    // The footer ID joins the digits of the header ID and the
                                    // denomination ID. For example, header 1203 followed by 12
                                    // timestamp digits, with denomination 5, gives 17 digits. A
                                    // result longer than a long can hold throws OverflowException,
                                    // which leads to rollback.
                                    var _TokenReturnFooterCode = Convert.ToInt64(tableDataOne.TSTRHID.ToString() + _Denimination.ID.ToString());

                                    _ZeroFooter.TSTRHID = tableDataOne.TSTRHID;
                                    _ZeroFooter.TSTRFID = _TokenReturnFooterCode;
                                    _ZeroFooter.ProjectID = tableDataOne.ProjectID;
                                    _ZeroFooter.PlazaID = tableDataOne.PlazaID;
                                    _ZeroFooter.DeniminationID = _Denimination.ID;
                                    _ZeroFooter.DenoShortDesc = _Denimination.ShortName;
                                    _ZeroFooter.CurrencyTypeID = _Denimination.CurrencyTypeID;
                                    _ZeroFooter.CurrencyType = _Denimination.CurrencyType;
                                    _ZeroFooter.Count = 0;
                                    _ZeroFooter.LaneRetDenoValue = 0;
                                    _ZeroFooter.AddedDate = t1;
                                    _ZeroFooter.IsCentralUpdate = 0;
                                    // Merge is used instead of Save, so a row that already has
                                    // this TSTRFID is updated rather than inserted again.
                                    session.Merge(_ZeroFooter);
                                    _Builder.AppendLine().Append($"{DateTime.Now.ToString("HH:mm.ss.fff")} save denomination with 0 amount");
                                }
                                else
                                {
                                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.CustomError, "TAMS Float Return Detail", HttpContext.Session.GetString("UserInfo"), $"Can not find default denomination");
                                    // This returns after the header was saved but without Commit,
                                    // so that save is never committed.
                                    return $@"[{{""status"": ""success"", ""Message"":""Can not find default denomination. ""}}]";
                                }
                            }
                            else
                            {
                                // Each footer gets its own AddedDate, one second after the one
                                // before. For example, three rows get t1+1s, t1+2s and t1+3s.
                                foreach (var item in tableDataTwo)
                                {
                                    t1 = t1.AddSeconds(1);
                                    // Two rows with the same DeniminationID produce the same
                                    // TSTRFID, and Merge then folds them into one stored row.
                                    var _TokenReturnFooterCode = Convert.ToInt64(tableDataOne.TSTRHID.ToString() + item.DeniminationID);
                                    item.TSTRHID = tableDataOne.TSTRHID;
                                    item.TSTRFID = _TokenReturnFooterCode;
                                    item.ProjectID = tableDataOne.ProjectID;
                                    item.PlazaID = tableDataOne.PlazaID;
                                    item.TSTRHID = tableDataOne.TSTRHID;
                                    // Sums the values the client sent, which the balance check
                                    // below compares with LaneRetAmount.
                                    _TotalDenoAmount += item.LaneRetDenoValue;
                                    item.AddedDate = t1;
                                    item.IsCentralUpdate = 0;
                                    session.Merge(item);
                                }
                            }

                            // Marking the token returned and used stops this header from matching
                            // the IsShiftTokenReturn == 0 lookups again.
                            _Header.IsShiftTokenReturn = 1;
                            _Header.ModifyBy = loginInfo.UserID;
                            _Header.ModifyDate = DateTime.Now;
                            _Header.IsShiftTokenUsed = 1;
                            _Header.ShiftTokenRetFrom = "C";
                            session.Update(_Header);

                            // Runs in the same session before the balance check.
                            HomeController.DTSLTablesList(27, session, 0, loginInfo.PlazaID, null);
                            decimal _ReturnAmount = tableDataOne.LaneRetAmount;
                            // Example: LaneRetAmount 500 with rows worth 200 and 300 commits. Rows
                            // worth 200 and 200 roll back the header, the footers and the token
                            // update together.
                            if (_ReturnAmount == _TotalDenoAmount)
                            {
                                transaction.Commit();
                                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.CustomError, "TAMS Float Return Detail", HttpContext.Session.GetString("UserInfo"), _Builder.ToString());
                                _Result = $@"[{{""status"": ""success"", ""Message"":""Float return successfully. ""}}]";
                            }
                            else
                            {
                                transaction.Rollback();
                                _Result = $@"[{{""status"": ""alert"", ""Message"":""Float amount and return amount not equal. ""}}]";
                                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Warning, "TAMS Float Return", HttpContext.Session.GetString("UserInfo"), $"Float amount and return amount not equal");
                            }
                        }
                        else
                        {
                            // Logged as a warning and returned as an alert, with nothing written.
                            _Result = $@"[{{""status"": ""alert"", ""Message"":""Float already returned for this user. ""}}]";
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Warning, "TAMS Float Return", HttpContext.Session.GetString("UserInfo"), $"Float already returned for this user.");
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception, such as a missing session, a null Date on the header, or an
                    // ID overflow, undoes all pending writes and gives a generic retry message.
                    transaction.Rollback();
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Warning, "TAMS Float Return Detail", HttpContext.Session.GetString("UserInfo"), ex.Message);
                    _Result = $@"[{{""status"": ""alert"", ""Message"":""Please try later. ""}}]";
                }
                finally
                { session.Close(); }
            }
            return _Result;
        }

        /// <summary>
        /// Lists the user's token returns from the last TransactionDays days for one plaza. With no
        /// rows it returns a one-row placeholder array, and on error it returns an empty string.
        /// </summary>
        [HttpPost]
        public string GetList(int plazaID = 0)
        {
            string _Result = string.Empty;
            string _Query = string.Empty;
            string _SubQuery = string.Empty;
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    // SingleOrDefault returns null when the parameter is missing, and reading
                    // DefaultValue below then throws into the catch block.
                    var _FloatReturnDuration = loginInfo.GeneralParamList.Where(a => a.ID == (int)GeneralParamterType.TransactionDays).SingleOrDefault();
                    // Example: a value of 7 gives a cutoff seven days before now. Only the date
                    // part is used in the query. int.Parse throws on text that is not a number.
                    DateTime _Date = DateTime.Now.AddDays(-(int.Parse(_FloatReturnDuration.DefaultValue)));

                    string _Where = string.Empty;
                    // Picks the text that joins the query body to the shared filter for each
                    // database type. Any other type leaves _Where empty.
                    if (CommonLibrary.Helper.Config.DbType == CommonLibrary.Helper.DbConnectionType.SqlServer)
                    {
                        _Where = af.gnq.s;
                    }
                    else if (CommonLibrary.Helper.Config.DbType == CommonLibrary.Helper.DbConnectionType.MySql)
                    {
                        _Where = af.gzl.s;
                    }

                    // A single plaza project always uses the login plaza and ignores the plazaID
                    // argument.
                    if (loginInfo.ProjectTypeID == (int)ProjectType.SinglePlaza) //toll plaza
                    {
                        plazaID = loginInfo.PlazaID;
                    }
                    else if (loginInfo.ProjectTypeID == (int)ProjectType.MultiPlaza && plazaID == 0)
                    {
                        // For a multi plaza request with plazaID 0, the plaza is read from the
                        // first column of the first row returned. With no rows, plazaID stays 0.
                        _SubQuery = af.pnb.s + ":userID";
                        IList data = session.CreateSQLQuery(_SubQuery).SetParameter("userID", loginInfo.UserID).List();
                        if (data.Count > 0)
                        {
                            // Each row of a multi-column SQL result is an object array, so the
                            // first column is cast from it.
                            plazaID = Convert.ToInt32(((object[])data[0])[0]);
                        }
                    }

                    // All filter values are passed as parameters. The newest returns come first.
                    _SubQuery = af.grw.s + _Where + " tst.UserInfoID = :userInfoID AND cast(tst.TSTDateTime as date) >= :fromDate AND tst.ProjectID = :projectID AND tst.PlazaID = :plazaID ORDER BY tst.TSTDateTime DESC";

                    IQuery query = session.CreateSQLQuery(_SubQuery)
                        .SetParameter("userInfoID", loginInfo.UserID)
                        .SetParameter("fromDate", _Date.ToString("yyyy-MM-dd"))
                        .SetParameter("projectID", loginInfo.ProjectID)
                        .SetParameter("plazaID", plazaID)
                        .SetResultTransformer(Transformers.AliasToBean<ShowShiftTokenReturnHeader>());
                    var _List = query.List<ShowShiftTokenReturnHeader>();
                    // Adds a text copy of TSTHID and a dd/MM/yyyy date for display. SDate.Value
                    // throws if a row has no date.
                    foreach (var item in _List)
                    {
                        item.STSTHID = item.TSTHID.ToString();
                        item.Date = item.SDate.Value.ToString("dd'/'MM'/'yyyy");
                    }
                    if (_List.Count > 0)
                    {
                        _Result = JsonConvert.SerializeObject(_List);
                        _Result = _Result.Replace("T00:00:00", "");
                    }
                    else
                    {
                        // The placeholder row has every property at its default value, so
                        // serialization yields zeros, nulls and default dates.
                        List<ShiftTokenHeader> _ListCounter = new List<ShiftTokenHeader>();
                        _ListCounter.Add(new ShiftTokenHeader()
                        {
                            ProjectID = 0,
                            PlazaID = 0
                        });

                        var _LstCounter = (from a in _ListCounter
                                           select new { a.ProjectID, a.PlazaID, a.TSTHID, a.Date, a.UserId, a.ShiftTokenNo, a.TokenAmount, a.IsShiftTokenReturn, a.ShiftInchargeTokenNo, a.IsShiftTokenUsed, a.IsShiftTokenExtend, a.LaneID, a.AddedBy, a.CPlazaID, a.TokenAssignerID }).ToList();
                        _Result = JsonConvert.SerializeObject(_LstCounter);
                        // Replaces every "0" character with "null", then turns "null.null" back
                        // into "null", so a decimal 0.0 ends up as null.
                        _Result = _Result.Replace("0", "null");
                        _Result = _Result.Replace("null.null", "null");
                    }
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Float Return", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                { session.Close(); }
            }
            return _Result;
        }

        /// <summary>
        /// Builds a numeric ID from the login plaza, a lane number padded to two digits and the
        /// current yyMMddHHmmss. For example, plaza 12 and lane 3 give 1203 followed by 12
        /// timestamp digits.
        /// </summary>
        public long GetFloatReturnInc(int laneid)
        {
            try
            {
                string _Plz_LaneNo_ddmmyyHHMMSS;
                LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                // Lanes of 100 and above are not cut down, so the ID gains an extra digit.
                _Plz_LaneNo_ddmmyyHHMMSS = loginInfo.PlazaID.ToString()  + laneid.ToString().PadLeft(2, '0') + DateTime.Now.ToString("yyMMddHHmmss");
                return Convert.ToInt64(_Plz_LaneNo_ddmmyyHHMMSS);
            }
            catch
            {
                // Any failure, such as a missing session or a number too large for a long, yields
                // 0.
                return 0;
            }
        }
    }
}
