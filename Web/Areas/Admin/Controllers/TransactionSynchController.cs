/*
 * Serves the transaction synchronisation page and returns, as a JSON array, the transactions whose
 * TDateTime falls in a requested date range. The configured dbType picks the base SQL text. A
 * shared date filter is appended to it, and the rows are mapped onto TransactionSynch objects.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using NHibernate;
using NHibernate.Transform;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using static RalleLor.TMS.CommonLibrary.Helper.Config;
using RalleLor.TMS.Web.Controllers;
using App_Code;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RalleLor.TMS.Web.Areas.Admin.Controllers
{
    using CommonLibrary = RalleLor.TMS.CommonLibrary.CommonLibrary;
    using ISession = NHibernate.ISession;
    public class TransactionSynchController : Controller
    {
        /// <summary>
        /// Renders the view through HelperController.OpenPage, then writes the session LoginInfo
        /// back unchanged.
        /// </summary>
        public IActionResult Index()
        {
            LoginInfo logininfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult result = new HelperController().OpenPage(View(), logininfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", logininfo);
            return result;
        }

        /// <summary>
        /// Only StartDate and EndDate of objData are read. Any exception is logged in full, and the
        /// method returns "fail"; a range with no rows returns "[]".
        /// </summary>
        [HttpPost]
        public string TransactionSynch(TransactionSynch objData)
        {
            string result = "fail";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo logininfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    string dbType = (RalleLor.TMS.CommonLibrary.Helper.Config.Configuration.GetSection("AppSetting").GetSection("dbType").Value); // 1:Mysql|| 2:MSSql || 3:Oracle
                    // Only the exact text "1" takes this branch. Any other value, including a
                    // missing setting, uses Data_Trans.s.
                    if (dbType == "1")
                    {
                        string sql = Get_Tran_Query.s;
                        // TDateTime and both parameters are cast to date, so the range is
                        // inclusive by whole day: equal start and end dates return every row of
                        // that day. The appended text starts with Where, so the base query must
                        // not already have a WHERE clause.
                        sql += " Where cast(TDateTime as date) BETWEEN cast(:startDate as date) AND cast(:endDate as date) ";
                        // AliasToBeanResultTransformer needs every selected column alias to match
                        // a TransactionSynch property.
                        IQuery query = session.CreateSQLQuery(sql)
                            .SetParameter("startDate", objData.StartDate)
                            .SetParameter("endDate", objData.EndDate)
                            .SetResultTransformer(new AliasToBeanResultTransformer(typeof(TransactionSynch)));
                        IList<TransactionSynch> list = query.List<TransactionSynch>();
                        List<TransactionSynch> lst = list.ToList();
                        result = JsonConvert.SerializeObject(lst);
                    }
                    else// 2:MSSql
                    {
                        string sql = Data_Trans.s;
                        // Same whole-day inclusive filter as the branch above, appended to the
                        // other base query.
                        sql += " Where cast(TDateTime as date) BETWEEN cast(:startDate as date) AND cast(:endDate as date) ";
                        IQuery query = session.CreateSQLQuery(sql)
                            .SetParameter("startDate", objData.StartDate)
                            .SetParameter("endDate", objData.EndDate)
                            .SetResultTransformer(new AliasToBeanResultTransformer(typeof(TransactionSynch)));
                        IList<TransactionSynch> list = query.List<TransactionSynch>();
                        List<TransactionSynch> lst = list.ToList();
                        result = JsonConvert.SerializeObject(lst);
                    }
                }
                catch (Exception ex)
                {
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Read, "Transaction Synch", HttpContext.Session.GetString("UserInfo"), ex.ToString());
                }
                finally
                {
                    session.Close();
                }
            }
            return result;
        }
    }
}
