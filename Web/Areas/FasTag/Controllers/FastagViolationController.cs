/*
 * Serves the FasTag violation page and returns its grid data as JSON. Index opens the view through
 * the helper with the session's login info and writes that info back to the session.
 * SearchTransaction reads the same session login info to limit unmatched FasTag transactions
 * marked as violations to the user's plaza and project within a date range. It then maps each row
 * onto SearchViolationTrxn by column alias and serializes the list for the caller.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Reflection.Emit;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using NHibernate;
using Newtonsoft.Json;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.FasTag;
using RalleLor.TMS.Web.Controllers;
using static RalleLor.TMS.CommonLibrary.CommonLibrary;
using ISession = NHibernate.ISession;

namespace RalleLor.TMS.Web.Areas.FasTag.Controllers
{
    public class FastagViolationController : Controller
    {
        public IActionResult Index()
        {
            LoginInfo LogData = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

            // OpenPage receives the view, the login info and the request path, and decides what
            // result the page returns.
            var Result = new HelperController().OpenPage(View(), LogData, Request.Path.ToString());
            // Stores the login info again under the same "LoginInfo" key so later requests, such
            // as SearchTransaction, can read it.
            HttpContext.Session.SetObjectAsJson("LoginInfo", LogData);
            WriteLog(LogType.Info, "Fastag Violation", HttpContext.Session.GetString("UserInfo"), "", (int)LogUser.Web);

            return Result;
        }



        /// <summary>
        /// Row shape for the violation grid, whose property names match the query's column aliases
        /// because AliasToBean maps columns by alias. Txnts has no matching alias in the query, so
        /// it stays null.
        /// </summary>
        public class SearchViolationTrxn
        {
            public virtual int ProjectID { get; set; }
            public virtual int PlazaID { get; set; }
            public virtual string LaneID { get; set; }
            public virtual string TagClassID { get; set; }
            public virtual int TCSubClassID { get; set; }
            public virtual int AVCClassID { get; set; }
            public virtual int IsViolation { get; set; }
            public virtual string FastagTrxnNumber { get; set; }
            public virtual string VehicleNo { get; set; }
            public virtual string Lane { get; set; }
            public virtual string DateTime { get; set; }
            public virtual string TagID { get; set; }
            public virtual string TagClass { get; set; }
            public virtual string TCClass { get; set; }
            public virtual string AVCClass { get; set; }
            public virtual DateTime? Txnts { get; set; }
        }



        [HttpPost]
        public string SearchTransaction(TransactionFilter objData)
        {
            var FeePara = "";
            using (ISession ns = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo LogData = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                    String strQuery = "SELECT FTU.ProjectID, FTU.PlazaID,FTU.Lane as LaneID, FTU.TagClassID, FTU.TCSubClassID, FTU.AVCClassID, FTU.IsViolation,FTU.FastagTrxnNumber, FTU.VehicleNo, FTU.Lane as Lane, DATE_FORMAT(FTU.Txnts,'%Y-%m-%d %H:%i:%s') AS DateTime,FTU.TagID, TagCT.Code AS TagClass, FTU.TCClassCode AS TCClass, FTU.AVCClassCode AS AVCClass FROM t_fastagtxn_unmatched FTU LEFT JOIN c_tag_class TagCT ON FTU.TagClassID = TagCT.TagClassID";

                    // Widens the day-only filter dates so the range runs from midnight on the
                    // start day through 23:59:59 on the end day, including the whole end day.
                    string stDate = objData.StartDate + " 00:00:00";
                    string endDate = objData.EndDate + " 23:59:59";

                    // Plaza and project come from the session login info rather than the filter,
                    // so results are scoped to the logged-in user; if that info is missing, the
                    // resulting exception is caught below.
                    string filterdata = " WHERE FTU.IsViolation=1 and FTU.Txnts " +
                   "  BETWEEN :stDate" +
               " AND :endDate" +
               " and FTU.PlazaID=" + LogData.PlazaID + " and FTU.ProjectID=" + LogData.ProjectID +
               " order by Txnts desc; ";

                    // The two dates are bound as named parameters, and each row is turned into a
                    // SearchViolationTrxn by alias.
                    IQuery result = ns.CreateSQLQuery(strQuery + filterdata)
                        .SetParameter("stDate", stDate)
                        .SetParameter("endDate", endDate)
                        .SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean(typeof(SearchViolationTrxn)));

                    IList<SearchViolationTrxn> gridData = result.List<SearchViolationTrxn>();
                    List<SearchViolationTrxn> fastagGridList = gridData.ToList();

                    FeePara = JsonConvert.SerializeObject(fastagGridList);

                    WriteLog(LogType.Information, "Fastag Violation(2.4) Grid Data fetch successfully.", HttpContext.Session.GetString("UserInfo"), "", (int)LogUser.Web);
                }

                catch (Exception ex)
                {
                    WriteLog(LogType.Error, "Fastag Violation(2.4) Transaction", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException + ex.StackTrace, (int)LogUser.Web);
                    // On failure the caller gets FeePara serialized as a JSON string instead of an
                    // array of rows.
                    FeePara = JsonConvert.SerializeObject(FeePara);
                }
                finally
                {
                    // Closes the session whether or not the query failed.
                    ns.Close();

                }

            }

            return FeePara;
        }
    }
}
