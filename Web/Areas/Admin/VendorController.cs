/*
 * Serves the admin vendor page: Index renders the view through a helper that receives the
 * session's login info, and the POST actions reply with JSON text rather than views. Every data
 * action opens its own NHibernate session and closes it in a finally block. CreateOrUpdate and
 * Delete read LoginInfo from the session and go on only when it grants PageWrite, otherwise
 * replying with a "noright" status. CreateOrUpdate inserts when no vendor has the posted ID and
 * merges otherwise, while Delete only sets Active to 0 instead of removing the row.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Http;
using System.Linq;
using NHibernate.Linq;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using System;
using Newtonsoft.Json;
using RalleLor.TMS.Web.Controllers;

namespace RalleLor.TMS.Web.Areas.Admin
{
    public class VendorController : Controller
    {
        public IActionResult Index()
        {           
          LoginInfo li=HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");                                 

            HelperController helper = new HelperController();           
            // The helper gets both the view and the request path, so it decides what is actually
            // returned.
            IActionResult result = helper.OpenPage(View(), li, this.Request.Path.ToString());
            // Writes li back into the session after OpenPage has run, so later requests read li in
            // whatever state it holds at that point.
            HttpContext.Session.SetObjectAsJson("LoginInfo",li);           
            return result;     
        }

        [HttpPost]
        public string CreateOrUpdate(Vendor objven)
        {
            string result = "";
            using (var session = NHibernateHelper.OpenSession())
            {
                using (var transaction = session.BeginTransaction())
                {
                    try
                    {                      
                        LoginInfo li = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        // The rights check comes before any query; returning here leaves the using
                        // blocks, so the transaction is disposed without a commit.
                        if (HelperController.HasRight(li, HelperController.RightType.PageWrite) != true)
                        {
                            result = "[{\"status\": \"noright\"}]";
                            return result;
                        }
                        // The DefaultValue of this parameter row decides the approval state of new
                        // vendors; if the row is missing, gp is null and the insert path throws,
                        // ending in the generic error reply.
                        MGeneralParameters gp = session.Query<MGeneralParameters>().Where(x => x.ID.Equals((int)GeneralParameters.ConfigDefaultState)).FirstOrDefault();
                        int userId = Convert.ToInt32(li.UserID);
                        // The name and code duplicate checks below are applied only on insert; an
                        // update may reuse another vendor's name or code.
                        var isexistname = (from x in session.Query<Vendor>() where x.VendorName == objven.VendorName select x.VendorName).ToList();
                        var isexistcode = (from x in session.Query<Vendor>() where x.VendorCode == objven.VendorCode select x.VendorCode).ToList();
                        // A posted ID of 0, or any ID not in the table, takes the insert path.
                        var record = session.Query<Vendor>().Where(x => x.ID == objven.ID).FirstOrDefault();
                        if (record == null)
                        {
                            if (isexistname.Count !=0)
                            {
                                result = "[{\"status\": \"alert\", \"Message\":\"Vendor Name Already Exists. \"}]";
                                return result;
                            }
                            if (isexistcode.Count != 0)
                            {
                                result = "[{\"status\": \"alert\", \"Message\":\"Vendor Code Already Exists. \"}]";
                                return result;
                            }
                            var maxId = session.Query<Vendor>().Max(x => (int?)x.ID);
                            // IDs are assigned as the current maximum plus one, e.g. max 41 gives
                            // 42, and an empty table gives 1.
                            objven.ID = (maxId == null) ? 1 : (Convert.ToInt32(maxId) + 1);
                            objven.AddedDate = DateTime.Now;
                            objven.AddedBy = userId;
                            // DefaultValue "1" stores IsApproved 0 (pending); "0" stores 1 and
                            // stamps the approver below; any other number, such as "2", stores 1
                            // without an approver; a non-numeric value throws at the next line.
                            objven.IsApproved = Convert.ToInt32((gp.DefaultValue == "1") ? 0 : 1);
                            if (Convert.ToInt32(gp.DefaultValue) == 0)
                            {
                                objven.ApprovedBy = li.UserID;
                                objven.ApprovedDate = DateTime.Now;
                            }
                           
                            session.Save(objven);                          
                            result = CommonMessage.SaveMessage;
                        }
                        else
                        {
                            // Audit and approval fields are copied from the stored row, so values
                            // posted by the client cannot overwrite them.
                            objven.ID = record.ID;
                            objven.AddedBy = record.AddedBy;
                            objven.AddedDate = record.AddedDate;
                            objven.IsApproved = record.IsApproved;
                            objven.ApprovedDate = record.ApprovedDate;
                            objven.ApprovedBy = record.ApprovedBy;
                            objven.ModifyDate = DateTime.Now;
                            objven.ModifyBy = userId;
                            // Merge is needed because record, which has the same ID, is already
                            // attached to this session; Merge copies objven's state onto that
                            // instance.
                            session.Merge(objven);
                            result = CommonMessage.UpdateMessage;
                        }
                        transaction.Commit();
                        // The log entry is written only after a successful commit.
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Information, "Vendor", HttpContext.Session.GetString("UserInfo"), "", 1);
                    }
                    catch (Exception ex)
                    {
                        //set error message
                        result = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                        // Any failure, including one during the commit, ends here; the transaction
                        // is then disposed without being committed, so nothing is saved.
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Vendor", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                    }
                    finally
                    {
                        session.Close();
                    }
                }
            }
            return result;
        }


        [HttpPost]
        public string GetList()
        {
          string records = "";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // Returns every vendor, including soft-deleted ones with Active 0, as one JSON
                    // array; on error the reply is an empty string.
                    var res = session.Query<Vendor>().ToList();
                    records = JsonConvert.SerializeObject(res);
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.GetRecord, "Vendor", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return records;
        }


        [HttpPost]
        public string Delete(int id)
        {
            using (var session = NHibernateHelper.OpenSession())
            {
                // This default is replaced on every path below.
                string result = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";
                try
                {
                    LoginInfo li = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (HelperController.HasRight(li, HelperController.RightType.PageWrite) == true)
                    {
                        int userId = Convert.ToInt32(li.UserID);
                        // Get returns null for an unknown id, so the next line throws and the
                        // reply becomes the "No delete" alert.
                        var res = session.Get<Vendor>(id);
                        res.Active = 0;
                        res.ModifyBy = userId;
                        res.ModifyDate = DateTime.Now;
                        // The changes are made before the transaction starts; the entity is
                        // already persistent, so they are written when the commit flushes.
                        using (var tx = session.BeginTransaction())
                        {
                            session.Save(res);
                            tx.Commit();
                            result = CommonMessage.DeleteSatus;
                        }
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Deleted, "Vendor", HttpContext.Session.GetString("UserInfo"), "", 1);
                    }
                    else
                    {
                        result = "[{\"status\": \"noright\"}]";
                    }
                }
                catch (Exception ex)
                {
                    //set error message
                    result = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Exception, "Vendor", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
                return result;
            }
        }

        [HttpPost]
        [Route("Vendor/GetRecord")]
        public string GetRecord(int id)
        {
            string records = "";
            LoginInfo li = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // A missing id serializes to "null"; more than one match throws, and an empty
                    // string is returned.
                    var res = session.Query<Vendor>().Where(x => x.ID == id).SingleOrDefault();
                    records = JsonConvert.SerializeObject(res);
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Exception, "Vendor", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return records;
        }
    }
}
