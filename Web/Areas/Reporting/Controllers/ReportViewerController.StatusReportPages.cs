/*
 * Serves a set of reporting pages and the helpers they call. Each page action reads LoginInfo from
 * the session, passes it with its view and the request path to HelperController.OpenPage, stores
 * it back and exposes the plaza ID to the view. NScheduleWeekdata turns a year, month and
 * week-of-month into a JSON array holding the dates of that week, the week before, and the
 * same-numbered week one year earlier, using FirstDateOfWeek for the last. GetGeneralParam reads a
 * value from the session's LoginInfo, CheckPendingCashupDay queries shifts through an NHibernate
 * session, and LaneWiseTaffic pivots a traffic result set into per-day hour-by-lane blocks with
 * day totals and a grand total.
 */
using Newtonsoft.Json;
using Microsoft.AspNetCore.Mvc;
using RalleLor.TMS.CommonLibrary.Helper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Dynamic;
using System.Globalization;
using System.IO;
using System.Linq;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using ISession = NHibernate.ISession;
using RalleLor.TMS.Web.Controllers;
using Microsoft.AspNetCore.Mvc.Rendering;
using Newtonsoft.Json.Linq;
using System.Collections;
namespace RalleLor.TMS.Web.Areas.Reporting.Controllers
{
    public partial class ReportViewerController : Controller
    {
        public IActionResult ExemptionImageWise()
        {
            // LoginInfo may be null when the session holds none; OpenPage receives it as read, and
            // the ?. below keeps the ViewData line from throwing.
            var LoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            var Results = new HelperController().OpenPage(View("ExemptionImageWise"), LoginInfo, Request.Path.ToString());
            // The write comes after OpenPage, so the stored copy reflects LoginInfo as it stands
            // once that call returns.
            HttpContext.Session.SetObjectAsJson("LoginInfo", LoginInfo);
            ViewData["PlazaiD"] = LoginInfo?.PlazaID;
            return Results;
        }


        /// <summary>
        /// Follows the same read, OpenPage, write-back and plaza ID sequence as ExemptionImageWise,
        /// and so does every page action down to TollPlazaPerformance; only the view name differs.
        /// </summary>
        public IActionResult WIMVehicleProcessTime()
        {

            var LoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            var Results = new HelperController().OpenPage(View("WIMVehicleProcessTime"), LoginInfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", LoginInfo);
            ViewData["PlazaiD"] = LoginInfo?.PlazaID;
            return Results;
        }
        public IActionResult TMSChangeReport()
        {

            var LoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            var Results = new HelperController().OpenPage(View("TMSChangeReport"), LoginInfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", LoginInfo);
            ViewData["PlazaiD"] = LoginInfo?.PlazaID;
            return Results;
        }
        public IActionResult LoginUsingRoaster()
        {

            var LoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            var Results = new HelperController().OpenPage(View("LoginUsingRoaster"), LoginInfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", LoginInfo);
            ViewData["PlazaiD"] = LoginInfo?.PlazaID;
            return Results;
        }
        public IActionResult OnlineOffline()
        {

            var LoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            var Results = new HelperController().OpenPage(View("OnlineOffline"), LoginInfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", LoginInfo);
            ViewData["PlazaiD"] = LoginInfo?.PlazaID;
            return Results;
        }
        public IActionResult HardwareIncidentStatus()
        {

            var LoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            var Results = new HelperController().OpenPage(View("HardwareIncidentStatus"), LoginInfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", LoginInfo);
            ViewData["PlazaiD"] = LoginInfo?.PlazaID;
            return Results;
        }


        public IActionResult SuspiciousDetails()
        {

            var LoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            var Results = new HelperController().OpenPage(View("SuspiciousDetails"), LoginInfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", LoginInfo);
            ViewData["PlazaiD"] = LoginInfo?.PlazaID;
            return Results;
        }

        public IActionResult AnnualPass()
          {

            var LoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            var Results = new HelperController().OpenPage(View("AnnualPass"), LoginInfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", LoginInfo);
            ViewData["PlazaiD"] = LoginInfo?.PlazaID;
            return Results;
        }
        public IActionResult FastagBankAmountComparison()
        {

            var LoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            var Results = new HelperController().OpenPage(View("FastagBankAmountComparison"), LoginInfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", LoginInfo);
            ViewData["PlazaiD"] = LoginInfo?.PlazaID;
            return Results;
        }

        public IActionResult DQRPaymentReport()
        {
            var LoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            var Results = new HelperController().OpenPage(View("DQRPaymentReport"), LoginInfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", LoginInfo);
            ViewData["PlazaiD"] = LoginInfo?.PlazaID;
            return Results;
        }
        public IActionResult RSSIReport()
        {
            var LoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            var Results = new HelperController().OpenPage(View("RSSIReport"), LoginInfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", LoginInfo);
            ViewData["PlazaiD"] = LoginInfo?.PlazaID;
            return Results;
        }

        public IActionResult TollPlazaPerformance()
        {
            var LoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            var Results = new HelperController().OpenPage(View("TollPlazaPerformance"), LoginInfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", LoginInfo);
            ViewData["PlazaiD"] = LoginInfo?.PlazaID;
            return Results;
        }

        /// <summary>
        /// Year and month must form a valid date. Weeknumber counts 7-day steps from the first of
        /// that month, so weeknumber 1 starts on day 1.
        /// </summary>
        public string NScheduleWeekdata(int year, int month, int weeknumber)
        {
            string data = string.Empty;

            // Example: year 2024, month 3, weeknumber 2 gives 1 March plus 7 days, Friday 8 March
            // 2024. A large weeknumber runs on into later months without error.
            var date_given = new DateTime(year, month, 1).AddDays((weeknumber - 1) * 7);

            var dayOfWeek = DayOfWeek.Monday;
            var ogNewWeekDate = Convert.ToDateTime(date_given);
            var mondayDate = Convert.ToDateTime(date_given);
            // Steps back a day at a time until Monday, so 8 March 2024 becomes Monday 4 March; a
            // Monday stays put.
            while (mondayDate.DayOfWeek != dayOfWeek)
                mondayDate = mondayDate.AddDays(-1);

            // From Monday 4 March the previous week runs 26 February to Sunday 3 March (lastDay),
            // and the current week runs from newStartDay 4 March to newEndDay Sunday 10 March.
            var prevMondayDate = mondayDate.AddDays(-7);
            var lastDay = mondayDate.AddDays(-1);
            var newStartDay = lastDay.AddDays(1);
            var newEndDay = lastDay.AddDays(7);
            CultureInfo cal = CultureInfo.CurrentCulture;
            // The number comes from the Sunday ending the current week, with Monday-start weeks
            // and the four-day rule fixed here rather than taken from the culture; 10 March 2024
            // is week 10.
            var weekNumber = cal.Calendar.GetWeekOfYear(newEndDay, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);
            // Normally the comparison year is the year before the week's start (2023 in the
            // example). When the week spans a new year and its Sunday is already in week 1, for
            // example 30 December 2024 to 5 January 2025, the start year 2024 is used.
            int lastYear = newStartDay.Year < newEndDay.Year && weekNumber == 1 ? newStartDay.Year : newStartDay.Year - 1;
            // Both ends come from FirstDateOfWeek, which uses the current culture's own week rule
            // and first day, shifted one and seven days forward to span seven days.
            DateTime firstDayOfLastYearWeek = FirstDateOfWeek(lastYear, weekNumber, cal).AddDays(1);
            DateTime LastDayOfLastYearWeek = FirstDateOfWeek(lastYear, weekNumber, cal).AddDays(7);
            int week_currentyear = ogNewWeekDate.Year;
            string month_current = ogNewWeekDate.ToString("MMMM");
            List<DateParameter> dateList = new List<DateParameter>();
            DateParameter d = new DateParameter();
            // All values keep only the date and append a fixed midnight time.
            d.CurrentdateStart = newStartDay.ToString("yyyy-MM-dd 00:00:00");
            d.CurrentdateEnd = newEndDay.ToString("yyyy-MM-dd 00:00:00");
            d.previousWeekStart = prevMondayDate.ToString("yyyy-MM-dd 00:00:00");
            d.previousWeekEnd = lastDay.ToString("yyyy-MM-dd 00:00:00");
            d.firstDayOfLastYearWeek = firstDayOfLastYearWeek.ToString("yyyy-MM-dd 00:00:00");
            d.LastDayOfLastYearWeek = LastDayOfLastYearWeek.ToString("yyyy-MM-dd 00:00:00");
            d.date_given = ogNewWeekDate.ToString("yyyy-MM-dd 00:00:00");
            dateList.Add(d);
            // The list always has one element, so callers receive a JSON array of length one.
            data = Newtonsoft.Json.JsonConvert.SerializeObject(dateList);
            return data;
        }

        /// <summary>
        /// Works from 1 January and the culture's first day of week, so the returned date can lie
        /// in the previous December.
        /// </summary>
        public static DateTime FirstDateOfWeek(int year, int weekOfYear, CultureInfo ci)
        {
            DateTime jan1 = new DateTime(year, 1, 1);
            // Moves 1 January to the culture's first weekday. With Monday as first day and 1
            // January on a Thursday the offset is 1 - 4 = -3, the Monday three days earlier; a
            // first day later in the week than 1 January gives a positive offset.
            int daysOffset = (int)ci.DateTimeFormat.FirstDayOfWeek - (int)jan1.DayOfWeek;
            DateTime firstWeekDay = jan1.AddDays(daysOffset);
            var firstWeek = ci.Calendar.GetWeekOfYear(jan1, ci.DateTimeFormat.CalendarWeekRule, ci.DateTimeFormat.FirstDayOfWeek);
            // In a Gregorian calendar GetWeekOfYear gives 1 January either week 1 or a
            // previous-year week above 50, so this branch is taken in both cases and the result
            // becomes firstWeekDay plus (weekOfYear - 1) weeks.
            if ((firstWeek <= 1 || firstWeek > 50))
            {
                weekOfYear -= 1;
            }
            // Example: week 10 with firstWeekDay 29 December becomes 9 weeks, 63 days, later,
            // which is 2 March in a non-leap year.
            return firstWeekDay.AddDays(weekOfYear * 7);
        }
        public string GetGeneralParam()
        {

            var LoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            // Yields the DefaultValue of the first GeneralParamList entry with ID 46, or null when
            // none exists; a session without LoginInfo makes this line throw.
            return LoginInfo.GeneralParamList.Where(x => x.ID == 46).Select(x => x.DefaultValue).FirstOrDefault();
        }

        /// <summary>
        /// Returns true when no collector's shift (TCUserInfoID above 2) of selectedDate (and
        /// shiftID, when above zero) is without a cash-up declaration, and false when one is.
        /// </summary>
        public bool CheckPendingCashupDay(string selectedDate, ISession session, int shiftID = 0)
        {

            string sqlCases = string.Empty;
            string SQLQuery1 = string.Empty;
            var result = true;
            // Only MySQL and SQL Server get a filter. For any other DbType sqlCases stays empty,
            // so any shift on the date counts and the result is false.
            if (Config.DbType == DbConnectionType.MySql)
            {
                // ifnull makes a NULL IsCashupDeclared count as not declared.
                sqlCases = " AND ifnull(IsCashupDeclared,0) = 0 AND TCUserInfoID > 2 ";
              

            }
            else if (Config.DbType == DbConnectionType.SqlServer)
            {
                // Here a NULL IsCashupDeclared fails "= 0", so such rows do not count, unlike the
                // MySQL branch.
                sqlCases = " AND IsCashupDeclared = 0 AND TCUserInfoID > 2 ";
               
            }
            // A shiftID of zero or less drops the shift filter and checks every shift of the date.
            if (shiftID > 0)
            {
               SQLQuery1 = "select * from LaneOperatorShift LOS left join Shift S on LOS.ShiftID = S.ID " +
                                 "where ShiftStartDateTime like :selectedDate  AND LOS.ShiftID = " + shiftID + sqlCases;
            }
            else
            {
                SQLQuery1 = "select * from LaneOperatorShift LOS left join Shift S on LOS.ShiftID = S.ID " +
                                 "where ShiftStartDateTime like :selectedDate" + sqlCases;

            }

            // selectedDate is wrapped in % for LIKE, so any ShiftStartDateTime containing that
            // text matches.
            IList ShiftList = session
            .CreateSQLQuery(SQLQuery1)
            .SetParameter("selectedDate", "%" + selectedDate + "%")
            .List();
            // A single matching row is enough to return false.
            if (ShiftList.Count > 0)
            {
                result = false;
            }

            return result;
        }
        /// <summary>
        /// Needs table 0 with string columns LaneName, OperationDay and Hour and an int column
        /// Traffic. Each day yields a header row carrying the day in the Hour column, one row per
        /// hour with traffic per lane and a row total, then a Total row.
        /// </summary>
        public DataTable LaneWiseTaffic(DataSet st)
        {
            DataTable dtTransLane = new DataTable();
            try
            {
                DataSet ds = st;
                DataTable dt = ds.Tables[0];
                // Lanes are collected from all input rows, so every day block has the same
                // columns, in first-seen order.
                var column = dt.AsEnumerable().Select(x => x.Field<string>("LaneName")).Distinct().ToArray();
                // Takes the same schema and then receives only each day's Total row, from which
                // the Grand Total is summed.
                DataTable dtLane = new DataTable();
                var Result = dt.AsEnumerable().Select(x => x.Field<string>("OperationDay")).Distinct().ToArray();
                int count = 0;
                foreach (var day in Result)
                {

                    DataTable dtTransLane1 = new DataTable();
                    dtTransLane1.Rows.Clear();
                    dtTransLane1.Columns.Add("Hour", typeof(string));
                    foreach (string lane in column)
                    {
                        dtTransLane1.Columns.Add(lane, typeof(string));
                    }
                    dtTransLane1.Columns.Add("Total", typeof(string));
                    // Merging the first, still empty day table copies its columns into dtLane;
                    // later days share that schema.
                    if (count == 0)
                    {
                        dtLane.Merge(dtTransLane1);

                    }
                    // Only the Hour cell is set, so the other cells stay DBNull and the column
                    // sums below skip this row.
                    DataRow newDaterow = dtTransLane1.Rows.Add();
                    newDaterow["Hour"] = day;
                    // Hours come from the whole input, not per day, so a day with no data for an
                    // hour still gets that row with empty lanes and Total 0.
                    var hourss = dt.AsEnumerable().Select(x => x.Field<string>("Hour")).Distinct().ToArray();
                    foreach (var hr1 in hourss)
                    {
                        DataRow newRow = dtTransLane1.Rows.Add();
                        newRow["Hour"] = hr1;
                        // Example: rows (D,08,L1,5), (D,08,L2,3), (D,09,L1,2) give row 08 with L1
                        // 5, L2 3, Total 8, and row 09 with L1 2, L2 empty, Total 2.
                        var data1 = dt.AsEnumerable().Where(x => x.Field<string>("OperationDay").Equals(day) && x.Field<string>("Hour").Equals(hr1)).ToList();
                        int rowtotal = 0;
                        foreach (DataRow dd in data1)
                        {
                            // A lane repeated for the same day and hour adds both values to the
                            // row total but keeps only the last in its cell.
                            rowtotal = rowtotal + dd.Field<int>("Traffic");
                            newRow[dd.Field<string>("LaneName")] = dd.Field<int>("Traffic");
                        }
                        newRow["Total"] = rowtotal;
                    }
                    decimal calRow = default(decimal);
                    DataRow dr = null;
                    DataRow dr1 = null;
                    // The Total row is added before the sums, but its cells are still DBNull then,
                    // so it never counts itself.
                    dr = dtTransLane1.NewRow();
                    dr1 = dtLane.NewRow();
                    dr[0] = "Total";
                    dr1[0] = "Total";

                    dtTransLane1.Rows.Add(dr);
                    dtLane.Rows.Add(dr1);
                    for (int index = 1; index < dtTransLane1.Columns.Count; index++)
                    {
                        // Sums each non-null cell of the column in this day block, which covers
                        // the hour rows: L1 7, L2 3, Total 10 in the example. Cells are strings,
                        // so Convert.ToDecimal parses them back.
                        calRow = dtTransLane1.AsEnumerable().Where(row => row[index] != DBNull.Value && !DBNull.Value.Equals(row[0]).Equals(day)).Sum(row => Convert.ToDecimal(row[index]));
                        dr[index] = Math.Round(calRow);
                        dr1[index] = Math.Round(calRow);
                    }
                    // Appends header, hour rows and Total, so days follow the order in which they
                    // first appear in the input.
                    dtTransLane.Merge(dtTransLane1);
                    count++;
                }
                // With an empty input no columns exist, so setting this label throws and an empty
                // table is returned.
                DataRow dr3 = null;
                dr3 = dtTransLane.NewRow();
                dr3[0] = "Grand Total";
                dtTransLane.Rows.Add(dr3);
                decimal finalval = default(decimal);
                for (int index = 1; index < dtLane.Columns.Count; index++)
                {
                    // Adds up the daily Total rows in dtLane, so each grand total is the sum of
                    // the day totals; column 0 holds the label and is skipped.
                    finalval = dtLane.AsEnumerable().Where(row => row[index] != DBNull.Value).Sum(row => Convert.ToDecimal(row[index]));
                    dr3[index] = Math.Round(finalval);
                }


            }
            catch (Exception ex)
            {
                // An exception, such as a lane named "Hour" or "Total" or a null Traffic, ends
                // processing here, and the rows built so far are returned.
                var finalmsg = ex.Message + ex.StackTrace;
            }
            dtTransLane1 = dtTransLane;
            return dtTransLane;
        }
    }
}
