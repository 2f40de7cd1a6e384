/*
 * Serves an admin page for license records and two POST actions that return JSON text. Index reads
 * LoginInfo from the HTTP session, passes it with the view and request path to
 * HelperController.OpenPage, and stores it back. GetList reads the license table through an
 * NHibernate SQL query, optionally filtered on ModuleName, fills the nested License class from the
 * row aliases and serializes the list. Delete sets a row's Status. When activating, it decrypts
 * the submitted key into a Licen object and compares that module's limit with the number of rows
 * already active. Failures are logged through CommonLibrary.WriteLog with the session's UserInfo
 * string.
 */
using FluentNHibernate.Mapping;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using NHibernate;
using NHibernate.Transform;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;

using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Web;
using RalleLor.TMS.Web.Controllers;
using System.Linq;
using ISession = NHibernate.ISession;

namespace RalleLor.TMS.Web.Areas.Admin.Controllers
{
    /// <summary>
    /// Each action opens its own session from NHibernateHelper and closes it in finally, so no
    /// NHibernate session is kept between requests.
    /// </summary>
    public class LicenseController : Controller
    {
        // GET: /<controller>/
        public IActionResult Index()
        {
            // The same LoginInfo instance goes to OpenPage and is then written back under
            // "LoginInfo", so any change OpenPage makes to it persists for later requests.
            LoginInfo t = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult hResult = new HelperController().OpenPage(View(), t, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", t);
            return hResult;
        }

        [HttpPost]
        public string GetList(string filter)
        {
            // Stays empty if the query or serialization throws, so on failure the client receives
            // an empty body rather than an error status.
            string result = "";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    string query = "";
                    // A filter of "0" or null means no filtering. The same test is repeated before
                    // binding, and the two checks must agree or the :filter placeholder would be
                    // left unbound.
                    if (filter == "0" || filter == null)
                    {
                        // Each alias matches a License property name so AliasToBean can set it.
                        // Datetime is turned into year-month-day hour:minute:second text by the
                        // database because the property is a string.
                        query = @"SELECT  ID as ID, ProjectCode as ProjectCode, PlazaCode as PlazaCode, ModuleName as ModuleName,ApplicationType as ApplicationType, Ip as Ip, Mac as Mac, LicenseKey as LicenseKey, Remark, date_format(Datetime, '%Y-%m-%d %H:%i:%s') as Datetime, Status as Status
                FROM license order by Datetime desc;";
                    } 
                    else
                    {
                        // The pattern gets only a leading %, so ModuleName must end with the
                        // filter text: filter "01" matches "B01" but not "B012".
                        query = @"SELECT  ID as ID, ProjectCode as ProjectCode, PlazaCode as PlazaCode, ModuleName as ModuleName,ApplicationType as ApplicationType, Ip as Ip, Mac as Mac, LicenseKey as LicenseKey, Remark, date_format(Datetime, '%Y-%m-%d %H:%i:%s') as Datetime, Status as Status
                                FROM license Where ModuleName like :filter order by Datetime desc";
                    }

                    var sqlQuery = session.CreateSQLQuery(query);
                    if (!(filter == "0" || filter == null))
                    {
                        sqlQuery.SetParameter("filter", "%" + filter);
                    }
                    // AliasToBean needs a settable License property for every column in the select
                    // list. Remark has no alias and relies on its column name matching.
                    var iQuery = sqlQuery
                                .SetResultTransformer(Transformers.AliasToBean<License>());
                    IList<License> li = iQuery.List<License>();
                    List<License> lic = li.ToList();
                    result = JsonConvert.SerializeObject(lic);
                }
                catch (Exception ex)
                {
                    // The log text joins the message, inner exception and stack trace. The caught
                    // exception is not rethrown, so result stays empty.
                    RalleLor.TMS.CommonLibrary.CommonLibrary.WriteLog(RalleLor.TMS.CommonLibrary.CommonLibrary.LogType.ERROR, "License", HttpContext.Session.GetString("UserInfo"),
             ex.Message + ex.InnerException + ex.StackTrace, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return result;
        }

        [HttpPost]
        public string Delete(int id, int stats,string module,string key)
        {

            using (var session = NHibernateHelper.OpenSession())
            {
                string result = "",query = "";
                // Set to 1 only once an update statement has been built; it is the single gate for
                // running the update and writing the SAVE log.
                int cmd = 0;

                try
                {
                    LoginInfo t = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (stats == 1)
                    {
                        // The first character of module picks the branch. A module starting with
                        // any other letter leaves cmd at 0 and returns an empty string. An empty
                        // or null module throws and ends in the catch's alert reply.
                        if (module.Substring(0, 1) == "B")
                        {
                            RalleLor.TMS.CommonLibrary.CommonLibrary mc = new RalleLor.TMS.CommonLibrary.CommonLibrary();
                            string nc = "B" + mc.Encrypt("Backoffice");
                            // The key sent by the client is decrypted and parsed as JSON into
                            // Licen, whose LicenseKey list carries a limit per module.
                            string key2 = mc.Decrypt(key);
                            Licen licen = JsonConvert.DeserializeObject<Licen>(key2);

                            // Counts rows with exactly this module name and Status 1; only the
                            // count of the returned rows is used.
                            string query1 = @"select LicenseKey as KeyValue, Mac from license where moduleName = :module and status = 1;";
                            var iQuery1 = session.CreateSQLQuery(query1)
                                .SetParameter("module", module)
                                .SetResultTransformer(Transformers.AliasToBean<Licen>());
                            IList<Licen> li1 = iQuery1.List<Licen>();

                            // Takes the first list entry whose Module is "BO". If none exists the
                            // result is null, the next line throws, and the catch replies with the
                            // failure alert.
                            ModuleLics NixorLic = licen.LicenseKey.Where(x => x.Module == "BO").FirstOrDefault();

                            // Activation proceeds only while the active count differs from the
                            // limit. For example, with limit 3, two active rows build the update,
                            // and three active rows give the alert.
                            if (NixorLic.Limit != li1.Count())
                            {
                                query = string.Format(@"update license set Status=" + stats.ToString() + " Where Id=" + id.ToString() + "",
                                     null, null, null, null, null, null, null, null, null, null, null, null, null);
                                cmd = 1;
                            }
                            else
                            {
                                // No update runs in this case, so nothing is written to the table
                                // or to the SAVE log.
                                result = "[{\"status\": \"alert\", \"Message\":\"Maximum number of license already active. \"}]";
                                cmd = 0;
                            }

                        }
                        else if (module.Substring(0, 1) == "C")
                        {
                            RalleLor.TMS.CommonLibrary.CommonLibrary mc = new RalleLor.TMS.CommonLibrary.CommonLibrary();
                            string nc = "C" + mc.Encrypt("CRIMS");
                            string key2 = mc.Decrypt(key);
                            Licen licen = JsonConvert.DeserializeObject<Licen>(key2);

                            string query1 = @"select LicenseKey as KeyValue, Mac from license where moduleName = :module and status = 1;";
                            var iQuery1 = session.CreateSQLQuery(query1)
                                .SetParameter("module", module)
                                .SetResultTransformer(Transformers.AliasToBean<Licen>());
                            IList<Licen> li1 = iQuery1.List<Licen>();

                            // Uses the decrypted key's "CRIMS" entry for the C modules.
                            ModuleLics NixorLic = licen.LicenseKey.Where(x => x.Module == "CRIMS").FirstOrDefault();

                            if (NixorLic.Limit != li1.Count())
                            {
                                query = string.Format(@"update license set Status=" + stats.ToString() + " Where Id=" + id.ToString() + "",
                                     null, null, null, null, null, null, null, null, null, null, null, null, null);
                                cmd = 1;
                            }
                            else
                            {
                                result = "[{\"status\": \"alert\", \"Message\":\"Maximum number of license already active. \"}]";
                                cmd = 0;
                            }
                        }
                        else if (module.Substring(0, 1) == "L")
                        {
                            RalleLor.TMS.CommonLibrary.CommonLibrary mc = new RalleLor.TMS.CommonLibrary.CommonLibrary();
                            string nc = "L" + mc.Encrypt("Lane");
                            string key2 = mc.Decrypt(key);
                            Licen licen = JsonConvert.DeserializeObject<Licen>(key2);

                            string query1 = @"select LicenseKey as KeyValue, Mac from license where moduleName = :module and status = 1;";
                            var iQuery1 = session.CreateSQLQuery(query1)
                                .SetParameter("module", module)
                                .SetResultTransformer(Transformers.AliasToBean<Licen>());
                            IList<Licen> li1 = iQuery1.List<Licen>();

                            // Looks up the "CRIMS" entry in the decrypted key, the same module
                            // name the C branch reads.
                            ModuleLics NixorLic = licen.LicenseKey.Where(x => x.Module == "CRIMS").FirstOrDefault();

                            if (NixorLic.Limit != li1.Count())
                            {
                                query = string.Format(@"update license set Status=" + stats.ToString() + " Where Id=" + id.ToString() + "",
                                     null, null, null, null, null, null, null, null, null, null, null, null, null);
                                cmd = 1;
                            }
                            else
                            {
                                result = "[{\"status\": \"alert\", \"Message\":\"Maximum number of license already active. \"}]";
                                cmd = 0;
                            }
                        }
                        else if (module.Substring(0, 1) == "S")
                        {
                            RalleLor.TMS.CommonLibrary.CommonLibrary mc = new RalleLor.TMS.CommonLibrary.CommonLibrary();
                            string nc = "S" + mc.Encrypt("SWB");
                            string key2 = mc.Decrypt(key);
                            Licen licen = JsonConvert.DeserializeObject<Licen>(key2);

                            string query1 = @"select LicenseKey as KeyValue, Mac from license where moduleName = :module and status = 1;";
                            var iQuery1 = session.CreateSQLQuery(query1)
                                .SetParameter("module", module)
                                .SetResultTransformer(Transformers.AliasToBean<Licen>());
                            IList<Licen> li1 = iQuery1.List<Licen>();

                            // Also reads the "CRIMS" entry of the decrypted key, as the C and L
                            // branches do.
                            ModuleLics NixorLic = licen.LicenseKey.Where(x => x.Module == "CRIMS") .FirstOrDefault();

                            if (NixorLic.Limit != li1.Count())
                            {
                                query = string.Format(@"update license set Status=" + stats.ToString() + " Where Id=" + id.ToString() + "",
                                     null, null, null, null, null, null, null, null, null, null, null, null, null);
                                cmd = 1;
                            }
                            else
                            {
                                result = "[{\"status\": \"alert\", \"Message\":\"Maximum number of license already active. \"}]";
                                cmd = 0;
                            }
                        }

                    }
                    else
                    {
                        // Statuses other than 1, such as deactivating with 0, skip the decrypt and
                        // count steps entirely.
                        query = string.Format(@"update license set Status=" + stats.ToString() + " Where Id=" + id.ToString() + "",
                                       null, null, null, null, null, null, null, null, null, null, null, null, null);
                        cmd = 1;
                    }

                    if (cmd == 1)
                    {
                        // The update runs in its own transaction. The success message is set only
                        // after Commit returns, so an exception from either step leaves the
                        // catch's alert message as the reply.
                        using (var transaction = session.BeginTransaction())
                        {
                            var update = session.CreateSQLQuery(query)
                                  .ExecuteUpdate();
                            transaction.Commit();

                            // Only 0 and 1 produce a success message. Any other status is still
                            // committed, but the reply stays an empty string.
                            if (stats == 0)
                            {
                                result = "[{\"status\": \"success\", \"Message\":\"License inactive successfully. \"}]";
                            }
                            else if (stats == 1)
                            {
                                result = "[{\"status\": \"success\", \"Message\":\"License activate successfully. \"}]";
                            }
                        }

                        // Logged after the transaction block, and only when an update actually
                        // ran.
                        RalleLor.TMS.CommonLibrary.CommonLibrary.WriteLog(RalleLor.TMS.CommonLibrary.CommonLibrary.LogType.SAVE, "License", HttpContext.Session.GetString("UserInfo"),
                                 "",1);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception, including a bad key that fails to decrypt or parse, ends
                    // here. It is logged with the DELETE log type.
                    result = "[{\"status\": \"alert\", \"Message\":\"Failed to activate/inactive license. \"}]";
                    RalleLor.TMS.CommonLibrary.CommonLibrary.WriteLog(RalleLor.TMS.CommonLibrary.CommonLibrary.LogType.DELETE, "License", HttpContext.Session.GetString("UserInfo"),
              ex.Message + ex.InnerException + ex.StackTrace, 1);
                }
                finally
                {
                    session.Close();
                }
                return result;
            }
        }

        #region "Model"


        /// <summary>
        /// Properties are virtual as NHibernate mapping expects. The same class is also the
        /// AliasToBean target in GetList.
        /// </summary>
        public class License
        {
            public virtual int ID { get; set; }
            public virtual string ProjectCode { set; get; }
            public virtual string PlazaCode { set; get; }
            public virtual string ModuleName { set; get; }
            public virtual string ApplicationType { set; get; }
            public virtual string Ip { set; get; }
            public virtual string Mac { set; get; }
            /// <summary>
            /// Held as text so the formatted string from the query maps directly.
            /// </summary>
            public virtual string Datetime { get; set; }
            public virtual int Status { get; set; }
            public virtual string LicenseKey { get; set; }
            public virtual string Remark { set; get; }
        }

        /// <summary>
        /// Maps License to the "license" table. ApplicationType is absent from this mapping and is
        /// filled only through the SQL alias in GetList.
        /// </summary>
        public class LicenseMapping : ClassMap<License>
        {
            public LicenseMapping()
            {
                // Assigned means NHibernate never generates the ID; it must be set before any save
                // through this mapping.
                Id(x => x.ID).GeneratedBy.Assigned();
                Map(x => x.ProjectCode);
                Map(x => x.PlazaCode);
                Map(x => x.ModuleName);
                Map(x => x.Ip);
                Map(x => x.Mac);
                Map(x => x.LicenseKey);            
                Map(x => x.Status);
                Map(x => x.Remark);
                Map(x => x.Datetime);
                Table("license");
            }
        }

        #endregion

        #region "parameter"

        /// <summary>
        /// Serves two roles: the JSON shape of a decrypted key (project, plaza, expiry, module
        /// limits, overwrite flag) and the AliasToBean target for active rows, where only KeyValue
        /// and Mac are filled.
        /// </summary>
        class Licen
        {
            public string ProjectCode { set; get; }
            public string PlazaCode { set; get; }
            public DateTime Expiry { set; get; }
            public string KeyValue { set; get; }
            public string Mac { set; get; }
            /// <summary>
            /// Per-module limits read from the decrypted key; Delete searches this list by Module
            /// name.
            /// </summary>
            public List<ModuleLics> LicenseKey { set; get; }
            public bool Overwrite { set; get; }
        }

        /// <summary>
        /// One module's entry in a key; Limit is compared against the count of active rows for that
        /// module.
        /// </summary>
        class ModuleLics
        {
            public string Module { set; get; }
            public int Limit { set; get; }
        }
        #endregion
    }
}
