/*
 * Serves the report pages of the reporting area. Each action reads the user's LoginInfo from the
 * JSON session and passes a ViewResult, that user and the request path to a fresh
 * HelperController's OpenPage, which chooses the result the request gets. The action then writes
 * the user back under the same session key and puts the plaza ID in ViewData for the view. No
 * action takes parameters or reads the query string or form, so a page's outcome rests on the
 * session and its path alone. AvcAccuracy also reads a session flag to choose between two views
 * and passes the project name and login ID as well.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using RalleLor.TMS.Web.Controllers;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using System;
using System.Data;
using System.IO;
using System.Text;
namespace RalleLor.TMS.Web.Areas.Reporting.Controllers
{
    public partial class ReportViewerController : Controller
    {
        #region SectionWise
        /// <summary>
        /// Every action in this region follows one pattern: load the user, let OpenPage decide the
        /// result for this page, save the user back, then give the plaza to the view. Only
        /// AvcAccuracy departs from it.
        /// </summary>
        public IActionResult IAVCTransaction()
        {
            // The session must hold "LoginInfo". PlazaID is read from it below without a null
            // check, so a null here throws, and it does so only after OpenPage has already run.
            LoginInfo objLogininfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            // View(...) only builds a ViewResult, and nothing renders until the action returns, so
            // ViewData set below still reaches the page. Request.Path includes neither the query
            // string nor the PathBase, so the access check sees one path for every query on this
            // page. A HelperController made with new is not set up by MVC and its own HttpContext
            // is null, which is why the user and the path are passed in.
            IActionResult retVal = new HelperController().OpenPage(View("IAVCTransaction"), objLogininfo, Request.Path.ToString());
            // This is written back after OpenPage so the session copy matches objLogininfo as
            // OpenPage left it. Moving it above the call would store the state from before the
            // call.
            HttpContext.Session.SetObjectAsJson("LoginInfo", objLogininfo);
            // ViewDataDictionary keys ignore case, so "PlazaiD" here and "PlazaID" in other
            // actions are the same entry and a view may read either spelling. The value is set
            // whatever OpenPage returned, but it is used only if that result renders a view.
            ViewData["PlazaiD"] = objLogininfo?.PlazaID;
            // The request gets whatever OpenPage returned; the ViewResult built above reaches the
            // browser only if OpenPage hands that same object back.
            return retVal;
        }
        /// <summary>
        /// The view name equals the action name, so View() with no argument would pick the same
        /// view; naming it keeps the view fixed if the method is later renamed.
        /// </summary>
        public IActionResult Transaction()
        {
            // Reading HttpContext.Session throws InvalidOperationException when session middleware
            // is not configured for the app, and each action in this region reads it first.
            LoginInfo objLogininfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult retVal = new HelperController().OpenPage(View("Transaction"), objLogininfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", objLogininfo);
            ViewData["PlazaiD"] = objLogininfo?.PlazaID;
            return retVal;
        }

		/// <summary>
		/// OpenPage gets this action's own Request.Path, which differs from Transaction's, so the
		/// two pages can be allowed or refused apart from each other.
		/// </summary>
		public IActionResult TransactionVRN()
		{
			LoginInfo objLogininfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
			IActionResult retVal = new HelperController().OpenPage(View("TransactionVRN"), objLogininfo, Request.Path.ToString());
			HttpContext.Session.SetObjectAsJson("LoginInfo", objLogininfo);
			ViewData["PlazaiD"] = objLogininfo?.PlazaID;
			return retVal;
		}
        /// <summary>
        /// This action reads nothing from the query string or form, so a report's filters play no
        /// part in which result is returned when the page opens.
        /// </summary>
        public IActionResult SWBTransaction()
        {
            LoginInfo objLogininfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            // A HelperController is built anew on each call, so anything it keeps in instance
            // fields does not carry over from one request to the next.
            IActionResult retVal = new HelperController().OpenPage(View("SWBTransaction"), objLogininfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", objLogininfo);
            ViewData["PlazaiD"] = objLogininfo?.PlazaID;
            return retVal;
        }
        /// <summary>
        /// This name and WimOverloadDetails further down differ only in letter case and a trailing
        /// "s"; MVC matches action names without regard to case, so a link must keep the "s" to
        /// reach the other action.
        /// </summary>
        public IActionResult Wimoverloaddetail()
        {
            LoginInfo objLogininfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult retVal = new HelperController().OpenPage(View("Wimoverloaddetail"), objLogininfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", objLogininfo);
            ViewData["PlazaiD"] = objLogininfo?.PlazaID;
            return retVal;
        }
        public IActionResult Daybook()
        {
            LoginInfo objLogininfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult retVal = new HelperController().OpenPage(View("Daybook"), objLogininfo, Request.Path.ToString());
            // The write-back runs whatever OpenPage returned, so a result other than the view
            // still leaves the session holding objLogininfo as OpenPage left it.
            HttpContext.Session.SetObjectAsJson("LoginInfo", objLogininfo);
            ViewData["PlazaiD"] = objLogininfo?.PlazaID;
            return retVal;
        }
        public IActionResult ScheduleMReport()
        {
            LoginInfo objLogininfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult retVal = new HelperController().OpenPage(View("ScheduleMReport"), objLogininfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", objLogininfo);
            // With no LoginInfo in the session, the ?. operator stores null here instead of
            // throwing, so a view has to cope with a missing plaza value.
            ViewData["PlazaiD"] = objLogininfo?.PlazaID;
            return retVal;
        }
        public IActionResult FastagPenaltyReport()
        {
            LoginInfo objLogininfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult retVal = new HelperController().OpenPage(View("FastagPenaltyReport"), objLogininfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", objLogininfo);
            // "PlazaID" and "PlazaiD" are one ViewData entry because keys compare without case.
            // Changing one spelling to the other does not split them.
            ViewData["PlazaID"] = objLogininfo?.PlazaID;
            return retVal;
        }
        public IActionResult ConsolidatedRevenue()
        {
            LoginInfo objLogininfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult retVal = new HelperController().OpenPage(View("ConsolidatedRevenue"), objLogininfo, Request.Path.ToString());
            // If two pages are opened at once in the same session, each request writes back its
            // own LoginInfo, and whichever request commits its session last decides what the
            // session keeps.
            HttpContext.Session.SetObjectAsJson("LoginInfo", objLogininfo);
            ViewData["PlazaID"] = objLogininfo?.PlazaID;
            return retVal;
        }
        public IActionResult WimWeeklyTrafficCensus()
        {
            LoginInfo objLogininfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult retVal = new HelperController().OpenPage(View("WimWeeklyTrafficCensus"), objLogininfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", objLogininfo);
            ViewData["PlazaiD"] = objLogininfo?.PlazaID;
            return retVal;
        }
       
        public IActionResult TollTrafficSummary()
        {
            LoginInfo objLogininfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult retVal = new HelperController().OpenPage(View("TollTrafficSummary"), objLogininfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", objLogininfo);
            ViewData["PlazaiD"] = objLogininfo?.PlazaID;
            return retVal;
        }
		public IActionResult ScheduleNTrafficReport()
		{
			LoginInfo objLogininfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
			IActionResult retVal = new HelperController().OpenPage(View("ScheduleNTrafficReport"), objLogininfo, Request.Path.ToString());
			HttpContext.Session.SetObjectAsJson("LoginInfo", objLogininfo);
			ViewData["PlazaiD"] = objLogininfo?.PlazaID;
			return retVal;
		}
		public IActionResult MonthlyTrafficRevenue()
		{
			LoginInfo objLogininfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
			IActionResult retVal = new HelperController().OpenPage(View("MonthlyTrafficRevenue"), objLogininfo, Request.Path.ToString());
			HttpContext.Session.SetObjectAsJson("LoginInfo", objLogininfo);
			ViewData["PlazaiD"] = objLogininfo?.PlazaID;
			return retVal;
		}
        /// <summary>
        /// A session flag chooses between two views of the same report. Both branches set the same
        /// three ViewData values, so either view can rely on all of them.
        /// </summary>
        public IActionResult AvcAccuracy()
        {
            // The user is read once, before the flag test, so both branches hand the same object
            // to OpenPage and store that same object back.
            LoginInfo objLogininfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            // GetString returns null when the key is absent (no general parameter 61), which
            // gives the default view. Only the exact string "1" selects the NH2
            // view, since ToLower leaves digits unchanged. Values such as " 1" or "true" fall
            // through to the default view.
            if (HttpContext.Session.GetString("IsNH_2_Configuration")?.ToLower() == "1")
            {
                // The NH2 view is named explicitly. The access check still uses this action's
                // Request.Path, so the page is checked as AvcAccuracy and not under a path of its
                // own.
                IActionResult retValNh_2 = new HelperController().OpenPage(View("AvcAccuracyNH2"), objLogininfo, Request.Path.ToString());
                // Each branch saves the user and fills ViewData on its own before returning, so
                // the early return skips none of these steps.
                HttpContext.Session.SetObjectAsJson("LoginInfo", objLogininfo);
                ViewData["PlazaiD"] = objLogininfo?.PlazaID;
                // ProjectName and LoginID are set only in this action within the region, so only
                // AvcAccuracy and AvcAccuracyNH2 receive them from these actions.
                ViewData["ProjectName"] = objLogininfo?.ProjectName;
                ViewData["LoginUserId"] = objLogininfo?.LoginID;
                // Returning here keeps the default OpenPage call below from running a second time
                // within the same request.
                return retValNh_2;
            }
            // View() with no name resolves to the action name, so this renders "AvcAccuracy".
            IActionResult retVal = new HelperController().OpenPage(View(), objLogininfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", objLogininfo);
            ViewData["PlazaiD"] = objLogininfo?.PlazaID;
            ViewData["ProjectName"] = objLogininfo?.ProjectName;
            ViewData["LoginUserId"] = objLogininfo?.LoginID;
            return retVal;
        }

        public IActionResult MonthlyFeeStatement()
        {
            LoginInfo objLogininfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult retVal = new HelperController().OpenPage(View("MonthlyFeeStatement"), objLogininfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", objLogininfo);
            ViewData["PlazaID"] = objLogininfo?.PlazaID;
            return retVal;
        }

        public IActionResult MISReport()
        {
            LoginInfo objLogininfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult retVal = new HelperController().OpenPage(View("MISReport"), objLogininfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", objLogininfo);
            ViewData["PlazaiD"] = objLogininfo?.PlazaID;
            return retVal;
        }

		public IActionResult SwbSummary()
		{
			LoginInfo objLogininfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
			IActionResult retVal = new HelperController().OpenPage(View("SwbSummary"), objLogininfo, Request.Path.ToString());
			HttpContext.Session.SetObjectAsJson("LoginInfo", objLogininfo);
			ViewData["PlazaID"] = objLogininfo?.PlazaID;
			return retVal;
		}
		public IActionResult WimPercentageWise()
		{
			LoginInfo objLogininfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
			IActionResult retVal = new HelperController().OpenPage(View("WimPercentageWise"), objLogininfo, Request.Path.ToString());
			HttpContext.Session.SetObjectAsJson("LoginInfo", objLogininfo);
			ViewData["PlazaID"] = objLogininfo?.PlazaID;
			return retVal;
		}
		public IActionResult ClasswiseTraffic()
		{
			LoginInfo objLogininfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
			IActionResult retVal = new HelperController().OpenPage(View("ClasswiseTraffic"), objLogininfo, Request.Path.ToString());
			HttpContext.Session.SetObjectAsJson("LoginInfo", objLogininfo);
			ViewData["PlazaID"] = objLogininfo?.PlazaID;
			return retVal;
		}
        /// <summary>
        /// ShortageExcess is a prefix of ShortageExcessSummary, but routing matches whole action
        /// names, so a path ending in ShortageExcess reaches only this page.
        /// </summary>
        public IActionResult ShortageExcess()
        {
            LoginInfo objLogininfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult retVal = new HelperController().OpenPage(View("ShortageExcess"), objLogininfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", objLogininfo);
            ViewData["PlazaID"] = objLogininfo?.PlazaID;
            return retVal;
        }
        public IActionResult Hourlytraffic()
		{
			LoginInfo objLogininfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
			IActionResult retVal = new HelperController().OpenPage(View("Hourlytraffic"), objLogininfo, Request.Path.ToString());
			HttpContext.Session.SetObjectAsJson("LoginInfo", objLogininfo);
			ViewData["PlazaID"] = objLogininfo?.PlazaID;
			return retVal;
		}
		public IActionResult WimTraffic()
		{
			LoginInfo objLogininfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
			IActionResult retVal = new HelperController().OpenPage(View("WimTraffic"), objLogininfo, Request.Path.ToString());
			HttpContext.Session.SetObjectAsJson("LoginInfo", objLogininfo);
			ViewData["PlazaID"] = objLogininfo?.PlazaID;
			return retVal;
		}
		public IActionResult ExemptionReport()
		{
			LoginInfo objLogininfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
			IActionResult retVal = new HelperController().OpenPage(View("ExemptionReport"), objLogininfo, Request.Path.ToString());
			HttpContext.Session.SetObjectAsJson("LoginInfo", objLogininfo);
			ViewData["PlazaID"] = objLogininfo?.PlazaID;
			return retVal;
		}
		public IActionResult ShortageExcessSummary()
		{
			LoginInfo objLogininfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
			IActionResult retVal = new HelperController().OpenPage(View("ShortageExcessSummary"), objLogininfo, Request.Path.ToString());
			HttpContext.Session.SetObjectAsJson("LoginInfo", objLogininfo);
			ViewData["PlazaID"] = objLogininfo?.PlazaID;
            return retVal;
		}
        /// <summary>
        /// DayEndDetails and ShiftEndDetails follow the same steps with different paths, so
        /// OpenPage decides each of them on its own path.
        /// </summary>
        public IActionResult DayEndDetails()
        {
            LoginInfo objLogininfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult retVal = new HelperController().OpenPage(View("DayEndDetails"), objLogininfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", objLogininfo);
            ViewData["PlazaID"] = objLogininfo?.PlazaID;
            return retVal;
        }
        public IActionResult ShiftEndDetails()
        {
            LoginInfo objLogininfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult retVal = new HelperController().OpenPage(View("ShiftEndDetails"), objLogininfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", objLogininfo);
            ViewData["PlazaID"] = objLogininfo?.PlazaID;
            return retVal;
        }
        public IActionResult RFIDvsHHMAccuracy()
		{
			LoginInfo objLogininfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
			IActionResult retVal = new HelperController().OpenPage(View("RFIDvsHHMAccuracy"), objLogininfo, Request.Path.ToString());
			HttpContext.Session.SetObjectAsJson("LoginInfo", objLogininfo);
			ViewData["PlazaID"] = objLogininfo?.PlazaID;
			return retVal;
		}
        public IActionResult DTSLHistory()
        {
            LoginInfo objLogininfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult retVal = new HelperController().OpenPage(View("DTSLHistory"), objLogininfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", objLogininfo);
            ViewData["PlazaID"] = objLogininfo?.PlazaID;
            return retVal;
        }
        public IActionResult WimAxleDetail()
		{
			LoginInfo objLogininfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
			IActionResult retVal = new HelperController().OpenPage(View("WimAxleDetail"), objLogininfo, Request.Path.ToString());
			HttpContext.Session.SetObjectAsJson("LoginInfo", objLogininfo);
			ViewData["PlazaID"] = objLogininfo?.PlazaID;
            return retVal;
		}
		public IActionResult VehicleMovementReport()
		{
			LoginInfo objLogininfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult retVal = new HelperController().OpenPage(View("VehicleMovementReport"), objLogininfo, Request.Path.ToString());
			HttpContext.Session.SetObjectAsJson("LoginInfo", objLogininfo);
			ViewData["PlazaID"] = objLogininfo?.PlazaID;
			return retVal;
		}

		public IActionResult MasterTransactionDetails()
		{
			LoginInfo objLogininfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
			// A view name with no matching view file makes the ViewResult fail only when it
			// executes, after OpenPage and the session write have already run.
			IActionResult retVal = new HelperController().OpenPage(View("MasterTransactionDetails"), objLogininfo, Request.Path.ToString());
			HttpContext.Session.SetObjectAsJson("LoginInfo", objLogininfo);
			ViewData["PlazaiD"] = objLogininfo?.PlazaID;
			return retVal;
		}
		public IActionResult TrxnReconciliationAndSettlements()
		{
			LoginInfo objLogininfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
			IActionResult retVal = new HelperController().OpenPage(View("TrxnReconciliationAndSettlements"), objLogininfo, Request.Path.ToString());
			HttpContext.Session.SetObjectAsJson("LoginInfo", objLogininfo);
			ViewData["PlazaiD"] = objLogininfo?.PlazaID;
			return retVal;
		}
		/// <summary>
		/// Reached only by a path ending in "WimOverloadDetails"; a path without the final "s" goes
		/// to Wimoverloaddetail instead.
		/// </summary>
		public IActionResult WimOverloadDetails()
		{
			LoginInfo objLogininfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
			IActionResult retVal = new HelperController().OpenPage(View("WimOverloadDetails"), objLogininfo, Request.Path.ToString());
			HttpContext.Session.SetObjectAsJson("LoginInfo", objLogininfo);
			ViewData["PlazaiD"] = objLogininfo?.PlazaID;
			return retVal;
		}
		public IActionResult EjectionTraffic()
		{
			LoginInfo objLogininfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
			IActionResult retVal = new HelperController().OpenPage(View("EjectionTraffic"), objLogininfo, Request.Path.ToString());
			HttpContext.Session.SetObjectAsJson("LoginInfo", objLogininfo);
			ViewData["PlazaiD"] = objLogininfo?.PlazaID;
			return retVal;
		}
		/// <summary>
		/// Request.Path keeps the letter case the browser sent, so /anprandtcvrnaccuracy and the
		/// mixed-case link both reach this action but give OpenPage different strings.
		/// </summary>
		public IActionResult ANPRAndTCVrnAccuracy()
		{
			LoginInfo objLogininfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
			IActionResult retVal = new HelperController().OpenPage(View("ANPRAndTCVrnAccuracy"), objLogininfo, Request.Path.ToString());
			HttpContext.Session.SetObjectAsJson("LoginInfo", objLogininfo);
			ViewData["PlazaiD"] = objLogininfo?.PlazaID;
			return retVal;
		}
		/// <summary>
		/// Like the other accuracy pages apart from AvcAccuracy, this one has no NH2 variant and
		/// puts only the plaza into ViewData.
		/// </summary>
		public IActionResult WIMVsSWBAccuracy()
		{
			LoginInfo objLogininfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
			IActionResult retVal = new HelperController().OpenPage(View("WIMVsSWBAccuracy"), objLogininfo, Request.Path.ToString());
			HttpContext.Session.SetObjectAsJson("LoginInfo", objLogininfo);
			ViewData["PlazaiD"] = objLogininfo?.PlazaID;
			return retVal;
		}
		#endregion
	}
}
