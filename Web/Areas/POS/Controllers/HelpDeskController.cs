/*
 * Looks up a toll account within the logged-in user's plaza and gathers its details into one
 * HelpDeskInfo object, returned as JSON. GetHelpDesk runs three raw SQL queries in order. The
 * first finds accounts by card or plate. The second reads pass records for the first account's
 * AccountNo. The third reads lane transactions for that account's CardID. Each query is limited to
 * loginInfo.PlazaID.
 */
using System;
using System.Collections.Generic;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Http;
using NHibernate;
using NHibernate.Linq;
using NHibernate.Transform;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.POS;
using RalleLor.TMS.Web.Controllers;
using static RalleLor.TMS.CommonLibrary.CommonLibrary;
using Newtonsoft.Json;
using System.Linq;

namespace RalleLor.TMS.Web.Areas.POS.Controllers
{
    public class HelpDeskController : Controller
    {
        public IActionResult Index()
        {
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult view = new HelperController().OpenPage(View(), loginInfo, this.Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            return view;
        }

        /// <summary>
        /// ddlId selects the search field: 1 filters by card ID and 2 by vehicle plate number. Any
        /// other value adds no filter, so the base account query for the plaza runs unfiltered.
        /// Failures are logged and return an empty string.
        /// </summary>
        [HttpPost]
        public string GetHelpDesk(int ddlId, string ddlVal)
        {
            using (var session = NHibernateHelper.OpenSession())
            {
                string json = string.Empty;

                LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                HelpDeskInfo helpDeskObj = new HelpDeskInfo();
                try
                {
                    string accountsql = SQLDB.HDAccounts + loginInfo.PlazaID.ToString() + " ";

                    string whereCondition = "";

                    //1: Card
                    if (ddlId == 1)
                    {
                        whereCondition = " And PUA.CardID = :ddlVal";
                    }

                    //2: Vehicle
                    if (ddlId == 2)
                    {
                        whereCondition = " And PAVL.VehiclePlateNumber = :ddlVal";
                    }



                    ISQLQuery accountQuery = session.CreateSQLQuery(accountsql + whereCondition);
                    // The parameter is bound only when a placeholder was appended; a null ddlVal
                    // is sent as an empty string.
                    if (whereCondition != "")
                    {
                        accountQuery.SetParameter("ddlVal", ddlVal ?? "");
                    }
                    IQuery addArrToSQl = accountQuery.SetResultTransformer(Transformers.AliasToBean<HelpDesk>());

                    IList<HelpDesk> helpDesk = addArrToSQl.List<HelpDesk>();
                    helpDeskObj.AccountDetail = helpDesk.ToList();

                    // With no matching account, AccountNo falls back to 0 in the pass query. Rows
                    // are ordered newest first by AddedDate.
                    string passsql = SQLDB.HDPassDtl + (helpDeskObj.AccountDetail.Count == 0 ? 0 : helpDeskObj.AccountDetail[0].AccountNo).ToString() + " and  POST.PlazaID=" + loginInfo.PlazaID.ToString() + " order by POST.AddedDate desc; ";
                    IQuery addArrToSQl2 = session.CreateSQLQuery(passsql).SetResultTransformer(Transformers.AliasToBean<PassDtl>());
                    IList<PassDtl> helpDesk2 = addArrToSQl2.List<PassDtl>();
                    helpDeskObj.PassDetail = helpDesk2.ToList();
                    // TrxnDetail is filled only when an account was found; otherwise it keeps the
                    // value HelpDeskInfo gives it.
                    if (helpDeskObj.AccountDetail.Count != 0)
                    {
                        // TrimEnd removes trailing single quotes from the stored SQL so the
                        // :cardId placeholder can be appended and bound as a string parameter.
                        string trxnsql = SQLDB.HDTrxnDtl.TrimEnd('\'') + ":cardId and LT.PlazaID=" + loginInfo.PlazaID.ToString() + " order by TDateTime desc; ";
                        ISQLQuery trxnQuery = session.CreateSQLQuery(trxnsql);
                        trxnQuery.SetParameter("cardId", Convert.ToString(helpDeskObj.AccountDetail[0].CardID) ?? "");
                        IQuery addArrToSQl3 = trxnQuery.SetResultTransformer(Transformers.AliasToBean<LaneTrxnDtl>());
                        IList<LaneTrxnDtl> helpDesk3 = addArrToSQl3.List<LaneTrxnDtl>();
                        helpDeskObj.TrxnDetail = helpDesk3.ToList();
                    }


                    json = JsonConvert.SerializeObject(helpDeskObj);
                    // Removes the midnight time suffix from serialized date-times so date-only
                    // values show as plain dates; the replace acts on that text anywhere in the
                    // JSON, string fields included.
                    json = json.Replace("T00:00:00", "");
                }
                catch (Exception ex)
                {
                    WriteLog(LogType.DataFailedDataFetch, "Get Help Desk Details GetHelpDesk()", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                return json;
            }
        }
    }
}
