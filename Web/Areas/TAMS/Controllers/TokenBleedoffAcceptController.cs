/*
 * Serves a page and three JSON endpoints that let the signed-in token assigner review returned
 * shift floats and then accept or reject them. Index checks a general parameter held in the
 * session and either redirects to system mode or opens the page. GetTokenReturnDetail lists
 * pending returns for a plaza. GetUserDenominationDetail loads one return's header and
 * denomination rows from an underscore-joined id. UpdateUserTokenReturn applies accept or reject
 * to a posted list in one transaction, crediting the shift incharge balance on accepted lane
 * returns. Each data action reads LoginInfo from the session and opens its own NHibernate session,
 * closing it in finally.
 */
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.Helper;
using RalleLor.TMS.CommonLibrary.TAMS.Models;
using RalleLor.TMS.Web.Controllers;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using NHibernate;
using NHibernate.Transform;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ISession = NHibernate.ISession;

namespace RalleLor.TMS.Web.Areas.TAMS.Controllers
{
    using CommonLibrary = RalleLor.TMS.CommonLibrary.CommonLibrary;

    public class TokenBleedoffAcceptController : Controller
    {
        public IActionResult Index()
        {
            var userInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            // SingleOrDefault throws if more than one parameter has this ID. If userInfo is null,
            // generalParam is null too, and the else branch runs.
            var generalParam = userInfo?.GeneralParamList.Where(x => x.ID == (int)GeneralParamterType.IsSystemNormal).SingleOrDefault();
            // Only the exact value "0" redirects to system mode; a missing parameter or any other
            // value opens the page.
            if (generalParam?.DefaultValue == "0")
            {
                HttpContext.Session.SetObjectAsJson("LoginInfo", userInfo);
                return Redirect("/SystemMode");
            }
            else
            {
                // OpenPage receives the view, the user and the request path and picks the result.
                // userInfo is written back afterwards, so any change OpenPage makes to it is kept
                // in the session.
                var pageNo = new HelperController().OpenPage(View(), userInfo, Request.Path.ToString());
                HttpContext.Session.SetObjectAsJson("LoginInfo", userInfo);
                return pageNo;
            }
        }

        [HttpPost]
        public string GetTokenReturnDetail(int plazaID = 0)
        {
            // Stays empty if an exception is caught below, so callers get an empty string rather
            // than JSON on failure.
            string JsonData = string.Empty;
            using (ISession session = NHibernateHelper.OpenSession())
                try
                {
                    string extraWhere = String.Empty;
                    // Pending filter by database. On MySQL, a null IsTokenAccept or null
                    // ShiftTokenAcceptedDate counts as 0, so a row must be neither flagged nor
                    // dated. On SQL Server only the flag is checked. Other database types add no
                    // filter.
                    if (Config.DbType == DbConnectionType.MySql)
                    {
                        extraWhere = "  AND ifnull(tr.IsTokenAccept,0)=0 AND ifnull(tr.ShiftTokenAcceptedDate,0)=0  ";
                    }
                    else if (Config.DbType == DbConnectionType.SqlServer)
                    {
                        extraWhere = " AND tr.IsTokenAccept = 0 ";
                    }
                    var LoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    // For single-plaza projects the posted plazaID is ignored and the user's own
                    // plaza is used.
                    if (LoginInfo.ProjectTypeID == (int)ProjectType.SinglePlaza)
                    {
                        plazaID = LoginInfo.PlazaID;
                    }
                    // The plaza id is appended straight after the base query text. Rows are then
                    // limited to users with UserInfoID above 2 and to returns where the current
                    // user is the token assigner. Only shift tokens marked returned are kept,
                    // newest return date first.
                    var tokenReturn = session.CreateSQLQuery(SqlText.TokenReturnDetail.Text + plazaID.ToString() + "    AND ui.UserInfoID > 2 AND tsth.TokenAssignerID = " + LoginInfo.UserID.ToString() + "  " + extraWhere + " AND tsth.IsShiftTokenReturn = 1 ORDER BY SFloatReturnDate DESC")
            .SetResultTransformer(Transformers.AliasToBean<ShowTokenReturnHeader>());
                    IList<ShowTokenReturnHeader> tokenReturnList = tokenReturn.List<ShowTokenReturnHeader>();
                    List<ShowTokenReturnHeader> outputdic = new List<ShowTokenReturnHeader>();

                    // Keeps only the first row seen per ShiftFloatNo. Because rows arrive newest
                    // first, that is the latest return for each float number.
                    var existList = new List<long>();
                    if (tokenReturnList.Count > 0)
                    {
                        foreach (var item in tokenReturnList)
                        {
                            if (!existList.Contains(item.ShiftFloatNo))
                            {
                                // Takes the text before the first space of the date's string form
                                // and parses it again, giving the same day at 00:00:00. This
                                // relies on the current culture putting a space between date and
                                // time.
                                item.SFloatReturnDate = Convert.ToDateTime(item.SFloatReturnDate.ToString().Split(" ")[0]);

                                // Quoted slashes keep "/" as the separator whatever the culture's
                                // date separator is.
                                item.FloatReturnDate = item.SFloatReturnDate.Value.ToString("dd'/'MM'/'yyyy");
                                // String copy of TSTRHID; UpdateUserTokenReturn later parses it
                                // back with Convert.ToInt64.
                                item.STSTRHID = item.TSTRHID.ToString();
                                // "C" maps to System; any other value, including null, maps to
                                // Lane.
                                item.ReturnFrom = item.ReturnFrom == "C" ? "System" : "Lane";
                                outputdic.Add(item);
                                existList.Add(item.ShiftFloatNo);
                            }
                        }
                        JsonData = JsonConvert.SerializeObject(outputdic);
                        // Since SFloatReturnDate was cut to midnight, this strips its time suffix
                        // from the JSON, leaving only the date part. Any other DateTime at
                        // midnight loses its suffix as well.
                        JsonData = JsonData.Replace("T00:00:00", "");
                    }
                    else
                    {
                        // With no rows, a single placeholder row with ProjectID and PlazaID 0 is
                        // sent. Every "0" in the JSON then becomes "null", so "ProjectID":0
                        // becomes "ProjectID":null, and a 0.0 value first becomes null.null and is
                        // then collapsed to null.
                        List<ShowTokenReturnHeader> outputs = new List<ShowTokenReturnHeader>();
                        outputs.Add(new ShowTokenReturnHeader { ProjectID = 0, PlazaID = 0 });
                        JsonData = JsonConvert.SerializeObject(outputs);
                        JsonData = JsonData.Replace("0", "null");
                        JsonData = JsonData.Replace("null.null", "null");
                    }
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Debug, "Token Bleedoff Accept",
                    HttpContext.Session.GetString("UserInfo"), "Float return list for plaza: " + plazaID.ToString() + "", 1);

                }
                catch (System.Exception ex)
                {
                    // The error is logged and JsonData is still empty, so the action returns an
                    // empty string.
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Error, "Token Bleedoff Accept",
                    HttpContext.Session.GetString("UserInfo"), ex.ToString(), 1);
                }
                finally
                {
                    // Closed explicitly here, then disposed again by the surrounding using.
                    session.Close();
                }
            return JsonData;
        }




        [HttpPost]
        public string GetShiftList(string columnName)
        {
            string JsonData = string.Empty;
            using (ISession session = NHibernateHelper.OpenSession())
                try
                {
                    var LoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    // Only shifts with Active equal to 1 are listed.
                    var schedularData = session.Query<OperationShift>().Where(a => a.Active == 1);
                    // index and value hold the same label. For example, ID 4 with times 06:00 and
                    // 14:00 and type A gives "4_06:00 — 14:00 A".
                    var jsonObj1 = schedularData.Select(x => new
                    {
                        index = x.ID + "_" + x.ShiftStartTime + " — " + x.ShiftEndTime + " " + x.ShiftType,
                        value = x.ID + "_" + x.ShiftStartTime + " — " + x.ShiftEndTime + " " + x.ShiftType,
                        ShiftStartTime = x.ShiftStartTime,
                        ShiftEndTime = x.ShiftEndTime,
                        ShiftType = x.ShiftType
                    }).ToList();

                    var schedularDatas = session.Query<OperationShift>().Where(a => a.Active == 1);
                    var jsonObj2 = schedularDatas.Select(x => new
                    {
                        index = x.ID + "_" + x.ShiftStartTime + " — " + x.ShiftEndTime + " " + x.ShiftType,
                        value = x.ID + "_" + x.ShiftStartTime + " — " + x.ShiftEndTime + " " + x.ShiftType,
                        ShiftStartTime = x.ShiftStartTime,
                        ShiftEndTime = x.ShiftEndTime,
                        ShiftType = x.ShiftType
                    }).ToList();


                    // Only the first projection is serialized and returned.
                    JsonData = JsonConvert.SerializeObject(jsonObj1);
                }
                catch (System.Exception ex)
                {
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Error, "Get Shift List",
                    HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace, 1);

                }
                finally
                {
                    session.Close();
                }
            return JsonData;
        }


        [HttpPost]
        public string GetUserDenominationDetail(string id)
        {
            string JsonData = string.Empty;
            using (ISession session = NHibernateHelper.OpenSession())
                try
                {
                    // id must hold at least four underscore-separated parts. Part 0 is the project
                    // id, part 1 the plaza id, and part 2 the business-date prefix. Part 3 is the
                    // numeric value appended to both base query texts. Fewer parts or non-numeric
                    // text throws, is logged, and the action returns an empty string.
                    var tokenBsinessDate = id.Split("_");
                    ShowTokenReturnAllRecords showTokenReturnRecords = new ShowTokenReturnAllRecords();
                    var LoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                    // The Convert round trips make sure only numbers are placed in the SQL text.
                    // The header rows are limited to returns not yet accepted
                    // (ShiftTokenAcceptedDate IS NULL), newest first.
                    var token = session.CreateSQLQuery(SqlText.UserTokenReturnHeader.Text + Convert.ToInt64(tokenBsinessDate[3]).ToString() + "  AND tr.ProjectID = " + Convert.ToInt32(tokenBsinessDate[0]).ToString() + " AND tr.PlazaID= " + Convert.ToInt32(tokenBsinessDate[1]).ToString() + "  AND tr.ShiftTokenAcceptedDate IS NULL ORDER BY tr.TSTRDatetime DESC")
            .SetResultTransformer(Transformers.AliasToBean<ShowTokenReturnHeader>());
                    IList<ShowTokenReturnHeader> tokenList = token.List<ShowTokenReturnHeader>();
                    showTokenReturnRecords.BindTokenReturnHeader = tokenList.ToList();

                    // The business date is bound as a parameter with "%" appended, so LIKE matches
                    // any TSTRDatetime starting with that text. Footer rows are ordered by
                    // TSTRHID, then by denomination descending.
                    var footerdenomination = session.CreateSQLQuery(SqlText.UserTokenReturnFooter.Text + Convert.ToInt64(tokenBsinessDate[3]).ToString() + " AND sth.ProjectID = " + Convert.ToInt32(tokenBsinessDate[0]).ToString() + " AND sth.PlazaID= " + Convert.ToInt32(tokenBsinessDate[1]).ToString() + " AND sth.TSTRDatetime LIKE :businessDate AND sth.ShiftTokenAcceptedDate IS NULL  ORDER BY str.TSTRHID,  str.DeniminationID DESC;")
            .SetParameter("businessDate", tokenBsinessDate[2] + "%")
            .SetResultTransformer(Transformers.AliasToBean<ShowTokenReturnfooter>());
                    IList<ShowTokenReturnfooter> footerList = footerdenomination.List<ShowTokenReturnfooter>();
                    showTokenReturnRecords.BindTokenReturnFooter = footerList.ToList();
                    // Header and footer lists are sent together as one object.
                    JsonData = JsonConvert.SerializeObject(showTokenReturnRecords);
                }
                catch (System.Exception ex)
                {
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Error, "Token Bleedoff Accept",
                    HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace, 1);

                }
                finally
                {
                    session.Close();
                }
            return JsonData;
        }



        /// <summary>
        /// operationType 1 accepts and 2 rejects. Any other value changes nothing, but the
        /// transaction is still committed. jsonData is a JSON array of items naming project, plaza,
        /// token and STSTRHID.
        /// </summary>
        [HttpPost]
        public string UpdateUserTokenReturn(int operationType, string jsonData)
        {
            string Message = string.Empty;
            // Collects a timestamped trace that is written as a single log entry after commit.
            StringBuilder sb = new StringBuilder();
            sb.AppendLine().AppendFormat("{0} -Process for token bleedof accept.", DateTime.Now.ToString("HH:mm.ss.fff"));
            string denominationSql = string.Empty;
            // Starts one second before now; each new footer row adds a second first. The first new
            // row gets now, the next now plus one second, and so on, so AddedDate values differ.
            var createdOn = DateTime.Now.AddSeconds(-1);
            using (ISession session = NHibernateHelper.OpenSession())
            using (var transaction = session.BeginTransaction())
            {
                try
                {
                    var LoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    var tokenDetails = JsonConvert.DeserializeObject<List<UpdateUserTokenReturnClass>>(jsonData);
                    // An empty list skips the commit and returns an empty Message. A "null" body
                    // makes tokenDetails null, and the resulting exception returns
                    // CommonMessage.Failed.
                    if (tokenDetails.Count > 0)
                    {
                        foreach (var item in tokenDetails)
                        {
                            // Finds the return header by project, plaza, token number and TSTRHID,
                            // each parsed from the posted strings.
                            var dataList = session.Query<SaveTokenReturnHeader>().Where(a => a.ProjectID == Convert.ToInt32(item.Projectid) && a.PlazaID == Convert.ToInt32(item.Plazaid) && a.ShiftTokenNo == Convert.ToInt64(item.Token) && a.TSTRHID == Convert.ToInt64(item.STSTRHID)).FirstOrDefault();
                            var allowedPlazaID = LoginInfo.ProjectTypeID == (int)ProjectType.SinglePlaza ? LoginInfo.PlazaID : Convert.ToInt32(item.Plazaid);
                            // Reruns the listing query for the allowed plaza and the current
                            // assigner, without the pending or returned filters. An item is
                            // processed only if its TSTRHID appears among these rows. Items that
                            // are not found or not allowed are skipped without a message.
                            var allowedReturns = session.CreateSQLQuery(SqlText.TokenReturnDetail.Text + allowedPlazaID.ToString() + "    AND ui.UserInfoID > 2 AND tsth.TokenAssignerID = " + LoginInfo.UserID.ToString() + "  ")
                                .SetResultTransformer(Transformers.AliasToBean<ShowTokenReturnHeader>()).List<ShowTokenReturnHeader>();
                            if (dataList != null && allowedReturns.Any(x => x.TSTRHID == dataList.TSTRHID))
                            {
                                // This is for accept
                                if (operationType == 1)
                                {
                                    // Setting the flag and the accepted date removes the row from
                                    // GetTokenReturnDetail's pending list on either database.
                                    dataList.IsTokenAccept = 1;
                                    dataList.ShiftTokenAcceptedBy = LoginInfo.LoginID;
                                    dataList.ModifyBy = LoginInfo.UserID;
                                    dataList.ModifyDate = DateTime.Now;
                                    dataList.ShiftTokenAcceptedDate = DateTime.Now;
                                    session.Update(dataList);
                                    // Message is overwritten for each item, so the reply reflects
                                    // the last processed item.
                                    Message = "[{\"status\": \"success\", \"Message\":\"Float accept successfully. \"}]";
                                    sb.AppendLine().AppendFormat("{0} | float accepted. token no: {1}, user: {2}", DateTime.Now.ToString("HH:mm.ss.fff"), dataList.ShiftTokenNo, dataList.UserInfoID);
                                    // The vault is credited only for operation type 3 returns with
                                    // a positive lane amount.
                                    if (dataList.LaneRetAmount > 0 && dataList.TAMSOperationTypeID == 3)

                                    {
                                        if (Config.DbType == DbConnectionType.MySql)
                                        {
                                            // On MySQL the id is closed with "limit 1)" inside the
                                            // query text; on SQL Server it is closed with ")"
                                            // alone.
                                            denominationSql = SqlText.ShiftInchargeBalanceMySql.Text + dataList.TSTRHID.ToString() + "  limit 1) ";
                                        }
                                        else if (Config.DbType == DbConnectionType.SqlServer)
                                        {
                                            denominationSql = SqlText.ShiftInchargeBalanceMsSql.Text + dataList.TSTRHID.ToString() + " ) ";
                                        }
                                        var query = session.CreateSQLQuery(denominationSql)
                                        .SetResultTransformer(Transformers.AliasToBean<CurrentBalanceHeader>());
                                        var findCurrentBalance = query.List<CurrentBalanceHeader>().FirstOrDefault();
                                        if (findCurrentBalance != null)
                                        {
                                            // Adds the lane return amount to the incharge balance,
                                            // for example 5000 + 1200 = 6200.
                                            findCurrentBalance.CurrentBalance = findCurrentBalance.CurrentBalance + dataList.LaneRetAmount;
                                            findCurrentBalance.ModifyDate = DateTime.Now;
                                            findCurrentBalance.ModifyBy = LoginInfo.UserID;
                                            session.Update(findCurrentBalance);
                                            sb.AppendLine().AppendFormat("{0} | update vault amount of shift incharge", DateTime.Now.ToString("HH:mm.ss.fff"));



                                            // Denomination rows of this return, filtered by the
                                            // posted project and plaza.
                                            var returnTokendenomination = session.Query<SaveTokenReturnFooter>().Where(x => x.TSTRHID == dataList.TSTRHID && x.ProjectID == Convert.ToInt32(item.Projectid) && x.PlazaID == Convert.ToInt32(item.Plazaid))
                                             .ToList();
                                            foreach (var denom in returnTokendenomination)
                                            {
                                                if (denom == null)
                                                {
                                                    CommonLibrary.WriteLog(CommonLibrary.LogType.Warning, "Token Bleedoff Accept",
                                                HttpContext.Session.GetString("UserInfo"), "Could not find  denomination. Please verify " + "", 1);
                                                    // Returning here leaves the using blocks without
                                                    // Commit. NHibernate rolls back an uncommitted
                                                    // transaction on dispose, so none of this request's
                                                    // changes are saved.
                                                    return "[{\"status\": \"alert\", \"Message\":\"Could not find denomination. Please verify \"}]";
                                                }
                                                // An existing footer row for this balance header and
                                                // denomination is topped up with the returned count
                                                // and value; otherwise a new row is built.
                                                var LaneDrawerExist = session.Query<CurrentBalanceFooter>().Where(x => x.TCBHID == findCurrentBalance.TCBHID && x.DeniminationID == denom.DeniminationID).FirstOrDefault();
                                                if (LaneDrawerExist != null)
                                                {
                                                    LaneDrawerExist.Count = LaneDrawerExist.Count + denom.Count;
                                                    LaneDrawerExist.Amount = LaneDrawerExist.Amount + denom.LaneRetDenoValue;
                                                    session.Update(LaneDrawerExist);
                                                }
                                                else
                                                {
                                                    createdOn = createdOn.AddSeconds(1);
                                                    // The id is formed by joining the decimal digits.
                                                    // For example, TCBHID 123 and DeniminationID 5 give
                                                    // 1235.
                                                    var LaneFloatID = Convert.ToInt64(findCurrentBalance.TCBHID + "" + denom.DeniminationID);
                                                    CurrentBalanceFooter currentBalance = new CurrentBalanceFooter
                                                    {
                                                        ProjectID = findCurrentBalance.ProjectID,
                                                        PlazaID = findCurrentBalance.PlazaID,
                                                        TCBHID = findCurrentBalance.TCBHID,
                                                        TCBFID = LaneFloatID,
                                                        STCBHID = findCurrentBalance.TCBHID.ToString(),
                                                        STCBFID = LaneFloatID.ToString(),
                                                        DeniminationID = denom.DeniminationID,
                                                        DenoShortDesc = denom.DenoShortDesc,
                                                        CurrencyTypeID = denom.CurrencyTypeID,
                                                        CurrencyType = denom.CurrencyType,
                                                        Count = denom.Count,
                                                        Amount = denom.LaneRetDenoValue,
                                                        AddedDate = createdOn
                                                    };
                                                    // Merge looks up the assigned TCBFID and inserts or
                                                    // updates the row to match.
                                                    session.Merge(currentBalance);
                                                }
                                            }
                                            sb.AppendLine().AppendFormat("{0} | update vault amount footer denomination of shift incharge", DateTime.Now.ToString("HH:mm.ss.fff"));
                                        }
                                        else
                                        {
                                            CommonLibrary.WriteLog(CommonLibrary.LogType.Warning, "Token Bleedoff Accept",
                                                HttpContext.Session.GetString("UserInfo"), "Could not found shift incharge. Please verify " + "", 1);
                                            // With no balance header found, the request ends here
                                            // without Commit, the same as the denomination alert
                                            // above.
                                            return "[{\"status\": \"alert\", \"Message\":\"Could not found shift incharge. Please verify \"}]";

                                        }
                                    }
                                }
                                // This is a separate if rather than else; it only matters when
                                // operationType is 2.
                                if (operationType == 2)
                                {
                                    // This is for rejected

                                    // first reject shift floating
                                    var showTokenUpdate = session.Query<ShiftTokenHeader>().Where(a => a.ProjectID == Convert.ToInt32(item.Projectid) && a.PlazaID == Convert.ToInt32(item.Plazaid) && a.ShiftTokenNo == Convert.ToInt64(item.Token)).FirstOrDefault();
                                    // The shift token header is matched by project, plaza and
                                    // token only. For type 3 returns, clearing IsShiftTokenReturn
                                    // drops the token from GetTokenReturnDetail, which requires it
                                    // to be 1.
                                    if (showTokenUpdate != null && dataList.TAMSOperationTypeID == 3)
                                    {
                                        showTokenUpdate.IsShiftTokenReturn = 0;
                                        session.Update(showTokenUpdate);
                                    }
                                    // A reject keeps IsTokenAccept at 0 but still stamps the
                                    // accepted-by user and date. On MySQL the date alone removes
                                    // the row from the pending list. GetUserDenominationDetail
                                    // also excludes it through its ShiftTokenAcceptedDate IS NULL
                                    // filter.
                                    dataList.IsTokenAccept = 0;
                                    dataList.ShiftTokenAcceptedBy = LoginInfo.LoginID;
                                    dataList.ModifyBy = LoginInfo.UserID;
                                    dataList.ModifyDate = DateTime.Now;
                                    dataList.ShiftTokenAcceptedDate = DateTime.Now;
                                    session.Update(dataList);
                                    Message = "[{\"status\": \"success\", \"Message\":\"Float rejected successfully. \"}]";
                                    sb.AppendLine().AppendFormat("{0} -float rejected. token no: {1}, user: {2}", DateTime.Now.ToString("HH:mm.ss.fff"), dataList.ShiftTokenNo, dataList.UserInfoID);
                                }
                            }
                        }
                        // A single commit covers every processed item, so the whole batch succeeds
                        // or fails together.
                        transaction.Commit();
                        // The collected trace is logged at Warning level once the commit succeeds.
                        CommonLibrary.WriteLog(CommonLibrary.LogType.Warning, "Token Bleedoff Accept",
                                                HttpContext.Session.GetString("UserInfo"), sb.ToString(), 1);
                    }
                }
                catch (System.Exception ex)
                {
                    // Any exception rolls back every item in the batch and returns
                    // CommonMessage.Failed.
                    transaction.Rollback();
                    Message = CommonMessage.Failed;
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Exception, "Token Bleedoff Accept",
                    HttpContext.Session.GetString("UserInfo"), ex.ToString(), 1);

                }
                finally
                {
                    session.Close();
                }
            }
            return Message;
        }
    }
}
