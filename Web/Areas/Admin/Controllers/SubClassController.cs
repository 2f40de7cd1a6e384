/*
 * Serves the admin pages for sub-class records through NHibernate and answers most actions with
 * JSON text. Create and Edit can be posted directly or reached through SaveUpdateSubClass, which
 * deserializes posted JSON and dispatches on an operation number. Both check the page-write right
 * and attach an image staged by Uploader, found through the SubClassImageUrl session key. They
 * save in a transaction, call HomeController.DTSLTablesList and then empty the Temp folder. Delete
 * only clears Active, GetList returns every row from a raw SQL query, and DisplayEditData returns
 * one record's stored image bytes; each action opens its own session and closes it in finally.
 */
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using NHibernate.Linq;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.Web.Controllers;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using static RalleLor.TMS.CommonLibrary.CommonLibrary;
using static RalleLor.TMS.Web.Controllers.SessionExtensions;
using static System.Convert;
using RalleLor.TMS.CommonLibrary;

namespace RalleLor.TMS.Web.Areas.Admin.Controllers
{
    public partial class SubClassController : Controller
    {
        /// <summary>
        /// Hosting environment supplied through dependency injection when the controller is built.
        /// </summary>
        private IHostingEnvironment hostingEnvironment;

        public SubClassController(IHostingEnvironment hostingEnvironment)
        {
            this.hostingEnvironment = hostingEnvironment;
        }

        public IActionResult Index()
        {
            var sess = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            // OpenPage builds the result from the view, the session login and the request path;
            // the login object is then written back, so the session holds it as it is after
            // OpenPage ran.
            var page = new HelperController().OpenPage(View(), sess, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", sess);
            return page;
        }


        [HttpPost]
        [ValidateAntiForgeryToken]
        public String Create(SubClass newSubClass)
        {
            // Overwritten by CommonMessage.SaveMessage on success or by a duplicate message when
            // the name or order is taken.
            string str = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]"; 
            using (var sess = NHibernateHelper.OpenSession())
            {
                try
                {
                    if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
                    {
                        return "[{\"status\": \"noright\"}]";
                    }
                    //Check For Dupli
                    var da = sess.Query<SubClass>().Where(x => x.SubClassName == newSubClass.SubClassName || x.SubClassOrder == newSubClass.SubClassOrder).ToList();
                    // The query matches records with either the same name or the same order, so a
                    // new record is saved only when neither is in use.
                    if (da.Count == 0)
                    {
                        var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        int isApprovalRequired = Convert.ToInt32(loginInfo.IsApprovalRequired);
                        int userID = Convert.ToInt32(loginInfo.UserID);
                        using (var trans = sess.BeginTransaction())
                        {
                            // Ids are assigned as the current maximum plus one: a table whose
                            // highest ID is 7 gives 8, and on an empty table Max yields null,
                            // Convert.ToInt32 turns that into 0 and the new ID is 1.
                            int? maxID = sess.Query<SubClass>().Max(x => (int?)x.ID);
                            newSubClass.ID = (maxID == 0) ? 1 : Convert.ToInt32(maxID) + 1;
                            // IsApproved takes the login's IsApprovalRequired value as an integer.
                            newSubClass.IsApproved = isApprovalRequired;

                            //case1   : add new 
                            var readSubClassImage = HttpContext.Session.GetString("SubClassImageUrl");
                            // With no staged upload the image column is stored as null; if a name
                            // is staged but its file is gone, ImageName keeps whatever was bound
                            // from the request.
                            if (readSubClassImage == null || readSubClassImage == "")
                            {
                                newSubClass.ImageName = null;
                            }
                            else
                            {
                                string url = Environment.CurrentDirectory + "/wwwroot/Temp/" + readSubClassImage;
                                string savepath = Environment.CurrentDirectory + "/wwwroot/Upload/Subclass/" + newSubClass.ShortName + "_" + readSubClassImage;
                                if (System.IO.File.Exists(url))
                                {
                                    // The image is kept as bytes on the entity, not as a path, and
                                    // the session key is cleared so the same staged file is not
                                    // attached again.
                                    byte[] BinaryData = ConvertImageToByteArray(url);
                                    newSubClass.ImageName = BinaryData;
                                    HttpContext.Session.SetString("SubClassImageUrl", "");
                                }
                            }
                            // When the login's IsApprovalRequired is 1, the creating user is also
                            // recorded as approver with the creation time.
                            if (loginInfo.IsApprovalRequired == 1)
                            {
                                newSubClass.ApprovedBy = loginInfo.UserID;
                                newSubClass.ApprovedDate = DateTime.Now;
                            }
                            newSubClass.AddedDate = DateTime.Now;
                            newSubClass.AddedBy = userID;
                            //Save To DB
                            sess.Save(newSubClass);
                            trans.Commit();
                            // Called only after the commit, with the same open session and the
                            // login's PlazaID.
                            HomeController.DTSLTablesList(5, sess, 0, loginInfo.PlazaID);
                            // Every file in Temp is deleted, not only the one just stored,
                            // including files staged by other sessions.
                            string path = Environment.CurrentDirectory + "/wwwroot/Temp/";
                            String[] filePaths = Directory.GetFiles(path);
                            foreach (String filePath in filePaths)
                            {
                                System.IO.File.Delete(filePath);
                            }
                        }
                        str = CommonMessage.SaveMessage;
                    }
                    else
                    {
                        // Only the first match is examined; the name test ignores case and
                        // surrounding spaces, and the order test runs only when the names differ.
                        if (da[0].SubClassName.ToUpper().Trim()==newSubClass.SubClassName.ToUpper().Trim())
                        {
                            str = "[{\"status\":\"\", \"Message\":\"SubClass name already exists\"}]";
                        }
                        else if(da[0].SubClassOrder==newSubClass.SubClassOrder)
                        {
                            str = "[{\"status\":\"\", \"Message\":\"SubClass order already exists\"}]";
                        }
                    }

                    // Logged as an insert whether the record was saved or rejected as a duplicate.
                    WriteLog(LogType.Insert, "Sub Class", HttpContext.Session.GetString("UserInfo"), "");
                }
                catch (Exception ex)
                {
                    // Any failure, including one while clearing Temp after a successful commit,
                    // replaces the reply with this alert; a commit that already happened stays in
                    // the database.
                    str = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    WriteLog(LogType.Error, "Sub Class", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    sess.Close();
                }
            }
            return str;
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public String Edit(int id, SubClass subClassData, bool checkDupli)
        {
            string str = CommonMessage.UpdateMessage;
            // Read once before the session opens and used by both update branches below.
            string readSubClassImage = HttpContext.Session.GetString("SubClassImageUrl");
            using (var sess = NHibernateHelper.OpenSession())
            {
                try
                {
                    var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (!HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                    {
                        return "[{\"status\": \"noright\"}]";
                    }
                    int userID = Convert.ToInt32(loginInfo.UserID);
                    // With checkDupli false the record is updated with no duplicate test; with
                    // true, only the sub-class order is checked before updating.
                    if (checkDupli == false)
                    {
                        // The stored entity is loaded and each editable field is copied from the
                        // posted data, while the ID, approval and added fields keep their stored
                        // values; an unknown id gives null, the first assignment throws and the
                        // reply becomes Not Update.
                        SubClass subClassObject = sess.Get<SubClass>(id);
                        subClassObject.ClassID = subClassData.ClassID;
                        subClassObject.SubClassName = subClassData.SubClassName;
                        subClassObject.ShortName = subClassData.ShortName;
                        subClassObject.MaxWeight = subClassData.MaxWeight;
                        subClassObject.IsOverloaded = subClassData.IsOverloaded;
                        subClassObject.VehicleHeight = subClassData.VehicleHeight;
                        subClassObject.VehicleAxle = subClassData.VehicleAxle;
                        subClassObject.Active = subClassData.Active;
                        subClassObject.SubClassOrder = subClassData.SubClassOrder;
                        subClassObject.ShortcutKey = subClassData.ShortcutKey;
                        subClassObject.IsExempted = subClassData.IsExempted;
                        subClassObject.NextOverloadClassID = subClassData.NextOverloadClassID;
                        subClassObject.ModifyBy = userID;
                        subClassObject.ModifyDate = DateTime.Now;
                        //Image View Control
                        if (readSubClassImage != null && readSubClassImage != "")
                        {
                            string url = Environment.CurrentDirectory + "/wwwroot/Temp/" + readSubClassImage;
                            string savepath = Environment.CurrentDirectory + "/wwwroot/Upload/Subclass/" + subClassData.ShortName + "_" + readSubClassImage;
                            if (System.IO.File.Exists(url))
                            {
                                byte[] BinaryData = ConvertImageToByteArray(url);
                                subClassObject.ImageName = BinaryData;
                                HttpContext.Session.SetString("SubClassImageUrl", "");
                            }
                        }
                        using (var trans = sess.BeginTransaction())
                        {
                            sess.SaveOrUpdate(subClassObject);
                            trans.Commit();
                            // As in Create, the list refresh runs after the commit and the whole
                            // Temp folder is then emptied.
                            HomeController.DTSLTablesList(5, sess, 0, loginInfo.PlazaID);
                            string path = Environment.CurrentDirectory + "/wwwroot/Temp/";
                            String[] filePaths = Directory.GetFiles(path);
                            foreach (String filePath in filePaths)
                            {
                                System.IO.File.Delete(filePath);
                            }
                            str = CommonMessage.UpdateMessage;
                        }
                    }
                    else
                    {
                        // The count includes the record being edited, so submitting a record's own
                        // unchanged order with checkDupli true returns the order-exists message.
                        int getMaxSubClassOrder = sess.Query<SubClass>().Where(x => x.SubClassOrder == subClassData.SubClassOrder).Count();
                        if(getMaxSubClassOrder == 0)
                        {
                            SubClass subClassObject = sess.Get<SubClass>(id);
                            subClassObject.ClassID = subClassData.ClassID;
                            subClassObject.SubClassName = subClassData.SubClassName;
                            subClassObject.ShortName = subClassData.ShortName;
                            subClassObject.MaxWeight = subClassData.MaxWeight;
                            subClassObject.IsOverloaded = subClassData.IsOverloaded;
                            subClassObject.VehicleHeight = subClassData.VehicleHeight;
                            subClassObject.VehicleAxle = subClassData.VehicleAxle;
                            subClassObject.Active = subClassData.Active;
                            subClassObject.SubClassOrder = subClassData.SubClassOrder;
                            subClassObject.ShortcutKey = subClassData.ShortcutKey;
                            subClassObject.IsExempted = subClassData.IsExempted;
                            subClassObject.NextOverloadClassID = subClassData.NextOverloadClassID;
                            subClassObject.ModifyBy = userID;
                            subClassObject.ModifyDate = DateTime.Now;
                            //Image View Control
                            if (readSubClassImage != null && readSubClassImage != "")
                            {
                                string url = Environment.CurrentDirectory + "/wwwroot/Temp/" + readSubClassImage;
                                string savepath = Environment.CurrentDirectory + "/wwwroot/Upload/Subclass/" + subClassData.ShortName + "_" + readSubClassImage;
                                if (System.IO.File.Exists(url))
                                {
                                    byte[] BinaryData = ConvertImageToByteArray(url);
                                    subClassObject.ImageName = BinaryData;
                                    HttpContext.Session.SetString("SubClassImageUrl", "");
                                }
                            }
                            using (var trans = sess.BeginTransaction())
                            {
                                sess.SaveOrUpdate(subClassObject);
                                trans.Commit();
                                HomeController.DTSLTablesList(5, sess, 0, loginInfo.PlazaID);
                                string path = Environment.CurrentDirectory + "/wwwroot/Temp/";
                                String[] filePaths = Directory.GetFiles(path);
                                foreach (String filePath in filePaths)
                                {
                                    System.IO.File.Delete(filePath);
                                }
                            }
                            str = CommonMessage.UpdateMessage;
                        }
                        else if(getMaxSubClassOrder!=0)
                        {
                            str = "[{\"status\":\"\", \"Message\":\"SubClass order already exists\"}]";
                        }
                    }
                    // Logged as an edit even when the update was refused for a taken order.
                    WriteLog(LogType.Edit, "Sub Class", HttpContext.Session.GetString("UserInfo"), "");
                }
                catch (Exception ex)
                {
                    str = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                    WriteLog(LogType.EditError, "Sub Class", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    sess.Close();
                }
            }
            return str;
        }

        /// <summary>
        /// Takes the record as JSON: operation 1 calls Create and operation 2 calls Edit with the
        /// ID read from that JSON; any other number returns an empty string, and Create and Edit
        /// repeat the right check themselves.
        /// </summary>
        [HttpPost]
        public string SaveUpdateSubClass(int operationType, string jsonData, bool checkDupli)
        {
            string result = string.Empty;
            try
            {
                var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                {
                    SubClass objRes = JsonConvert.DeserializeObject<SubClass>(jsonData);
                    switch (operationType)
                    {
                        case 1:
                            result = Create(objRes);
                            break;
                        case 2:
                            result = Edit(objRes.ID, objRes, checkDupli);
                            break;
                    }
                }
                else
                {
                    result = "[{\"status\": \"noright\"}]";
                }
            }
            catch (Exception e)
            {
                // Deserialization failures end here, and the exception message is placed inside
                // the JSON reply text.
                result = "[{\"status\": \"warning\", \"Message\":\"Error  " + e.Message + "\"}]";
                WriteLog(LogType.Error, "Sub Class", HttpContext.Session.GetString("UserInfo"), e.Message);
            }
            return result;
        }


        /// <summary>
        /// Runs the SQL held in Models_Adm.SubClassMaster.GetAllSubClass, maps alias CS to
        /// ShowSubClass entities and serializes the list to a JSON array; on failure the error is
        /// logged and an empty string is returned.
        /// </summary>
        [HttpPost]
        public string GetList()
        {
            string result = "";

            using (var sess = NHibernateHelper.OpenSession())
            {
                try
                {
                    IList readSubClassMaster = sess.CreateSQLQuery(Models_Adm.SubClassMaster.GetAllSubClass).AddEntity("CS", typeof(ShowSubClass)).List();
                    result = JsonConvert.SerializeObject(readSubClassMaster);
                }
                catch (Exception e)
                {
                    WriteLog(LogType.GetList, "Sub Class", HttpContext.Session.GetString("UserInfo"), e.Message);
                }
                finally
                {
                    sess.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the image bytes of one record, which Json.NET writes as a Base64 string; a
        /// record without an image or a missing id gives the text null, and an exception is
        /// ignored, leaving an empty string.
        /// </summary>
        [HttpPost]
        public string DisplayEditData(int id)
        {
            string data = "";
            using (var sess = NHibernateHelper.OpenSession())
            {
                try
                {
                    byte[] pictureURL = sess.Query<SubClass>().Where(x => x.ID == id).Select(x => x.ImageName).SingleOrDefault();
                    data = JsonConvert.SerializeObject(pictureURL);
                }
                catch (Exception)
                {

                }
                finally
                {
                    sess.Close();
                }
            }
            return data;
        }

        /// <summary>
        /// Soft delete: the row stays in the table, and only Active is set to 0 together with the
        /// modifying user and time; an unknown id throws on the first assignment and the reply
        /// becomes the No delete alert.
        /// </summary>
        [HttpPost]
        public String Delete(int id)
        {
            using (var sess = NHibernateHelper.OpenSession())
            {
                string str = CommonMessage.DeleteSatus;
                try
                {
                    var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                    {
                        int userID = Convert.ToInt32(loginInfo.UserID);
                        SubClass subclassObj = sess.Get<SubClass>(id);
                        subclassObj.Active = 0;
                        subclassObj.ModifyBy = userID;
                        subclassObj.ModifyDate = DateTime.Now;

                        using (var trans = sess.BeginTransaction())
                        {
                            sess.Save(subclassObj);
                            trans.Commit();
                            // Refreshes with the same arguments as Create and Edit, after the
                            // commit, but leaves the Temp folder untouched.
                            HomeController.DTSLTablesList(5, sess, 0, loginInfo.PlazaID);
                            str = CommonMessage.DeleteSatus;
                        }
                        WriteLog(LogType.Delete, "Sub Class", HttpContext.Session.GetString("UserInfo"), "");
                    }
                    else
                    {
                        str = "[{\"status\": \"noright\"}]";
                    }
                }
                catch (Exception ex)
                {
                    str = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                    WriteLog(LogType.DeleteError, "Sub Class", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    sess.Close();
                }
                return str;
            }
        }
    }
}
