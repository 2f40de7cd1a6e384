/*
 * Serves a transaction-list page and a POST endpoint that returns matching transactions to a grid
 * as a JSON string. Index opens the page through HelperController and then reloads the static
 * lstActiveMsi from mmastersi via GetMSI. GetGridList reads that shared value to choose between
 * two query shapes. An MSIID of 2, 4 or 5 builds its SQL from the ReconcOSI command texts and
 * filters on entry-time columns. Every other value, including the 0 left when no active row was
 * loaded, uses ReconcFTRSelectQuery and AddedDate. Both paths append optional filters, bind them
 * as named parameters, map rows onto ShowTrxnDtl and serialize the list.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using NHibernate;
using NHibernate.Transform;
using Newtonsoft.Json;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.FasTag;
using RalleLor.TMS.Web.Controllers;
using System;
using System.Globalization;
using System.Linq;
namespace RalleLor.TMS.Web.Areas.FasTag.Controllers
{
    public class OSITransactionListController : Controller
    {
        /// <summary>
        /// Every request and controller instance shares this field. It starts as a default GetMsi
        /// with MSIID 0 and changes only when GetMSI runs, so GetGridList uses whatever value the
        /// most recent Index call loaded.
        /// </summary>
        public static GetMsi lstActiveMsi = new GetMsi();

        /// <summary>
        /// Reads login info from the session, lets OpenPage produce the result for this path and
        /// writes the login info back. It then refreshes lstActiveMsi so that grid requests sent
        /// from this page see the current active row.
        /// </summary>
        public IActionResult Index()
        {
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult actionResult = new HelperController().OpenPage(View(), loginInfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            GetMSI();
            return actionResult;
        }
        /// <summary>
        /// Builds SQL text from fixed fragments plus a WHERE clause that gets an optional filter
        /// for each non-empty field of jsonData. Each filter value is bound as a named parameter
        /// under the same test as its clause, so every placeholder gets a value and no parameter is
        /// set that the text lacks. isRealTime is compared with the literal string "true", so any
        /// other value, including null, takes the date-only comparison. On any exception the error
        /// is logged and the method returns the JSON-encoded current value of FastagPresentDetail
        /// instead of a row list.
        /// </summary>
        [HttpPost]
        public string GetGridList(ShowTrxnDtl jsonData, string isRealTime)
        {

            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            string FastagPresentDetail = "";
            string searchCondition = "";
            string searchWhere;
            string dateValidation = "";
            string paymentModeSelect = "";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {

                    // The values 2, 4 and 5 select the OSI query. The checks read the static
                    // field, so a GetMSI call made by another request changes which branch later
                    // grid requests take.
                    if (lstActiveMsi.MSIID.Equals(2) || lstActiveMsi.MSIID.Equals(4) || lstActiveMsi.MSIID.Equals(5))
                    {
                        bool hasDateParameters = false;
                        // Only MSIID 2 and 4 add an extra select fragment. For 5,
                        // paymentModeSelect stays empty and the select text runs into
                        // ReconcOSIReadQuery after a single space.
                        if (lstActiveMsi.MSIID.Equals(2))
                        {
                            paymentModeSelect = "paymentMode AS OtherPaymentMeans,";
                        }
                        if (lstActiveMsi.MSIID.Equals(4))
                        {
                            paymentModeSelect = CommandHelper.ReconcPaytmOSIQuery;
                        }
                        FastagPresentDetail = CommandHelper.ReconcOSISelectQuery + paymentModeSelect + " ";
                        FastagPresentDetail = FastagPresentDetail + CommandHelper.ReconcOSIReadQuery;

                        if (isRealTime == "true")
                        {
                            // The real-time range is formatted into the SQL text rather than
                            // bound, so hasDateParameters stays false and startDate/endDate are
                            // not set below. ToSqlDateTime first normalizes both ends to invariant
                            // yyyy-MM-dd HH:mm:ss.ffffff text.
                            dateValidation = string.Format(CommandHelper.ShowAddedTimeRangeColumn, ToSqlDateTime(jsonData.StartDate), ToSqlDateTime(jsonData.EndDate));
                        }
                        else
                        {
                            // Casting both sides to date makes the range whole-day inclusive: an
                            // entry at any clock time on the end day still matches.
                            dateValidation = " cast(OAT.entryTransactionDateTime as date) BETWEEN cast(:startDate as date)  AND cast(:endDate as date)";
                            hasDateParameters = true;
                        }
                        searchCondition = " Where " + dateValidation + " ";
                        if (!string.IsNullOrEmpty(jsonData.Txn_no))
                        {
                            searchCondition = searchCondition + " And OAT.entryMsgID = :txnNo";
                        }
                        if (!string.IsNullOrEmpty(jsonData.veh_reg_no))
                        {
                            searchCondition = searchCondition + " And OAT.lpNumber = :vehRegNo";
                        }
                        if (!string.IsNullOrEmpty(jsonData.daily_pass_id))
                        {
                            // The :dailyPassId placeholder appears twice. The single SetParameter
                            // below fills both occurrences, so the value can match either tag
                            // column.
                            searchCondition = searchCondition + " And (OAT.tagId = :dailyPassId or OAT.tID = :dailyPassId )";
                        }
                        if (!string.IsNullOrEmpty(jsonData.tag_id))
                        {
                            searchCondition = searchCondition + " And OAT.tagId = :tagId";
                        }
                        searchWhere = string.Format(" order by OAT.entryTransactionDateTime desc");

                        var sqlQuery = session.CreateSQLQuery(FastagPresentDetail + searchCondition + searchWhere);
                        // Dates are bound only in the date-only case, because the real-time text
                        // has no :startDate or :endDate placeholder to receive them.
                        if (hasDateParameters)
                        {
                            sqlQuery.SetParameter("startDate", jsonData.StartDate);
                            sqlQuery.SetParameter("endDate", jsonData.EndDate);
                        }
                        if (!string.IsNullOrEmpty(jsonData.Txn_no))
                        {
                            sqlQuery.SetParameter("txnNo", jsonData.Txn_no);
                        }
                        if (!string.IsNullOrEmpty(jsonData.veh_reg_no))
                        {
                            sqlQuery.SetParameter("vehRegNo", jsonData.veh_reg_no);
                        }
                        if (!string.IsNullOrEmpty(jsonData.daily_pass_id))
                        {
                            sqlQuery.SetParameter("dailyPassId", jsonData.daily_pass_id);
                        }
                        if (!string.IsNullOrEmpty(jsonData.tag_id))
                        {
                            sqlQuery.SetParameter("tagId", jsonData.tag_id);
                        }
                        // AliasToBeanResultTransformer fills the ShowTrxnDtl properties whose
                        // names match the column aliases. The command texts therefore have to
                        // alias their columns to those property names.
                        var resultStatus = sqlQuery.SetResultTransformer(new AliasToBeanResultTransformer(typeof(ShowTrxnDtl)));
                        var getResult = resultStatus.List<ShowTrxnDtl>();
                        var intState = getResult.ToList();
                        FastagPresentDetail = JsonConvert.SerializeObject(intState);
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Success, "Other SI Transaction Grid Data fetch successfully.", HttpContext.Session.GetString("UserInfo"));
                    }
                    else
                    {
                        // Every MSIID other than 2, 4 and 5 reaches this branch, including 0 from
                        // an unloaded or empty lookup.
                        FastagPresentDetail = CommandHelper.ReconcFTRSelectQuery;
                        if (isRealTime == "true")
                        {
                            // In real-time mode this branch compares full datetimes against the
                            // bound parameters, while the else branch keeps whole-day granularity.
                            // Unlike the OSI branch, both modes here bind startDate and endDate.
                            dateValidation = " cast(OAT.AddedDate as datetime) BETWEEN cast(:startDate as datetime)  AND cast(:endDate as datetime)";
                        }
                        else
                        {
                            dateValidation = " cast(OAT.AddedDate as date) BETWEEN cast(:startDate as date)  AND cast(:endDate as date)";

                        }
                        searchCondition = " Where " + dateValidation + " ";
                        if (!string.IsNullOrEmpty(jsonData.Txn_no))
                        {
                            searchCondition = searchCondition + " And OAT.Txn_no = :txnNo";
                        }
                        if (!string.IsNullOrEmpty(jsonData.veh_reg_no))
                        {
                            // Wrapping the value in % below turns this into a substring match: a
                            // search for 1234 matches any plate containing those four characters.
                            // The OSI branch, by contrast, requires an exact lpNumber.
                            searchCondition = searchCondition + " And OAT.veh_reg_no LIKE :vehRegNo";
                        }
                        if (!string.IsNullOrEmpty(jsonData.daily_pass_id))
                        {
                            searchCondition = searchCondition + " And OAT.daily_pass_id = :dailyPassId";
                        }
                        if (!string.IsNullOrEmpty(jsonData.tag_id))
                        {
                            searchCondition = searchCondition + " And OAT.tag_id = :tagId";
                        }
                        searchWhere = string.Format(" order by OAT.AddedDate desc");

                        var sqlQuery = session.CreateSQLQuery(FastagPresentDetail + searchCondition + searchWhere);
                        sqlQuery.SetParameter("startDate", jsonData.StartDate);
                        sqlQuery.SetParameter("endDate", jsonData.EndDate);
                        if (!string.IsNullOrEmpty(jsonData.Txn_no))
                        {
                            sqlQuery.SetParameter("txnNo", jsonData.Txn_no);
                        }
                        if (!string.IsNullOrEmpty(jsonData.veh_reg_no))
                        {
                            sqlQuery.SetParameter("vehRegNo", "%" + jsonData.veh_reg_no + "%");
                        }
                        if (!string.IsNullOrEmpty(jsonData.daily_pass_id))
                        {
                            sqlQuery.SetParameter("dailyPassId", jsonData.daily_pass_id);
                        }
                        if (!string.IsNullOrEmpty(jsonData.tag_id))
                        {
                            sqlQuery.SetParameter("tagId", jsonData.tag_id);
                        }
                        var resultStatus = sqlQuery.SetResultTransformer(new AliasToBeanResultTransformer(typeof(ShowTrxnDtl)));
                        var getResult = resultStatus.List<ShowTrxnDtl>();
                        var intState = getResult.ToList();
                        FastagPresentDetail = JsonConvert.SerializeObject(intState);
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Success, "Other SI Transaction Grid Data fetch successfully.", HttpContext.Session.GetString("UserInfo"));
                    }
                }
                catch (Exception ex)
                {
                    FastagPresentDetail = JsonConvert.SerializeObject(FastagPresentDetail);
                    // Message, inner exception and stack trace are joined as text. A null
                    // InnerException adds nothing to the string.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Other SI Transaction", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException + ex.StackTrace);
                }
                finally
                {
                    // Close runs on both success and failure, and the enclosing using then
                    // disposes the session as well.
                    session.Close();
                }
            }
            return FastagPresentDetail;
        }

        /// <summary>
        /// Accepts any object that Convert.ToDateTime can read under the invariant culture and
        /// keeps six fractional-second digits. A string it cannot parse throws FormatException,
        /// which the catch in GetGridList turns into an error log entry.
        /// </summary>
        private static string ToSqlDateTime(object value)
        {
            return Convert.ToDateTime(value, CultureInfo.InvariantCulture).ToString("yyyy-MM-dd HH:mm:ss.ffffff", CultureInfo.InvariantCulture);
        }

        #region MSI
        /// <summary>
        /// Target of AliasToBeanResultTransformer in GetMSI: the selected MSIID and Active columns
        /// fill these properties by name.
        /// </summary>
        public class GetMsi
        {
            public int MSIID { get; set; }
            public int Active { get; set; }
        }
        /// <summary>
        /// Only the first Active=1 row is kept, and a default GetMsi (MSIID 0) is stored when there is none. If the query
        /// throws, the previous value remains.
        /// </summary>
        public static void GetMSI()
        {
            try
            {
                using (var session = NHibernateHelper.OpenSession())
                {
                    string query = string.Format(" select MSIID, Active from mmastersi where Active=1; ");
                    var resultStatus = session.CreateSQLQuery(query).SetResultTransformer(new AliasToBeanResultTransformer(typeof(GetMsi)));
                    var getResult = resultStatus.List<GetMsi>();
                    lstActiveMsi = getResult.FirstOrDefault() ?? new GetMsi();
                }
            }
            catch (Exception ex)
            {
                // This static method has no HttpContext, so the user field of the log entry is
                // empty.
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Other SI Transaction GetMSI()", "", ex.Message + ex.InnerException + ex.StackTrace);
            }
        }
        #endregion
    }
}
