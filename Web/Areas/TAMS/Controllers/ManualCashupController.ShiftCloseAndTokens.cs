/*
 * Serves a manual cashup screen with reads of lane shift, online payment and token data, plus one
 * write that closes open shift rows. The read actions open their own NHibernate session and take
 * the logged-in user's LoginInfo from the HTTP session. They run SQL whose column aliases fill
 * show classes through AliasToBean, then return the rows as a JSON string, or an empty string if
 * anything throws. SiftCloseUser works on a session passed in by its caller, fills in missing end
 * times in start order, and writes one log entry. GetTokenNo echoes the token number held in
 * LoginInfo.
 */
#nullable disable
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;

using Newtonsoft.Json;

using NHibernate;
using NHibernate.Linq;
using NHibernate.Transform;

using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.TAMS.Models;
using RalleLor.TMS.Web.Controllers;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Globalization;
using System.Text;

using ISession = NHibernate.ISession;

namespace RalleLor.TMS.Web.Areas.TAMS.Controllers
{
	public partial class ManualCashupController : Controller
	{
		/// <summary>
		/// Shared date text format used wherever OperationMonth is compared or written inside the
		/// SQL strings of this class.
		/// </summary>
		const string dateformat = "yyyy-MM-dd";

		[HttpPost]
		public string GetOnlinePaymentDetailsSummary(string recordID)
		{
			var data = "";
			string sql = string.Empty;

			// recordID is underscore-separated: part 2 is read as the TC user id, part 3 as the
			// shift id and part 4 as the shift date. With fewer than five parts, indexing throws
			// and the catch leaves an empty result.
			var spd = recordID.Split("_");

			// Re-formatted with a fixed culture, so the date placed in the SQL text does not
			// depend on server culture. The first query still passes the raw part 4 as its
			// parameter.
			var tsiftDate = Convert.ToDateTime(spd[4]).ToString(dateformat, new CultureInfo("en-US"));
			using (ISession tolamsSession = NHibernateHelper.OpenSession())
			{
				try
				{
					// The first matching shift row's OperationTypeID picks the summary query. If
					// there is no row, findShiftHeader[0] throws and the method returns an empty
					// string.
					var sql1 = "select OperationTypeID from laneoperationshift where TCUserID=:tcUserID  and OperationMonth = :operationMonth limit 1; ";
					IList<ShowLaneOperationShift> findShiftHeader = new List<ShowLaneOperationShift>();
					var query1 = tolamsSession.CreateSQLQuery(sql1).SetParameter("tcUserID", spd[2]).SetParameter("operationMonth", spd[4]).SetResultTransformer(Transformers.AliasToBean<ShowLaneOperationShift>());
					findShiftHeader = query1.List<ShowLaneOperationShift>();
					var OperationTypeID = findShiftHeader[0].OperationTypeID;

					// For any type other than 2, the summary is limited to the login's project and
					// the shift id from recordID. The else branch drops both filters and instead
					// keeps only shifts whose IsCashupDeclared is null or 0.
					if (OperationTypeID != 2)
					{
						LoginInfo LoginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
						var ProjectType = tolamsSession.Query<Project>().Where(a => a.ID == LoginInfo.ProjectID).Select(a => a.ProjectTypeID).SingleOrDefault();

						// Groups online payments by wallet. qty counts shift token numbers and
						// total_amount sums avi_amount. The WHERE tests on los and mpm columns
						// drop rows that have no matching shift or payment method, despite the
						// LEFT JOINs.
						sql = "SELECT mpm.WalletName, count(los.ShiftTokenNO) AS qty, SUM(avi_amount) AS total_amount FROM laneonlinepayment lop LEFT JOIN laneoperationshift los ON lop.LaneOperationShiftID=los.ID LEFT JOIN media_payment_method mpm ON mpm.ID = lop.PaymentMethodID WHERE los.ProjectID = " + LoginInfo.ProjectID.ToString() + " AND los.OperationMonth  ='" + tsiftDate + "' AND los.TCUserInfoID = " + LoginInfo.UserID.ToString() + " AND los.ShiftID = :shiftID AND mpm.IsOnLine=1  GROUP BY mpm.WalletName  ;";
						var query = tolamsSession.CreateSQLQuery(sql).SetParameter("shiftID", spd[3]).SetResultTransformer(Transformers.AliasToBean<ShowLaneOnlinePaymentSummary>());
						IList<ShowLaneOnlinePaymentSummary> findProjectStatusList = query.List<ShowLaneOnlinePaymentSummary>();
						List<ShowLaneOnlinePaymentSummary> findstList1 = findProjectStatusList.ToList();
						data = JsonConvert.SerializeObject(findstList1);
					}
					else
					{

						LoginInfo LoginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
						var ProjectType = tolamsSession.Query<Project>().Where(a => a.ID == LoginInfo.ProjectID).Select(a => a.ProjectTypeID).SingleOrDefault();

						sql = "SELECT mpm.WalletName, count(los.ShiftTokenNO) AS qty, SUM(avi_amount) AS total_amount FROM laneonlinepayment lop LEFT JOIN laneoperationshift los ON lop.LaneOperationShiftID=los.ID LEFT JOIN media_payment_method mpm ON mpm.ID = lop.PaymentMethodID WHERE   los.OperationMonth  ='" + tsiftDate + "' AND los.TCUserInfoID = " + LoginInfo.UserID.ToString() + " AND mpm.IsOnLine=1 AND ifnull(los.IsCashupDeclared, 0)=0 GROUP BY mpm.WalletName  ";
						var query = tolamsSession.CreateSQLQuery(sql).SetResultTransformer(Transformers.AliasToBean<ShowLaneOnlinePaymentSummary>());
						IList<ShowLaneOnlinePaymentSummary> findProjectStatusList = query.List<ShowLaneOnlinePaymentSummary>();
						List<ShowLaneOnlinePaymentSummary> findstList1 = findProjectStatusList.ToList();
						data = JsonConvert.SerializeObject(findstList1);
					}
				}
				catch (Exception)
				{

				}
				finally
				{
					tolamsSession.Close();
				}
			}

			// A query that matches nothing serializes as "[]", so callers can tell no data from a
			// failure, which returns "".
			return data;

		}

		/// <summary>
		/// Rows for this user, shift, date and plaza are read in start order, and each row without
		/// an end time gets one. A row that is followed by another ends one second before that row
		/// starts. The last row ends at the shift's end time on shiftDate, or at the extended end
		/// time from an extended-shift header. The caller owns the session, so this method neither
		/// commits nor closes it.
		/// </summary>
		public string SiftCloseUser(int projectID, int plazaID, int userInfoID, int shiftID, DateTime shiftDate, ISession session = null)
		{
			var returnResult = "";

			var StartDate = string.Empty;
			var EndDate = string.Empty;

			StringBuilder Strlog = new StringBuilder();
			Strlog.AppendLine().AppendFormat("{0} ", DateTime.Now.ToString("HH:mm:ss.fff"));

			// Only the first extended header is used, and only for the last open row.
			var findExtendedShiftedStartEndDateTimeOFDcate = session.Query<ShiftTokenHeader>().Where(a => a.ShiftID == shiftID && a.UserInfoID == userInfoID && a.IsShiftTokenExtend == 1 && a.Date == shiftDate).ToList();
			var shift = session.Query<OperationShift>().Where(a => a.ID == shiftID).SingleOrDefault();

			var sql = "SELECT ShiftStartDateTime as SStartDate, leo.ShiftEndDateTime, TCUserInfoID, ShiftID FROM laneoperationshift leo WHERE TCUserInfoID = " + userInfoID.ToString() + " AND ShiftID = " + shiftID.ToString() + " AND OperationMonth = '" + shiftDate.ToString(dateformat) + "' AND PlazaID = " + plazaID.ToString() + " ORDER BY ShiftStartDateTime ASC";
			var query = session.CreateSQLQuery(sql).SetResultTransformer(Transformers.AliasToBean<ShowShiftCloseUser>());
			IList<ShowShiftCloseUser> findArcList = query.List<ShowShiftCloseUser>();

			for (var i = 0; i < findArcList.Count; i++)
			{
				// Rows that already have an end are left unchanged, but they still supply the
				// start time for an open row just before them.
				if (findArcList[i].ShiftEndDateTime != null && findArcList[i].ShiftEndDateTime.ToString() != "")
				{
					continue;
				}

				if (i < findArcList.Count - 1)
				{
					// Example: open rows starting at 08:00:00 and 10:30:00. The first row gets an
					// end of 10:29:59, and the second falls through to the shift end time.
					EndDate = Convert.ToDateTime(findArcList[i + 1].SStartDate).AddSeconds(-1).ToString("yyyy-MM-dd HH:mm:ss");
				}
				else
				{
					if (findExtendedShiftedStartEndDateTimeOFDcate.Count == 0)
					{
						// The date format contains no space, so the Split leaves the whole date.
						// The shift's end time text is then appended after a space.
						EndDate = shiftDate.ToString(dateformat).Split(" ")[0] + " " + shift.ShiftEndTime.ToString();
					}
					else
					{
						EndDate = shiftDate.ToString(dateformat).Split(" ")[0] + " " + findExtendedShiftedStartEndDateTimeOFDcate[0].ExtendedShiftEndTime.ToString();
					}
				}

				string StartDate2 = Convert.ToDateTime(findArcList[i].SStartDate).ToString("yyyy-MM-dd HH:mm:ss");
				// The row to update is matched on its exact start time, so the start is
				// re-formatted to the same second-precision text. Any rows that share that start
				// time are all updated.
				var query1 = session.CreateSQLQuery("UPDATE LaneOperationShift SET ShiftEndDateTime = '" + EndDate + "' WHERE ProjectID = " + projectID.ToString() + "  AND PlazaID = " + plazaID.ToString() + "  AND ShiftID = " + shiftID.ToString() + " AND OperationMonth = '" + shiftDate.ToString(dateformat) + "' AND TCUserInfoID = " + userInfoID.ToString() + " AND ShiftStartDateTime = '" + StartDate2 + "'");
				var result1 = query1.ExecuteUpdate();

				Strlog.AppendLine().AppendFormat("{0} Sift Close updated successfully for End Date {1} of {2} exclusive of plaza {3}.", DateTime.Now.ToString("HH:mm:ss.fff"), EndDate, shiftDate, plazaID);
			}

			// The update message is returned however many rows changed, including none.
			returnResult = CommonMessage.UpdateMessage;


			CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Nportal, "Shift Close", this.HttpContext.Session.GetString("UserInfo"), "Shift close success for user : " + userInfoID.ToString() + Strlog.ToString(), 1);

			return returnResult;

		}

		/// <summary>
		/// The plaza filter depends on project type. A single-plaza project always uses the login's
		/// plaza and ignores the argument. A multi-plaza project uses the argument unless it is 0.
		/// Any other type leaves the filter at 0.
		/// </summary>
		[HttpPost]
		public string GetTokenDetailForReport(string userid, int shiftid, string currentdate, int plazaID, string shiftToken = "0")
		{

			var data = "";
			string sql = string.Empty;
			var filterPlazaID = 0;
			using (ISession Tolamssession = NHibernateHelper.OpenSession())
			{
				try
				{
					LoginInfo LoginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

					if (LoginInfo.ProjectTypeID == (int)ProjectType.SinglePlaza)
					{
						filterPlazaID = LoginInfo.PlazaID;
					}
					else if (LoginInfo.ProjectTypeID == (int)ProjectType.MultiPlaza)
					{
						filterPlazaID = plazaID == 0 ? LoginInfo.PlazaID : plazaID;

					}

					// The default "0" means the token number stored in LoginInfo is used. Any
					// other value is parsed as a long, so only its numeric value goes into the SQL
					// text. Text that is not numeric throws, and the method returns "".
					if (shiftToken == "0")
					{
						// The constant columns give fixed values to the showTokenDetail properties
						// that this table does not hold.
						sql = "SELECT 0 AS sn, FormSerialNo AS TokenSerialNumber, ShiftTokenNo AS TolamsShiftTokenNo, VehicleClassID, PassengerCount, VehicleImageNo AS TransitImageID1, GovStaffNo, '' AS IsShiftTokenExtended, '' AS ShiftStartDateTime, '' AS ShiftEndDateTime FROM ShiftTokenreturnheader WHERE ShiftTokenNo = " + LoginInfo.TamsShiftTokenNo.ToString() + " AND TCUserID = :userid AND OperationMonth = :currentdate AND ShiftID = " + shiftid.ToString() + " AND PlazaID = " + filterPlazaID.ToString() + " AND ProjectID = " + LoginInfo.ProjectID.ToString();
					}
					else
					{
						sql = "SELECT 0 AS sn, FormSerialNo AS TokenSerialNumber, ShiftTokenNo AS TolamsShiftTokenNo, VehicleClassID, PassengerCount, VehicleImageNo AS TransitImageID1, GovStaffNo, '' AS IsShiftTokenExtended, '' AS ShiftStartDateTime, '' AS ShiftEndDateTime FROM ShiftTokenreturnheader WHERE ShiftTokenNo = " + Convert.ToInt64(shiftToken).ToString() + " AND TCUserID = :userid AND OperationMonth = :currentdate AND ShiftID = " + shiftid.ToString() + " AND PlazaID = " + filterPlazaID.ToString() + " AND ProjectID = " + LoginInfo.ProjectID.ToString();
					}

					var query = Tolamssession.CreateSQLQuery(sql).SetParameter("userid", userid ?? string.Empty).SetParameter("currentdate", currentdate ?? string.Empty).SetResultTransformer(Transformers.AliasToBean<showTokenDetail>());
					IList<showTokenDetail> findProjectStatusList = query.List<showTokenDetail>();
					List<showTokenDetail> findstList1 = findProjectStatusList.ToList();
					data = JsonConvert.SerializeObject(findstList1);
					// A DateTime at midnight serializes with a "T00:00:00" suffix, and removing it
					// leaves just the date. The same text inside any other field would be removed
					// as well.
					data = data.Replace("T00:00:00", "");
				}
				catch (Exception)
				{

				}
				finally
				{
					Tolamssession.Close();
				}
			}

			return data;

		}

		[HttpPost]
		public string GetTokenNo()
		{
			// Returns "0" if reading LoginInfo or its token number throws.
			long data;
			try
			{
				LoginInfo LoginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
				data = LoginInfo.TamsShiftTokenNo;
			}
			catch (Exception)
			{
				data = 0;
			}

			return data.ToString();
		}
	}

	/// <summary>
	/// Holds one row of month-close data, with plain settable virtual properties like the other
	/// result shapes used in this file.
	/// </summary>
	public class ShowMonthCloseUser
	{
		public virtual int ProjectID { get; set; }
		public virtual int PlazaID { get; set; }
		public virtual DateTime? SDate { get; set; }
		public virtual string OperationDate { get; set; }
		public virtual decimal CashupAmount { get; set; }
		public virtual string Status { get; set; }
	}
}
