/*
 * Serves an admin page for plaza accessory records and the JSON endpoints behind it, storing the
 * records through NHibernate sessions. Each action opens its own session and closes it before
 * returning. Writes check the PageWrite right of the LoginInfo held in the HTTP session, and each
 * action's outcome is logged through CommonLibrary.WriteLog. Results go back as JSON strings:
 * either serialized rows or small status arrays such as [{"status": "noright"}]. When a read
 * fails, the error is logged and an empty string is returned instead of an error response.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Primitives;
using MySqlX.XDevAPI.Common;
using NHibernate;
using NHibernate.Event;
using NHibernate.Linq;
using NHibernate.Transform;
using Newtonsoft.Json;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.Web.Areas.Admin.Models;
using RalleLor.TMS.Web.Controllers;
using static RalleLor.TMS.Web.Controllers.HelperController;
using static System.Reflection.Metadata.BlobBuilder;


namespace RalleLor.TMS.Web.Areas.Admin.Controllers
{
    using ISession = NHibernate.ISession;
    using CommonLibrary = RalleLor.TMS.CommonLibrary.CommonLibrary;

    /// <summary>
    /// Plaza accessories are never physically removed: Delete sets Active to 0, and CreateOrUpdate
    /// picks between insert, lane-mapping update and record update from the stored row and the type
    /// flag.
    /// </summary>
    public class PlazaAccessoriesController : Controller
    {
        /// <summary>
        /// OpenPage receives the view, the login info and the request path, and its result is
        /// returned as the page.
        /// </summary>
        public IActionResult Index()
        {
            LoginInfo LogInfos = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult result = new HelperController().OpenPage(View(), LogInfos, Request.Path.ToString());
            // The session keeps LoginInfo as JSON, so changes to the deserialized object last only
            // if it is serialized back like this.
            HttpContext.Session.SetObjectAsJson("LoginInfo", LogInfos);

            return result;
        }
        /// <summary>
        /// Runs a raw SQL query and maps each row onto GetPlazaAccessories by column alias, so the
        /// query's aliases must match that class's property names and types.
        /// </summary>
        [HttpPost]

        public string Getlist()
        {
            string json = "";
            using (ISession mysession = NHibernateHelper.OpenSession())
            {
                try
                {
                   
                    var q = af.pnu.s;
                    var itemsData = mysession.CreateSQLQuery(q).SetResultTransformer(new AliasToBeanResultTransformer(typeof(GetPlazaAccessories))); //Convert list to bean  

                    IList<GetPlazaAccessories> getPlazaAccessoriesList = itemsData.List<GetPlazaAccessories>();

                    var result = getPlazaAccessoriesList.Cast<GetPlazaAccessories>().ToList();

                    json = JsonConvert.SerializeObject(result);
                }
                catch (Exception ex)
                {
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Error, "Plaza Accessories", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    mysession.Close();
                }
            }
            return json;
        }
        /// <summary>
        /// A stored row whose ID equals plazaaccess.ID is updated, and only type 4 creates a new
        /// record; type 2 updates lane mapping rows from infoJson instead. Everything runs in one
        /// transaction that is committed only at the end, so each early return (no right, or a
        /// duplicate alert) disposes it uncommitted and nothing is written.
        /// </summary>
        [HttpPost]
        public string CreateOrUpdate(PlazaAccessories plazaaccess, string infoJson, int type)
        {
            string ret = "";
            using (ISession mysession = NHibernateHelper.OpenSession())
            {
                using (ITransaction tx = mysession.BeginTransaction())
                {
                    try
                    {
                        LoginInfo LogInfos = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        if (!HelperController.HasRight(LogInfos, RightType.PageWrite))
                        {
                            ret = "[{\"status\": \"noright\"}]";
                            return ret;
                        }
                        // Its DefaultValue decides whether new records start approved; see the
                        // assignment of IsApproved below.
                        MGeneralParameters GP = mysession.Query<MGeneralParameters>().Where(x => x.ID.Equals((int)GeneralParameters.ConfigDefaultState)).FirstOrDefault();
                        int UseridN = Convert.ToInt32(LogInfos.UserID);

                       

                        // Both duplicate lists are scoped to the same ICTypeID, so one description
                        // may be reused under a different IC type. They are consulted only in the
                        // type 4 insert path.
                        var Des = mysession.Query<PlazaAccessories>().Where(x => x.Description == plazaaccess.Description && x.ICTypeID == plazaaccess.ICTypeID).Select(x => x.Description).ToList();
                        var ShortDes=mysession.Query<PlazaAccessories>().Where(x => x.ShortDesc == plazaaccess.ShortDesc && x.ICTypeID == plazaaccess.ICTypeID).Select(x => x.ShortDesc).ToList();
                        var pa = mysession.Query<PlazaAccessories>().Where(x => x.ID == plazaaccess.ID).FirstOrDefault(); ;
                        if (pa == null)
                        {
                            // Checks run in this order: description, short description, then a
                            // clash with a LaneConfigType description. The first hit returns its
                            // own alert.
                            if (type == 4) //new
                            {
                                if (Des.Count != 0)
                                {
                                    ret = "[{\"status\": \"alert\", \"Message\":\"Description Already Exists. \"}]";

                                    return ret;
                                }
                                if (ShortDes.Count!=0)
                                {
                                    ret = "[{\"status\": \"alert\", \"Message\":\"Short Description Already Exists. \"}]";

                                    return ret;
                                }
                                var qlaneconfigtype = mysession.Query<LaneConfigType>().Where(x => x.Description == plazaaccess.Description).Select(x => x.Description).ToList();
                                if (qlaneconfigtype.Count != 0)
                                {
                                    ret = "[{\"status\": \"alert\", \"Message\":\"" + plazaaccess.Description + " name already exists in Lane Config. \"}]";
                                    return ret;
                                }
                                // The nullable cast makes Max return null on an empty table,
                                // giving ID 1; if the highest ID is 17, the new record gets 18.
                                var maxdocs = mysession.Query<PlazaAccessories>().Max(x => (int?)x.ID);
                                plazaaccess.ID = (maxdocs == null ? 1 : (Convert.ToInt32(maxdocs) + 1));
                                plazaaccess.AddedDate = DateTime.Now;

                                plazaaccess.AddedBy = UseridN;
                                // With DefaultValue "1" the record starts unapproved (0) and has
                                // no approver; with "0" it starts approved (1) and the current
                                // user and time are stamped as approver.
                                plazaaccess.IsApproved = Convert.ToInt32(GP.DefaultValue == "1" ? 0 : 1);
                                if (Convert.ToInt32(GP.DefaultValue) == 0)
                                {
                                    plazaaccess.ApprovedBy = LogInfos.UserID;
                                    plazaaccess.ApprovedDate = DateTime.Now;
                                }
                                mysession.Save(plazaaccess);
                                ret = CommonMessage.SaveMessage;


                            }
                            // Reached only when no stored row has plazaaccess.ID, so this path is
                            // taken even when plazaaccess.ID matches nothing.
                            if (type == 2)//update Lane config typemapping table
                            {
                                // Every double-quote character is removed from infoJson before it
                                // is parsed into the list of LaneConfigTypem.
                                List<LaneConfigTypem> lstLanemPlazaAcc = Newtonsoft.Json.JsonConvert.DeserializeObject<List<LaneConfigTypem>>(infoJson.Replace("\"", ""));
                                foreach (LaneConfigTypem itemsQ in lstLanemPlazaAcc)
                                {
                                    // Only IsROL is copied from the posted item onto the stored
                                    // row with the same ID, so other posted fields are ignored. If
                                    // the list is empty, ret stays an empty string.
                                    LaneConfigTypem lanecnfg = mysession.Query<LaneConfigTypem>().Where(x => x.ID == itemsQ.ID).FirstOrDefault();

                                    lanecnfg.IsROL = itemsQ.IsROL;
                                    LaneConfigTypem dr = mysession.Merge(lanecnfg);
                                    ret = CommonMessage.SaveMessage;
                                }
                            }

                        }
                        else //update
                        {

                            // The update path repeats only the Lane Config name check; the
                            // same-description checks of the insert path are not applied here.
                            var qlaneconfigtype = mysession.Query<LaneConfigType>().Where(x => x.Description == plazaaccess.Description).Select(x => x.Description).ToList();
                            if (qlaneconfigtype.Count != 0)
                            {
                                ret = "[{\"status\": \"alert\", \"Message\":\"" + plazaaccess.Description + " name already exists in Lane Config. \"}]";
                                return ret;
                            }

                            // The ID, the added fields and the approval fields are taken from the
                            // stored row, so a posted form cannot change creation or approval
                            // data.
                            plazaaccess.ID = pa.ID;
                            plazaaccess.AddedBy = pa.AddedBy;
                            plazaaccess.AddedDate = pa.AddedDate;
                            plazaaccess.IsApproved = pa.IsApproved;
                            plazaaccess.ApprovedDate = pa.ApprovedDate;
                            plazaaccess.ApprovedBy = pa.ApprovedBy;


                            plazaaccess.ModifyDate = DateTime.Now;
                            plazaaccess.ModifyBy = UseridN;

                            // Merge is used because pa, the persistent instance with this ID, is
                            // already loaded in this session; Merge copies the posted values onto
                            // it rather than attaching a second instance.
                            mysession.Merge(plazaaccess);
                            ret = CommonMessage.UpdateMessage;
                        }

                        tx.Commit();
                        CommonLibrary.WriteLog(CommonLibrary.LogType.Write, "Plaza Accessories", HttpContext.Session.GetString("UserInfo"), "", 1);
                    }
                    catch (Exception ex)
                    {
                        ret = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                        CommonLibrary.WriteLog(CommonLibrary.LogType.WriteError, "Plaza Accessories", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                    }
                    finally
                    {
                        mysession.Close();
                    }
                }
            }

            return ret;

        }
        /// <summary>
        /// Performs a soft delete: the row stays in the table with Active set to 0 and the modifier
        /// and time stamped.
        /// </summary>
        [HttpPost]
        public string Delete(int id)
        {
            using (ISession mysession = NHibernateHelper.OpenSession())
            {

                // Replaced by CommonMessage.DeleteSatus after a commit, by the noright status
                // without the write right, or by the alert when an exception occurs.
                string ret = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";
                try
                {
                    LoginInfo LogInfos = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (HelperController.HasRight(LogInfos, RightType.PageWrite))
                    {
                        int UseridN = Convert.ToInt32(LogInfos.UserID);

                        PlazaAccessories plazaaccess = mysession.Get<PlazaAccessories>(id);
                        plazaaccess.Active = 0;
                        plazaaccess.ModifyBy = UseridN;
                        plazaaccess.ModifyDate = DateTime.Now;
                        using (ITransaction tx = mysession.BeginTransaction())
                        {
                            // The entity is already persistent in this session, so its changed
                            // fields are flushed as an update when the transaction commits.
                            mysession.Save(plazaaccess);
                            tx.Commit();
                            ret = CommonMessage.DeleteSatus;
                        }
                        CommonLibrary.WriteLog(CommonLibrary.LogType.Delete, "Plaza Accessories", HttpContext.Session.GetString("UserInfo"), "", 1);
                    }
                    else
                    {
                        ret = "[{\"status\": \"noright\"}]";
                    }


                }
                catch (Exception ex)
                {
                    ret = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                    CommonLibrary.WriteLog(CommonLibrary.LogType.DeleteError, "Plaza Accessories", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    mysession.Close();
                }
                return ret;


            }



        }
        /// <summary>
        /// Returns one record as JSON, or "null" when the ID is absent. SingleOrDefault throws if
        /// several rows share the ID; the error is then logged and an empty string is returned.
        /// </summary>
        [HttpPost]
        [Route("PlazaAccessories/GetRecord")]
        public string GetRecord(int id)
        {
            string json = "";
            LoginInfo LogInfos = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            using (ISession mysession = NHibernateHelper.OpenSession())
            {
                try
                {
                    PlazaAccessories items = mysession.Query<PlazaAccessories>().Where(x => x.ID == id).SingleOrDefault();

                    json = JsonConvert.SerializeObject(items);
                }
                catch (Exception ex)
                {
                    CommonLibrary.WriteLog(CommonLibrary.LogType.DeleteError, "Plaza Accessories", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    mysession.Close();
                }
            }
            return json;
        }
        /// <summary>
        /// Runs a raw SQL query and maps the rows onto LaneConfigTypemdetail, so the query's column
        /// aliases must match its four property names. The laneId argument is not passed to the
        /// query.
        /// </summary>
        public string GetHardwareDetail(int laneId)
        {
            string json = string.Empty;
            string city = string.Empty;
            using (ISession mysession = NHibernateHelper.OpenSession())
            {
                try
                {


                    var q = af.gqv.s;
                    var itemsData = mysession.CreateSQLQuery(q)
              .SetResultTransformer(new AliasToBeanResultTransformer(typeof(LaneConfigTypemdetail))); //Convert list to bean  

                    IList<LaneConfigTypemdetail> getLaneTypeList = itemsData.List<LaneConfigTypemdetail>();

                    var result = getLaneTypeList.Cast<LaneConfigTypemdetail>().ToList();

                    json = JsonConvert.SerializeObject(result);

                }
                catch (Exception ex)
                {


                    // The full exception text, stack trace included, is logged here, whereas
                    // Getlist logs only the message.
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Error, "Failed to get the Lane Hardware Detail GetHardwareDetail()", HttpContext.Session.GetString("UserInfo"), ex.ToString(), 1);
                }
                finally
                {
                    mysession.Close();
                }
            }
            return json;
        }
        /// <summary>
        /// Returns the rows of a raw SQL query as a JSON array of arrays, since the untyped List()
        /// yields each row as an object array.
        /// </summary>
        [Route("GetComboUnionItems")]
        [HttpPost]
        public string GetComboUnionItems()
        {
            string json = "";

            using (ISession mysession = NHibernateHelper.OpenSession())
            {
                try
                {
                    var items = mysession.CreateSQLQuery(string.Format(af.plp.s)).List();
                    json = JsonConvert.SerializeObject(items);
                    // Strips a midnight time part from serialized dates, so "...T00:00:00" becomes
                    // a date-only string. It also alters any other text value containing that
                    // sequence.
                    json = json.Replace("T00:00:00", "");
                }
                catch (Exception ex)
                {

                    CommonLibrary.WriteLog(CommonLibrary.LogType.Error, "Get combo item", HttpContext.Session.GetString("UserInfo"), ex.ToString(), 1);
                }
                finally
                {
                    mysession.Close();
                }
            }
            return json;
        }


        /// <summary>
        /// Result shape for GetHardwareDetail; its properties are filled by alias from the SQL
        /// columns, so renaming one breaks the mapping.
        /// </summary>
        public class LaneConfigTypemdetail
        {
            public virtual int HTypeID { get; set; }
            public virtual int LaneConfigID { get; set; }
            public virtual string Description { get; set; }
            /// <summary>
            /// Declared as long, so the matching SQL column must come back as a 64-bit integer for
            /// the alias mapping to assign it.
            /// </summary>
            public virtual long IsRoll { get; set; }
        }

    }
}
