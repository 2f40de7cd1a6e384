/*
 * Serves the POS card stock page and one endpoint that returns the card list grid data as JSON.
 * Index renders the page through HelperController.OpenPage, and GetCardList runs the raw SQL held
 * in SQLDB.GetCardList and serializes the rows.
 */
using RalleLor.TMS.CommonLibrary;


using RalleLor.TMS.Web.Controllers;
using NHibernate;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Http;
using RalleLor.TMS.CommonLibrary.POS;
using System;
using System.Collections.Generic;
using System.IO;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using NHibernate.Linq;
using static RalleLor.TMS.CommonLibrary.CommonLibrary;
using Newtonsoft.Json;
using NHibernate.Criterion;
using System.Linq;

using NHibernate.Transform;

namespace RalleLor.TMS.Web.Areas.POS.Controllers
{
    public class CardStockController : Controller
    {

        public IActionResult Index()
        {

            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult view = new HelperController().OpenPage(View(), loginInfo, this.Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            return view;
        }

        [HttpPost]
        public string GetCardList()
        {
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

            string cardListJson = "";
            try
            {
                using (var session = NHibernateHelper.OpenSession())
                {
                    string sqlQuery = SQLDB.GetCardList;

                    // AliasToBean maps each result column onto the GetCardList property with the
                    // same name, so the column aliases in that SQL must match those property
                    // names.
                    IQuery query = session
                            .CreateSQLQuery(sqlQuery)
                            .SetResultTransformer(Transformers.AliasToBean<GetCardList>());

                    IList<GetCardList> items = query.List<GetCardList>();
                    List<GetCardList> listItems = items.ToList();
                    cardListJson = JsonConvert.SerializeObject(listItems);
                }
                WriteLog(LogType.DataFecthData, "Card List Grid Data fetch successfully.", HttpContext.Session.GetString("UserInfo"), "", 1);
            }
            catch (Exception ex)
            {
                // The message, inner exception and stack trace all go to the log; the caller gets
                // an empty string instead of a JSON array.
                WriteLog(LogType.DataFailedDataFetch, "Failed to fetch Card List Grid Data", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException + ex.StackTrace, 1);
            }
            return cardListJson;
        }

    }
}
