/*
 * Returns, as a JSON array, the manual request/response records whose REQUESTTIME falls inside a
 * whole-day date range, optionally narrowed to one tag ID and one registration number.
 * ManualRequestResponse appends a WHERE clause to a base query taken from QueryFile, binds every
 * input as a named parameter, maps each row onto ShowRequestResponse by column alias, and
 * serializes the resulting list.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using NHibernate;
using NHibernate.Transform;
using Newtonsoft.Json;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.Validation;
using RalleLor.TMS.Web.Controllers;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Text;
using ISession = NHibernate.ISession;

namespace RalleLor.TMS.Web.Areas.FasTag.Controllers
{
    public class ManualRequestAndResponseController : Controller
    {
        /// <summary>
        /// Carries the serialized rows from the try block to the return; it is assigned only after
        /// the query and mapping succeed.
        /// </summary>
        private string JsonString;
        public IActionResult Index()
        {
            return View();
        }
        [HttpPost]
        public string ManualRequestResponse(TransactionRequestResp objData)
        {
            string result = "";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo objlogInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    string wherecondition = "";
                    string Query_GetTransaction = QueryFile.strGetManualRequestAndResponse;
                    // Dates arrive as date-only text, so appending the first and last second makes
                    // the range cover both whole days, e.g. StartDate D and EndDate D give D
                    // 00:00:00 to D 23:59:59.
                    string startdate = objData.StartDate + " 00:00:00";
                    string enddate = objData.EndDate + " 23:59:59";
                    wherecondition = " WHERE REQUESTTIME  BETWEEN :startdate AND :enddate ";
                    bool hasTagId = false;
                    bool hasRegNumber = false;
                    // A TAGID that is null, empty or a single space adds no filter.
                    if (objData.TAGID != " " && !string.IsNullOrEmpty(objData.TAGID))
                    {
                        wherecondition = wherecondition + " AND TAGID = :tagid";
                        hasTagId = true;
                    }
                    // REGNUMBER is skipped only when it is null or a single space, so an empty
                    // string still adds the filter.
                    if (objData.REGNUMBER != " " && objData.REGNUMBER != null)
                    {
                        wherecondition = wherecondition + " AND REGNUMBER = :regnumber";
                        hasRegNumber = true;
                    }

                    // The clause is concatenated straight onto the base query text, so that text
                    // must end at a point where a WHERE clause can follow.
                    ISQLQuery sqlQuery = session.CreateSQLQuery(Query_GetTransaction + wherecondition);
                    sqlQuery.SetParameter("startdate", startdate);
                    sqlQuery.SetParameter("enddate", enddate);
                    // Parameters are bound only for the placeholders actually added above, keeping
                    // the bound names in step with the SQL text.
                    if (hasTagId)
                    {
                        sqlQuery.SetParameter("tagid", objData.TAGID);
                    }
                    if (hasRegNumber)
                    {
                        sqlQuery.SetParameter("regnumber", objData.REGNUMBER);
                    }
                    // AliasToBean fills ShowRequestResponse by matching each column alias to a
                    // property name, so the aliases in the base query must match those names.
                    IQuery Query_FindToll = sqlQuery.
                        SetResultTransformer(Transformers.AliasToBean<ShowRequestResponse>());
                    IList<ShowRequestResponse> lstGetTransaction = Query_FindToll.List<ShowRequestResponse>();

                    List<ShowRequestResponse> lstTransaction = lstGetTransaction.ToList();
                    JsonString = JsonConvert.SerializeObject(lstTransaction);
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Information, "Request and Response Transaction Grid Data fetch successfully.", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, " Request and Response Manual Transaction", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException + ex.StackTrace, 1);
                    result = JsonConvert.SerializeObject(result);
                }
                finally
                {
                    session.Close();
                }
            }
            return JsonString;
        }
    }

}
