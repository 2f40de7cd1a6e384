/*
 * Serves a reporting page that lists audited transactions whose audit subclass differs from the
 * AVC subclass, for one day at the login's plaza, and builds the URL of a transaction's profiler
 * image. GetTransactionLists runs the list query. It also loads general-parameter rows,
 * folder-name types and plaza paths into static fields shared by every request. GetProfilersImage
 * reads those static fields to build the image URL, so it depends on GetTransactionLists having
 * run first in the process. Both actions return JSON text rather than an action result, and both
 * log exceptions instead of rethrowing them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Mvc;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.Web.Controllers;
using NHibernate;
using RalleLor.TMS.CommonLibrary;
using NHibernate.Transform;
using Microsoft.AspNetCore.Http;
using RalleLor.TMS.CommonLibrary.Validation;
using RalleLor.TMS.Web.Models;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using System.Runtime.Serialization.Formatters.Binary;
using Newtonsoft.Json;
using RalleLor.TMS.Web.Areas.Reporting.Controllers;
using NHibernate.Linq;

namespace RalleLor.TMS.Web.Areas.Reporting.Controllers
{
    public class AuditvsAVCController : Controller
    {
        /// <summary>
        /// These fields are static, so they are shared across all requests and users; each
        /// GetTransactionLists call overwrites them, and GetProfilersImage reads whatever the last
        /// call stored.
        /// </summary>
        public static MGeneralParameters lstGenParam = new MGeneralParameters();
        public static MGeneralParameters lstGenParamPath = new MGeneralParameters();
        public static MGeneralParameters lstGenParamImageExtension = new MGeneralParameters();
        public static MGeneralParameters lstGenParamAutoBindVehNo = new MGeneralParameters();
        public static List<TollXperTTableType> lstFolderName = new List<TollXperTTableType>();
        public static List<GetPlazaPath> lstPlazaPr = new List<GetPlazaPath>();
        /// <summary>
        /// Row shape for the list query; AliasToBean fills it by matching the query's column
        /// aliases to these property names, so renaming a property means renaming its alias too.
        /// </summary>
        public class AuditvsAVC
        {
            public virtual int ProjectID { get; set; }
            public virtual int PlazaID { get; set; }
            public virtual long HTransactionNumber { get; set; }
            public virtual long LaneTransactionNumber { get; set; }
            public virtual long AVCTransactionNumber { get; set; }
            public virtual string AuditClass { get; set; }
            public virtual string AVCclass { get; set; }
            
            public virtual int LaneID { get; set; }
            public virtual DateTime? TDateTime { get; set; }

            public virtual int ShiftID { get; set; }

            public virtual string DateTime { get; set; }

            public virtual int AuditClasses { get; set; }

            public virtual string StartDate { get; set; }
            /// <summary>
            /// Filled after the query rather than by it, as a text copy of AVCTransactionNumber.
            /// </summary>
            public virtual string AVCTrxnNo { get; internal set; }
        }
        public IActionResult Index()
        {
            // loginfo can be null here, which is why the reads below use null-conditional access.
            LoginInfo loginfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult result = new HelperController().OpenPage(View(), loginfo, Request.Path.ToString());

            HttpContext.Session.SetObjectAsJson("LoginInfo", loginfo);

            ViewData["PlazaiD"] = loginfo?.PlazaID;
            ViewData["ProjectName"] = loginfo?.ProjectName;
            ViewData["LoginUserId"] = loginfo?.LoginID;
            return result;
        }
        [HttpPost]
        public string GetTransactionLists(AuditvsAVC jsonData)
        {
            // Stays "fail" if anything in the try block throws, including a null login, because
            // loginfo.PlazaID below is read without a null check.
            string Result = "fail";
            {
                using NHibernate.ISession session = NHibernateHelper.OpenSession();
                try
                {
                    LoginInfo loginfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                    // FirstOrDefault leaves a field null when its parameter row is absent;
                    // GetProfilersImage reads DefaultValue from these fields, and that read then
                    // lands in its catch.
                    lstGenParam = session.Query<MGeneralParameters>().Where(x => x.ID == 40).FirstOrDefault();
                    lstGenParamPath = session.Query<MGeneralParameters>().Where(x => x.ID == 62).FirstOrDefault();
                    lstFolderName = session.Query<TollXperTTableType>().Where(x => x.TypeID == 39).ToList();
                    lstGenParamImageExtension = session.Query<MGeneralParameters>().Where(x => x.ID == 81).FirstOrDefault();
                    lstGenParamAutoBindVehNo = session.Query<MGeneralParameters>().Where(x => x.ID == 99).FirstOrDefault();

                    // SQLQueries.GetPlazaPath is a format string whose {0} takes the login's plaza
                    // ID; the rows are cached in lstPlazaPr.
                    string quer = string.Format(SQLQueries.GetPlazaPath, loginfo.PlazaID);
                    var result = session.CreateSQLQuery(quer).SetResultTransformer(Transformers.AliasToBean<GetPlazaPath>());
                    IList<GetPlazaPath> plazaPaths = result.List<GetPlazaPath>();
                    lstPlazaPr = plazaPaths.ToList();

                    string whereclause = "";
                    string actualQuery = SQLQueries.AVCToAuditvsAVC;
                    // Only StartDate sets the window: appending 00:00:00 and 23:59:59 makes the
                    // BETWEEN range cover that whole day, so a StartDate of D runs from D 00:00:00
                    // to D 23:59:59.
                    string stratdate = jsonData.StartDate + " 00:00:00";
                    string enddate = jsonData.StartDate + " 23:59:59";
                    whereclause = " WHERE TDateTime  BETWEEN :startDate AND :endDate AND LT.PlazaID=" + loginfo.PlazaID.ToString() + " AND LT.AuditSubClassID!=LT.AVCSubClassID AND LT.IsAudited=1 and AuditDateTime is not null";
                    // An AuditClasses value of 0 means no class filter; any other value narrows
                    // the list to that one audit subclass, e.g. 4 appends " And AuditSubClassID
                    // in(4)".
                    if (jsonData.AuditClasses != 0)
                    {
                        whereclause = whereclause + " And AuditSubClassID in(" + jsonData.AuditClasses.ToString() + ")";
                    }

                    var auditQuery = session.CreateSQLQuery(actualQuery + whereclause)
                        .SetParameter("startDate", stratdate)
                        .SetParameter("endDate", enddate)
                        .SetResultTransformer(Transformers.AliasToBean<AuditvsAVC>());
                    IList<AuditvsAVC> auditRows = auditQuery.List<AuditvsAVC>();
                    List<AuditvsAVC> list = auditRows.ToList();
                    // JavaScript parses JSON numbers as doubles, which are exact only up to 2^53,
                    // so the text copy carries every digit of the transaction number to the
                    // client.
                    foreach (var rec in list)
                    {
                        rec.AVCTrxnNo = Convert.ToString(rec.AVCTransactionNumber);

                    }

                    Result = Newtonsoft.Json.JsonConvert.SerializeObject(list);
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Info, "Manual Fastag Reprocess Grid Data fetch successfully.", HttpContext.Session.GetString("UserInfo"), "");
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Manual Fastag Reprocess", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException + ex.StackTrace);
                }
                finally
                {
                    session.Close();
                }

                return Result;
            }
        }

        /// <summary>
        /// Returns a JSON string holding the image URL for one AVC transaction number; an
        /// AVCTXNumber of "0", or any exception, yields the JSON empty string "".
        /// </summary>
        [HttpPost]
        public string GetProfilersImage(string AVCTXNumber, string LaneName, string shiftName, string imgDate, int PlazaId)
        {
            string ServerIPAdd = "";
            string PlazaShortName = "";
            string ProjectShortName = "";
            var JsonDataSecond = "";


            using NHibernate.ISession session = NHibernateHelper.OpenSession();
            try
            {
                if (AVCTXNumber != "0")
                {
                    GetPlazaPath plazaPr = HelperController.PlazaPath(PlazaId);
                    ServerIPAdd = plazaPr.ServerIPAddress;
                    PlazaShortName = plazaPr.PlazaShortName;
                    ProjectShortName = plazaPr.ProjectShortName;
                    string queryResultImg = AVCTXNumber;
                    string sImagePath = string.Empty;
                    // Requires lstFolderName, filled by GetTransactionLists, to hold at least four
                    // entries; the fourth entry's ShortDesc names the image folder.
                    string FolderName = lstFolderName[3].ShortDesc;
                    // When this switch is not "1", sImagePath stays empty and the result is only
                    // the transaction number plus the extension.
                    if (CommonLibrary.Helper.Config.IsImageFromFtp == "1")
                    {
                        if (lstGenParamPath.DefaultValue == "1")
                        {
                            // Layout when parameter 62 is "1": the host from parameter 40, then
                            // project, plaza, folder, year, month, the date string, "Lane" plus
                            // the lane padded to two digits (e.g. "3" becomes Lane03), and
                            // Shift(name).
                            sImagePath = string.Format("http://{0}/{1}/{2}/{3}/{4}/{5}/{6}/{7}/{8}/", lstGenParam.DefaultValue, ProjectShortName.Trim(), PlazaShortName.Trim(), FolderName, Convert.ToDateTime(imgDate).ToString("yyyy"), Convert.ToDateTime(imgDate).ToString("MM"), imgDate.Trim(), "Lane" + LaneName.Trim().PadLeft(2, '0'), "Shift(" + shiftName + ")");
                        }
                        else
                        {
                            // Reverses the three dash-separated parts of imgDate and drops the
                            // dashes, so a-b-c becomes cba; a day-month-year input therefore
                            // becomes year, month, day run together.
                            var sv = imgDate.Split("-")[2] + imgDate.Split("-")[1] + imgDate.Split("-")[0];

                            sImagePath = string.Format("http://{5}/{1}/{2}/Profiler/{3}/{4}/", ServerIPAdd.Trim(), ProjectShortName.Trim(), PlazaShortName.Trim(), sv.Trim(), LaneName.Trim(), lstGenParam.DefaultValue);
                        }
                    }
                    // The file name is the transaction number followed by the third
                    // comma-separated entry of parameter 81's DefaultValue; a value with fewer
                    // than three entries throws into the catch.
                    JsonDataSecond = Newtonsoft.Json.JsonConvert.SerializeObject(sImagePath + queryResultImg + lstGenParamImageExtension.DefaultValue.Split(",")[2]);


                }
                else
                {
                    JsonDataSecond = Newtonsoft.Json.JsonConvert.SerializeObject(JsonDataSecond);
                }
            }
            catch (Exception ex)
            {
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Info, "Failed to get image of Transactions No " + AVCTXNumber, HttpContext.Session.GetString("UserInfo"), (ex.Message + ex.StackTrace));
                JsonDataSecond = Newtonsoft.Json.JsonConvert.SerializeObject(JsonDataSecond);
            }
            finally
            {
                session.Close();
            }
            return JsonDataSecond;
        }
       
    }
}
