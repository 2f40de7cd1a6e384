/*
 * Serves the admin weightage matrix page. Index opens the view through the shared page helper.
 * GetList reads the matrix rows into Weightages objects and returns them as JSON. SaveUpdateweight
 * checks the caller's write right before passing a deserialized record to GetUpdate, which sets
 * the weightage for one entry/exit plaza pair. Each data action opens and closes its own
 * NHibernate session and answers with a JSON string the page reads.
 */
using Microsoft.AspNetCore.Mvc;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.Web.Controllers;
using System;
using static RalleLor.TMS.Web.Controllers.HelperController;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
namespace RalleLor.TMS.Web.Areas.Admin.Controllers
{
    public class WeightagematrixMSIController : Controller
    {
        public IActionResult Index()
        {
            LoginInfo li = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult ret = new HelperController().OpenPage(View(), li, Request.Path.ToString());
            // The login object is stored back after OpenPage, so whatever state it holds after
            // that call persists in the session.
            HttpContext.Session.SetObjectAsJson("LoginInfo", li);
            return ret;
        }
        [HttpPost]
        public string GetList()
        {
            string json = "";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    string query = QueryHelper.Appkey("");
                    // AliasToBean maps each result column by its alias onto a Weightages property,
                    // so the query's column names must match the property names.
                    var q = session.CreateSQLQuery(query).SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean<Weightages>());

                    IList<Weightages> Weightage = q.List<Weightages>();
                    json = Newtonsoft.Json.JsonConvert.SerializeObject(Weightage); //Json Serialization
                    // Only the uppercase text NULL is removed, wherever it appears in the string;
                    // JSON nulls are written in lowercase and stay.
                    json = json.Replace("NULL", "");
                }
                catch (Exception e)
                {
                    // On failure the error is only logged, and the caller receives an empty string
                    // instead of a JSON array.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.System, "Weightage Matrix", HttpContext.Session.GetString("UserInfo"), e.Message);
                }
                finally
                {
                    session.Close(); // good practice for close NHibernate session so avoid different connection error
                }
            }
            return json;
        }

        [HttpPost]
        public string SaveUpdateweight(string JsonData)
        {
            string strMessage = string.Empty;
            try
            {
                LoginInfo li = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                // Without the PageWrite right the database is never touched and a noright status
                // is returned.
                if (HelperController.HasRight(li, HelperController.RightType.PageWrite))
                {

                    Weightages weightageData = JsonConvert.DeserializeObject<Weightages>(JsonData);
                    strMessage = GetUpdate(weightageData);
                }
                else
                {
                    strMessage = "[{\"status\": \"noright\"}]";
                }
            }
            catch (Exception ex)
            {
                // Errors reaching here come from reading the session, the right check or
                // deserializing the payload, since GetUpdate catches its own database errors.
                strMessage = "[{\"status\": \"warning\", \"Message\":\"Error  " + ex.Message + "\"}]"; //Error while SaveUpdate
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Weightage", HttpContext.Session.GetString("UserInfo"), ex.Message);
            }
            return strMessage;
        }

        /// <summary>
        /// NonAction keeps GetUpdate from being routed, so updates only arrive through the right
        /// check in SaveUpdateweight.
        /// </summary>
        [NonAction]
        public string GetUpdate(Weightages weightageData)
        {
            // The success message is preset and replaced only when the update throws; the affected
            // row count is not checked, so zero matched rows still report success.
            string strMessage = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // The plaza ID pair selects the rows, and every matching row receives the new
                    // weightage.
                    string updateSql = "update weightagematrix set Weightage=:weightage where EntryPlazaID=:entryPlazaId and ExistPlazaID= :existPlazaId";
                    int result = session.CreateSQLQuery(updateSql)
                        .SetParameter("weightage", weightageData.Weightage)
                        .SetParameter("entryPlazaId", weightageData.EntryPlazaID)
                        .SetParameter("existPlazaId", weightageData.ExistPlazaID)
                        .ExecuteUpdate();

                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Update, "Weightage", HttpContext.Session.GetString("UserInfo"), "");
                }
                catch (Exception ex)
                {
                    strMessage = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.UpdateFailed, "Weightage", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close(); // good practice for close NHibernate session so avoid different connection error
                }
            }
            return strMessage;
        }
    }
}
