/*
 * Serves a screen for verifying shift tokens and the data behind it, with each action reading the
 * LoginInfo object kept in session under the key "LoginInfo". Index shows the view, or redirects
 * to /SystemMode when the IsSystemNormal parameter is "0". GetList picks a plaza from the caller's
 * project type, runs one UNION query over lane operation shifts and TAMSShiftTokenDisbursement
 * rows inside the TransactionDays window, and returns them as JSON. UpdateTokenVerify splits an
 * underscore-separated id and checks that the caller's role is a vault role. It then copies the
 * token number from a TAMSShiftTokenH header onto lane shift rows and token return rows and marks
 * the header used, all inside one transaction.
 */
#region Using
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using NHibernate.Transform;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.TAMS.Models;
using RalleLor.TMS.Web.Controllers;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
#endregion Using
namespace RalleLor.TMS.Web.Areas.TAMS.Controllers
{
    using CommonLibrary = RalleLor.TMS.CommonLibrary.CommonLibrary;

    public class TokenVerifyController:Controller
    {
        /// <summary>
        /// This function display view for token verify 
        /// </summary>        
        public IActionResult Index()
        {
            // With no session object, the fallback to an empty list below makes SingleOrDefault
            // return null instead of throwing; two parameters with the same ID would still make it
            // throw.
            LoginInfo objLoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            GeneralParam objGeneralParam = (from generalparam in objLoginInfo?.GeneralParamList ?? new List<GeneralParam>()
                                            where generalparam.ID == (int)GeneralParamterType.IsSystemNormal
                                            select generalparam).SingleOrDefault();
            // The null-conditional lets a missing parameter fall through to opening the page
            // normally.
            if (objGeneralParam?.DefaultValue == "0")
            {
                HttpContext.Session.SetObjectAsJson("LoginInfo", objLoginInfo);
                 return Redirect("/SystemMode");
            }
            // The result is built before the session is written back, so any change OpenPage makes
            // to objLoginInfo is saved too.
            IActionResult result = new HelperController().OpenPage(this.View(), objLoginInfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", objLoginInfo);
            return result;
        }

        /// <summary>
        /// Returns the JSON text, or an empty string when any step throws, since the catch only
        /// logs.
        /// </summary>
        [HttpPost]
        public string GetList( int plazaID= 0)
        {
            string JsonResponse = string.Empty;
            using var objISession = NHibernateHelper.OpenSession();
            try
            {   
                string sqlStr = string.Empty;
                LoginInfo objLoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                
                // Unlike Index, there is no null guard here; a missing session or parameter throws
                // and is handled by the catch below.
                GeneralParam objGeneralParam = (from generalparam in objLoginInfo.GeneralParamList
                                                where generalparam.ID == (int)GeneralParamterType.TransactionDays
                                                select generalparam).SingleOrDefault();

                // With DefaultValue "7", the cutoff is seven days before now, and only its date
                // part is used in the query; a non-numeric value makes int.Parse throw.
                DateTime currentDate = DateTime.Now.AddDays(-int.Parse(objGeneralParam.DefaultValue));
                // Plaza-type users always see their own plaza whatever was posted; Project-type
                // users get the posted plaza, or their own when 0 is posted; other types keep the
                // posted value.
                if(objLoginInfo.ProjectTypeID==(Convert.ToInt32(ProjectType.Plaza)))
                {
                    plazaID = objLoginInfo.PlazaID;
                }
                else if (objLoginInfo.ProjectTypeID == (Convert.ToInt32(ProjectType.Project)))
                {
                    plazaID = (plazaID==0)? objLoginInfo.PlazaID: plazaID;
                }
                // Both SELECTs expose the same column list in the same order, as UNION ALL needs;
                // the FDD branch fills the shift ID and number with NULL and reuses its Date as
                // the verified time. The aliases must match property names of
                // ShowLaneOperationShiftTokenVerify for AliasToBean, and the ORDER BY sorts the
                // combined result.
                sqlStr = @"
                    SELECT
	                    'OnlineFloatAllocation' as 'TokenType',
	                    tuinfo.FirstName,  
                        tuinfo.LastName, 
	                    tuinfo.TCCode,  
	                    os.Operationshiftid,
	                    os.Operationshiftnumber, 
	                    os.ProjectID, 
	                    os.PlazaID, 
	                    os.LaneID, 
	                    os.TCUserID, 
	                    os.operationdate as 'Date', 
	                    os.EntryDate, 
	                    os.ShiftID, 
	                    os.ShiftTokenNo, 
	                    os.OfflineShiftTokenNo, 
	                    os.TokenVerifiedBy AS 'ShiftTokenVerifiedBy', 
	                    os.VerifiedDateTime AS 'TokenVerifedDateTime' 
                    FROM
	                    laneoperationshift os
	                    INNER JOIN tcuserinfo tuinfo ON tuinfo.TCUserInfoID = os.TCUserID 
                    WHERE
	                     os.operationdate >= '" + currentDate.ToString("yyyy-MM-dd") +
                        "' AND os.TCUserInfoID > 2 " +
                        " AND os.PlazaID = " + plazaID.ToString()+
                 @" UNION ALL
                    SELECT
	                    'FDD' as 'TokenType',
	                    tuinfo.FirstName,  
                        tuinfo.LastName, 
	                    tuinfo.TCCode,  
	                    NULL AS 'Operationshiftid',
	                    NULL AS 'Operationshiftnumber',
	                    ft.ProjectID, 
	                    ft.PlazaID, 
	                    ft.LaneID, 
	                    ft.TCUserID, 
	                    ft.Date, 
	                    ft.EntryDate, 
	                    ft.ShiftID, 
	                    ft.ShiftTokenNo, 
	                    ft.OfflineShiftNo AS 'OfflineShiftTokenNo',
	                    ft.UserId AS 'ShiftTokenVerifiedBy' ,
	                    ft.Date AS 'TokenVerifedDateTime'
                    FROM
	                    TAMSShiftTokenDisbursement ft
	                    INNER JOIN tcuserinfo tuinfo ON tuinfo.TCUserInfoID = ft.TCUserID 
                    WHERE
	                     ft.Date >= '" + currentDate.ToString("yyyy-MM-dd") +
                        "' AND ft.TCUserInfoID > 2 " +
                        " AND ft.PlazaID = " + plazaID.ToString()+
                        " ORDER BY Date DESC, TCUserID ";

                // AliasToBean sets each result column on the property whose name equals the column
                // alias.
                var query = objISession.CreateSQLQuery(sqlStr).SetResultTransformer(Transformers.AliasToBean<ShowLaneOperationShiftTokenVerify>());
                var result = query.List<ShowLaneOperationShiftTokenVerify>();
                List<ShowLaneOperationShiftTokenVerify> lstOperationShift = result.ToList<ShowLaneOperationShiftTokenVerify>();
                foreach(var item in lstOperationShift)
                {
                    // Date.Value throws for a row with a null date, which sends the whole call to
                    // the catch; quoting the slashes keeps them literal, so the fifth of March
                    // gives 05/03 followed by the year under any culture.
                    item.SDate = item.Date.Value.ToString("dd'/'MM'/'yyyy");
                }
                if (lstOperationShift.Count > 0)
                {
                    JsonResponse = JsonConvert.SerializeObject(lstOperationShift);
                    // Any date serialized with a midnight time keeps only its date part in the
                    // output.
                    JsonResponse=JsonResponse.Replace("T00:00:00", "");
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Application, "Token verify", HttpContext.Session.GetString("UserInfo"), "Display records for token verify on plaza: " + plazaID, 1);
                }
                else
                {
                    // One placeholder row keeps the response a one-element array when the query
                    // finds nothing.
                    List<ShowLaneOperationShiftTokenVerify> lstOpearion = new List<ShowLaneOperationShiftTokenVerify>() {
                        new ShowLaneOperationShiftTokenVerify() {  ProjectID=0, PlazaID=0 }
                    };
                    JsonResponse = JsonConvert.SerializeObject(lstOpearion);
                    // Turns the placeholder's zero values into null; a zero serialized as 0.0
                    // becomes null.null, which the next line collapses to a single null.
                    JsonResponse = JsonResponse.Replace("0", "null");
                    JsonResponse = JsonResponse.Replace("null.null", "null");
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Application, "Token verify", HttpContext.Session.GetString("UserInfo"), "No records found on plaza: " + plazaID, 1);
                }
            }
            catch (Exception ex)
            {
                // JsonResponse is still empty here, so the caller receives an empty string.
                CommonLibrary.WriteLog(CommonLibrary.LogType.Error, "Token Verify", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace, 1);
            }
            finally
            {
                objISession.Close();
            }
            return JsonResponse;
        }
        
        /// <summary>
        /// Reads id parts by position: index 1 is the shift ID, 2 the date, 3 the user ID and 5 the
        /// plaza ID, while 0 and 4 are not read. For example, "a_2_&lt;date&gt;_17_b_4" gives shift
        /// 2, user "17" and plaza 4. Fewer than six parts throws, which rolls back and returns the
        /// failure message.
        /// </summary>
        [HttpPost]
        public string UpdateTokenVerify(string id)
        {

            string resultMsg = string.Empty;
            string q = string.Empty;
            StringBuilder oprMessage = new StringBuilder();
            using var objISession = NHibernateHelper.OpenSession();
            // Every update below runs in this one transaction, so they are committed or rolled
            // back together.
            using var transaction = objISession.BeginTransaction();

            try
            {

                oprMessage.AppendLine().AppendFormat("{0} toke verify process",DateTime.Now.ToString("HH:mm:ss.fff"));
                LoginInfo objLoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                string toToken = id.Split("_")[3].ToString();
                // The date part is parsed with the current culture, then rewritten as yyyy-MM-dd
                // with en-US digits to match OperationMonth and TSTDateTime.
                String date = Convert.ToDateTime(id.Split("_")[2]).ToString("yyyy-MM-dd", CultureInfo.CreateSpecificCulture("en-US"));
                int shiftID = Convert.ToInt32(id.Split("_")[1]);
                int plazaID = Convert.ToInt32(id.Split("_")[5]);

                string strOperationShiftNumbers = string.Empty;

                // Only an active, approved role flagged as vault passes; otherwise an alert is
                // returned before any write, and the transaction is disposed without a commit.
                q = "SELECT  description FROM muserrole WHERE UserRoleID = " + Convert.ToInt32(objLoginInfo.RoleID) + " AND Active =1 AND isApproved = 1 AND IsVault=1";
                var queryRes = objISession.CreateSQLQuery(q).List();

                if (queryRes.Count == 0)
                {
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Exception, "Token Verify", HttpContext.Session.GetString("UserInfo"), "You are not authorise to verify the float.", 1);
                    return "[{\"status\": \"alert\", \"Message\":\"You are not authorise to verify the float. \"}]";

                }

                // Finds this user's lane shifts for the shift, date and plaza that have no token
                // number yet (null or 0), newest start time first, so index 0 is the latest shift.
                q = @"SELECT
	                    os.Operationshiftid,
	                    os.Operationshiftnumber, ifnull(os.ProjectID, 0) AS 'ProjectID', ifnull(os.PlazaID, 0) AS 'PlazaID', ifnull(os.LaneID, 0) AS 'LaneID', ifnull(os.TCUserID, 0) AS 'TCUserID', os.operationdate AS 'Date', os.ShiftID, os.ShiftTokenNo, os.OfflineShiftTokenNo, os.TokenVerifiedBy AS 'ShiftTokenVerifiedBy', os.VerifiedDateTime AS 'TokenVerifedDateTime' 
                    FROM
	                    laneoperationshift os 
                    WHERE
	                os.TCUserID = :toToken 
	                AND os.ShiftID = " + shiftID.ToString() + @" 
	                AND ifnull(os.ShiftTokenNo, 0)= 0  
	                AND os.OperationMonth = '"+date+ @"' 
	                AND os.PlazaID = "+ plazaID.ToString() + @"
                    ORDER BY os.ShiftStartDateTime DESC";

                IList<ShowLaneOperationShiftTokenVerify> lstTokenShift = objISession.CreateSQLQuery(q).SetParameter("toToken", toToken).SetResultTransformer(Transformers.AliasToBean<ShowLaneOperationShiftTokenVerify>()).List<ShowLaneOperationShiftTokenVerify>();
                // When no such shift exists, nothing is written, no commit happens and an empty
                // string is returned.
                if(lstTokenShift.Count > 0)
                {
                    // Looks for the token header issued to the user for the same date, shift and
                    // plaza, skipping cancelled headers and those with cash-up declared.
                    var res = objISession.CreateSQLQuery("SELECT * FROM TAMSShiftTokenH WHERE TSTDateTime = '" + date + "' AND TokenToUserID = :toToken  AND ifnull(IsShiftTokenCancel, 0) = 0 AND ifnull(IsCashupDeclared, 0) = 0 AND ShiftID = " + shiftID.ToString() + @" AND PlazaID = " + plazaID.ToString()).SetParameter("toToken", toToken).SetResultTransformer(Transformers.AliasToBean<ShiftTokenHeader>()).List<ShiftTokenHeader>();
                    List<ShiftTokenHeader> lstHeader = res.ToList<ShiftTokenHeader>();

                    if (lstHeader.Count > 0)
                    {
                        oprMessage.AppendLine().AppendFormat("{3} find token number for user = {0} shift = {1} and date = {2} ", toToken, shiftID, date, DateTime.Now.ToString("HH:mm:ss.fff"));
                        ShiftTokenHeader tmsModelMap = new ShiftTokenHeader();
                        // The first matching header is the one used; the new instance made on the
                        // line above is replaced at once.
                        tmsModelMap = lstHeader[0];
                        DateTime tstDate = Convert.ToDateTime(lstHeader[0].TSTDateTime).Date;
                        // Stamps the header's token number, the verifier's login ID and the
                        // current time onto every lane shift row for this user, shift and date
                        // whose cash-up is not declared.
                        string strSql = @"UPDATE  LaneOperationShift SET ShiftTokenNo = '" + lstHeader[0].ShiftTokenNo.ToString() + @"', TokenVerifiedBy = '" + objLoginInfo.LoginID + "', VerifiedDateTime = '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' WHERE TCUserID = '" + lstHeader[0].TokenToUserID + "'  AND ShiftID = '" + lstHeader[0].ShiftID + "' AND OperationMonth = '" + date + "' AND ifnull(IsCashupDeclared, 0) = 0 ";

                        objISession.CreateSQLQuery(strSql).ExecuteUpdate();
                        // The offline shift number and lane come from the newest matching lane
                        // shift; a null OfflineShiftTokenNo throws and rolls everything back.
                        tmsModelMap.OfflineShiftNo = Convert.ToInt64(lstTokenShift[0].OfflineShiftTokenNo.ToString());
                        tmsModelMap.LaneID = Convert.ToInt32(lstTokenShift[0].LaneID);
                        tmsModelMap.IsShiftTokenUsed = 1;
                        tmsModelMap.Date = lstHeader[0].TSTDateTime;
                        tmsModelMap.UserId = lstHeader[0].TokenToUserID;
                        // The header is saved with IsShiftTokenUsed set to 1, and the change is
                        // written when the transaction commits.
                        objISession.Update(tmsModelMap);

                        oprMessage.AppendLine().AppendFormat("{3} update token for  user = {0} shift = {1} and date = {2} ", toToken, shiftID, date, DateTime.Now.ToString("HH:mm:ss.fff"));


                        // Gathers every operation shift number for the user, shift and date into a
                        // comma-separated list for the IN clause below.
                        var query = objISession.CreateSQLQuery("SELECT los.OperationShiftNumber FROM laneoperationshift los WHERE los.TCUserID = '" + lstHeader[0].TokenToUserID + "' AND los.ShiftID = '" + lstHeader[0].ShiftID + "' AND los.OperationMonth = '" + date + "'").SetResultTransformer(Transformers.AliasToBean<SearchLaneOperationShift>());
                        var result = query.List<SearchLaneOperationShift>();
                        if (result.Count > 0)
                        {
                            foreach (SearchLaneOperationShift row in result)
                            {
                                strOperationShiftNumbers = strOperationShiftNumbers + row.OperationShiftNumber.ToString() + ",";
                            }
                            // Drops the trailing comma, so "101,102," becomes "101,102".
                            strOperationShiftNumbers = strOperationShiftNumbers.Remove(strOperationShiftNumbers.Length - 1);
                        }

                        // Skipped when no shift numbers were found, which avoids an empty IN list.
                        if (strOperationShiftNumbers.Length > 0)
                        {
                            // Only token return rows that still have no token number receive the
                            // header's token number.
                            objISession.CreateSQLQuery("UPDATE  tamsshifttokenreturnh SET ShiftTokenNo = '" + lstHeader[0].ShiftTokenNo.ToString() + "'  WHERE OperationShiftNumber IN(" + strOperationShiftNumbers + ")  AND ifnull(ShiftTokenNo, 0) = 0 ").ExecuteUpdate();
                            oprMessage.AppendLine().AppendFormat("{0} update token in token return table ", DateTime.Now.ToString("HH:mm:ss.fff"));
                        }

                        // The success text is set before the commit; if the commit throws, the
                        // catch replaces it with the failure message.
                        resultMsg = "[{\"status\": \"success\", \"Message\":\"Float verified successfully for user : " + toToken + " \"}]";
                    }
                    else
                    {
                        oprMessage.AppendLine().AppendFormat("{0} Shift token not found in shift : {1} for user : {2} ", DateTime.Now.ToString("HH:mm:ss.fff"), shiftID, toToken);
                        CommonLibrary.WriteLog(CommonLibrary.LogType.Exception, "Token Verify", HttpContext.Session.GetString("UserInfo"), oprMessage.ToString(), 1);
                        // Returns before the commit, so the using declarations dispose the open
                        // transaction and nothing is saved.
                        return "[{\"status\": \"alert\", \"Message\":\"Shift float number not found for user : " + toToken + " \"}]";
                    }

                    transaction.Commit();
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Transaction, "Token Verify", HttpContext.Session.GetString("UserInfo"), oprMessage.ToString(), 1);
                }
            }
            catch (Exception ex)
            {
                // Undoes any updates already run in this call before the failure is logged.
                transaction.Rollback();
                CommonLibrary.WriteLog(CommonLibrary.LogType.Exception, "Token Verify", HttpContext.Session.GetString("UserInfo"), ex.ToString(), 1);
                resultMsg = CommonMessage.Failed;
            }
            finally
            {
                objISession.Close();
            }
            return resultMsg;
        }

    }
    /// <summary>
    /// Plain holder of settable properties with no behaviour; nothing in this file creates it or
    /// reads it.
    /// </summary>
    public class ShowTransectionMatch
    {
        public int ProjectID { get; set; }
        public int PlazaID { get; set; }
        public int SN { get; set; }
        public string User { get; set; }
        public string LaneName { get; set; }
        public string LaneIp { get; set; }
        public string LaneDatabase { get; set; }
        public decimal TranxAtLane { get; set; }
        public long TranxAtServer { get; set; }
        public int Laneid{ get; set; }
        public string UserID { get; set; }
        public int ShiftID { get; set; }
        public string OperationDate { get; set; }

        public int OperationTypeID { get; set; }
    }
}
