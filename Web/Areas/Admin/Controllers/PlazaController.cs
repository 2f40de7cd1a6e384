/*
 * Admin endpoints that render the plaza page and create, edit, list and soft-delete plaza records,
 * each returning a JSON-style status string built from an NHibernate session opened per request.
 * SaveUpdatePlaza deserializes the posted plaza and dispatches to Create or Edit by operation
 * type, and both re-check the PageWrite right themselves. A receipt logo is uploaded separately:
 * Uploader writes the file into wwwroot/Temp and GetPathAndFilename records its name in the
 * session key "PlazaImageUrl". Create or Edit later reads that key, loads the file bytes into
 * ReceiptLogo, clears the key and deletes the temp file after committing. Inside the same
 * transaction, rows stored with PlazaID 0 in related tables are copied as templates for the plaza.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using NHibernate;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http.Headers;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.Web.Controllers;
using RalleLor.TMS.CommonLibrary.Configuration.Models;
using Microsoft.AspNetCore.Hosting;
using System.Threading.Tasks;

namespace RalleLor.TMS.Web.Areas.Admin.Controllers
{
    using ISession = NHibernate.ISession;
    public class PlazaController : Controller
    {
        #region Setting Form
        private IHostingEnvironment hostingEnvironment;
        public IActionResult Index()
        {
            // The login object is deserialized from session JSON, so it is serialized back under
            // the same key once OpenPage has used it.
            var objLoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

            // HelperController.OpenPage receives the view, the login data and the request path,
            // and its result is what the action returns.
            IActionResult result = new HelperController().OpenPage(View(), objLoginInfo, this.Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", objLoginInfo);
            return result;
        }
        #endregion        
        #region Saveform & Update Code
        /// <summary>
        /// Returns a status string for the client rather than a view. The newPlaza argument comes
        /// from model binding on a direct post, or from SaveUpdatePlaza.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Create(Plaza newPlaza, string jsonDataPlaza)
        {
            // The rights check runs before any session is opened, so a user without PageWrite gets
            // "noright" and nothing touches the database.
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
            string strMessage = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    //Check Duplicate Record
                    List<Plaza> cnt = session.Query<Plaza>().Where(x => x.Description == newPlaza.Description).ToList();
                    // The duplicate test is exact equality on Description across all plazas,
                    // active or not, so any existing row with the same text blocks the insert.
                    if (cnt.Count == 0)
                    {
                        var objLoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        // The approval flag is converted once and stored as the new row's
                        // IsApproved value.
                        int ApprovalRequired = Convert.ToInt32(objLoginInfo.IsApprovalRequired);
                        int AddedBy = Convert.ToInt32(objLoginInfo.UserID);
                        // The plaza insert and the template copies share this transaction. If
                        // anything throws before Commit, disposing the uncommitted transaction
                        // rolls all of them back.
                        using (ITransaction transaction = session.BeginTransaction())
                        {
                            //Start Add Plaza Information
                        
                            int? MaxNo = session.Query<Plaza>().Max(x => (int?)x.ID);
                            // The ID is one more than the current maximum. For example, a maximum
                            // of 41 gives 42, while an empty table (null) or a maximum of 0 gives
                            // 1.
                            MaxNo = MaxNo == 0 || MaxNo == null ? 1 : Convert.ToInt32(MaxNo) + 1;
                            newPlaza.ID = (int)MaxNo;
                            newPlaza.IsApproved = ApprovalRequired;

                            // This is the temp file name that GetPathAndFilename stored when the
                            // logo was uploaded, and it is empty or null if nothing is pending.
                            string imagePath1 = HttpContext.Session.GetString("PlazaImageUrl");
                            // With no pending upload, the logo is forced to null, so a logo bound
                            // from the request is not kept on create.
                            if (imagePath1 == null || imagePath1 == "")
                            {
                                newPlaza.ReceiptLogo = null;
                            }
                            else if (imagePath1 != "")
                            {
                                // This builds the same folder that GetPathAndFilename writes into,
                                // so the stored name resolves to the uploaded file.
                                var ImagepathAndFilename = Environment.CurrentDirectory + "/wwwroot/Temp/" + imagePath1;
                                // If the named file is gone, ReceiptLogo keeps whatever value
                                // model binding gave it.
                                if (System.IO.File.Exists(ImagepathAndFilename))
                                {
                                    byte[] imgByteArr = ConvertImageToByteArray(ImagepathAndFilename);
                                    newPlaza.ReceiptLogo = imgByteArr;
                                    // Clearing the key keeps a later save in this session from
                                    // attaching the same image again.
                                    HttpContext.Session.SetString("PlazaImageUrl", "");
                                }
                            }

                            // When the login requires approval (value 1), the creator is also
                            // recorded as approver with the current time.
                            if (objLoginInfo.IsApprovalRequired == 1)
                            {
                                newPlaza.ApprovedBy = objLoginInfo.UserID;
                                newPlaza.ApprovedDate = DateTime.Now;
                            }

                            newPlaza.AddedDate = DateTime.Now;
                            newPlaza.AddedBy = AddedBy;
                            // SaveOrUpdate is given an object whose ID is already set from the
                            // max+1 value above.
                            session.SaveOrUpdate(newPlaza);

                            // HomeController.DTSLTablesList runs with the open session and the
                            // logged-in user's PlazaID, before the commit.
                            HomeController.DTSLTablesList(2, session, 0, objLoginInfo.PlazaID, null);
                            // This copies receipt-body template rows for the new ID and adds
                            // nothing if rows for that plaza already exist.
                            SaveRecordsInLaneReceiptBody(newPlaza.ID, session);
                            // Only plazas flagged IsSource = 1 get copies of the DTSL_CT template
                            // rows.
                            if (newPlaza.IsSource == 1)
                            {
                                SaveRecordsInDTSL_CTTable(newPlaza.ID, session);
                            }

                            //End Add Plaza Information                  
                            transaction.Commit();

                            // The temp file is deleted only after Commit succeeds, so a failed
                            // save leaves the upload on disk for a retry.
                            string path = Environment.CurrentDirectory + "/wwwroot/Temp/";
                        
                            string[] files = Directory.GetFiles(path);

                            foreach (string file in files)
                            {
                                // Matching is by bare file name. When imagePath1 is null no name
                                // equals it, so nothing is deleted.
                                if (Path.GetFileName(file) == imagePath1)
                                    System.IO.File.Delete(file);
                            }                            

                        }//END transaction

                        // The CommonMessage text replaces the default success string on the saved
                        // path.
                        strMessage = CommonMessage.SaveMessage;
                    }
                    else
                    {
                        strMessage = CommonMessage.DuplicateMessage;
                    }
                    // This log entry is written for both the saved and the duplicate outcomes.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Save, "Plaza", HttpContext.Session.GetString("UserInfo"), "", 1);

                }
                catch (Exception ex)
                {
                    // Any exception from the query, the save, the copies or the file cleanup ends
                    // here. The client gets a generic alert while ex.Message goes to the log, even
                    // when the failure came from the cleanup after Commit had already stored the
                    // plaza.
                    strMessage = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.SaveError, "Plaza", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    // Close runs in every case before the using block disposes the session.
                    session.Close();
                }
            }
            return strMessage;
        }

        /// <summary>
        /// The plaza is loaded by id and overwritten field by field from plazaData. When checkDupli
        /// is true, the Description duplicate test runs first; when it is false, the test is
        /// skipped.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Edit(int id, Plaza plazaData, string jsonDataPlaza, bool checkDupli)
        {
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
            string rsg = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    var objLoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    int UserId = Convert.ToInt32(objLoginInfo.UserID);

                    string imagePath1 = HttpContext.Session.GetString("PlazaImageUrl");
                    // Without the duplicate check the update goes straight through, even if
                    // another plaza already has the same Description.
                    if (checkDupli == false)
                    {
                        // NHibernate's Get returns null for an unknown id, so the first assignment
                        // then throws and the client receives "Not Update."
                        Plaza up = session.Get<Plaza>(id);
                        // Only the fields listed are copied. AddedBy, AddedDate, IsApproved, the
                        // approval fields and the existing ReceiptLogo keep their stored values.
                        up.ProjectID = plazaData.ProjectID;
                        up.PlazaCode = plazaData.PlazaCode;
                        up.Description = plazaData.Description;
                        up.ShortDescription = plazaData.ShortDescription;
                        up.PlazaName = plazaData.PlazaName;
                        up.FromDist = plazaData.FromDist;
                        up.ToDist = plazaData.ToDist;
                        up.PlazaAddress = plazaData.PlazaAddress;
                        up.ServerIpAddress = plazaData.ServerIpAddress;
                        up.Address = plazaData.Address;
                        up.Phone = plazaData.Phone;
                        up.TotalLanes = plazaData.TotalLanes;
                        up.TotalUPLanes = plazaData.TotalUPLanes;
                        up.TotalDownLanes = plazaData.TotalDownLanes;
                        up.Latitude = plazaData.Latitude;
                        up.Longitude = plazaData.Longitude;
                        up.GeoCode = plazaData.GeoCode;
                        up.AgencyCode = plazaData.AgencyCode;
                        up.AcquirerId = plazaData.AcquirerId;
                        up.PlazaLoc = plazaData.PlazaLoc;
                        up.IsVartual = plazaData.IsVartual;
                        up.IsSource = plazaData.IsSource;
                        up.PlazaType = plazaData.PlazaType;
                        up.PlazaUnder = plazaData.PlazaUnder;
                        up.PlazaChaniesNo = plazaData.PlazaChaniesNo;
                        up.PlazaOwner = plazaData.PlazaOwner;
                        up.OSIID = plazaData.OSIID;
                        up.SIPCBPosition = plazaData.SIPCBPosition;
                        up.OSIPlazaID = plazaData.OSIPlazaID;
                        up.PlazaOrder = plazaData.PlazaOrder;
                        up.Distance = plazaData.Distance;
                        up.PlazaDirection = plazaData.PlazaDirection;
                        up.PlazaAPIPath = plazaData.PlazaAPIPath;
                        up.FastagConfiguration = plazaData.FastagConfiguration;
                        up.Active = plazaData.Active;
                        up.ModifyBy = UserId;
                        up.ModifyDate = DateTime.Now;
                        up.SWBUP = plazaData.SWBUP;
                        up.SWBDown = plazaData.SWBDown;

                        // The stored logo is replaced only when an upload is pending and its temp
                        // file exists; otherwise the current logo stays.
                        if (imagePath1 != null && imagePath1 != "" && imagePath1 != "")
                        {
                            var ImagepathAndFilename = Environment.CurrentDirectory + "/wwwroot/Temp/" + imagePath1;
                            if (System.IO.File.Exists(ImagepathAndFilename))
                            {
                                byte[] imgByteArr = ConvertImageToByteArray(ImagepathAndFilename);
                                up.ReceiptLogo = imgByteArr;
                                HttpContext.Session.SetString("PlazaImageUrl", "");
                            }
                        }                            


                        using (ITransaction transaction = session.BeginTransaction())
                        {
                            //Start Edit Plaza Information
                            session.Save(up);

                            // When called through SaveUpdatePlaza, plazaData.ID and id hold the
                            // same value, so the copies target the edited plaza.
                            if (plazaData.IsSource == 1)
                            {
                                // This branch adds template rows only when the plaza has none yet,
                                // so a plaza switched to IsSource on edit receives its DTSL_CT
                                // rows the first time.
                                SaveRecordsInDTSL_CTTable(plazaData.ID, session);
                            }
                            // Repeated edits add no receipt-body rows once the plaza has any.
                            SaveRecordsInLaneReceiptBody(plazaData.ID, session);
                            transaction.Commit();

                            // Here DTSLTablesList runs after the commit, while Create calls it
                            // before committing.
                            HomeController.DTSLTablesList(2, session, 0, objLoginInfo.PlazaID, null);

                            // This is the same cleanup as in Create: it removes only the temp file
                            // whose name was pending in the session.
                            string path = Environment.CurrentDirectory + "/wwwroot/Temp/";
                        
                            string[] files = Directory.GetFiles(path);

                            foreach (string file in files)
                            {
                                if (Path.GetFileName(file) == imagePath1)
                                    System.IO.File.Delete(file);
                            }
                            rsg = CommonMessage.UpdateMessage;



                        }
                    }
                    else
                    {
                        // The plaza being edited also matches when its Description is unchanged,
                        // so this branch returns the duplicate message in that case.
                        List<Plaza> countCI = session.Query<Plaza>().Where(x => x.Description == plazaData.Description).ToList();
                        if (countCI.Count == 0)
                        {
                            // This is the same field-by-field copy as in the unchecked branch,
                            // applied only after the duplicate test passes.
                            Plaza up = session.Get<Plaza>(id);
                            up.ProjectID = plazaData.ProjectID;
                            up.PlazaCode = plazaData.PlazaCode;
                            up.Description = plazaData.Description;
                            up.ShortDescription = plazaData.ShortDescription;
                            up.PlazaName = plazaData.PlazaName;
                            up.FromDist = plazaData.FromDist;
                            up.ToDist = plazaData.ToDist;
                            up.PlazaAddress = plazaData.PlazaAddress;
                            up.ServerIpAddress = plazaData.ServerIpAddress;
                            up.Address = plazaData.Address;
                            up.Phone = plazaData.Phone;
                            up.TotalLanes = plazaData.TotalLanes;
                            up.TotalUPLanes = plazaData.TotalUPLanes;
                            up.TotalDownLanes = plazaData.TotalDownLanes;
                            up.Latitude = plazaData.Latitude;
                            up.Longitude = plazaData.Longitude;
                            up.GeoCode = plazaData.GeoCode;
                            up.AgencyCode = plazaData.AgencyCode;
                            up.AcquirerId = plazaData.AcquirerId;
                            up.PlazaLoc = plazaData.PlazaLoc;
                            up.IsVartual = plazaData.IsVartual;
                            up.IsSource = plazaData.IsSource;
                            up.PlazaType = plazaData.PlazaType;
                            up.PlazaUnder = plazaData.PlazaUnder;
                            up.PlazaChaniesNo = plazaData.PlazaChaniesNo;
                            up.PlazaOwner = plazaData.PlazaOwner;
                            up.OSIID = plazaData.OSIID;
                            up.SIPCBPosition = plazaData.SIPCBPosition;
                            up.OSIPlazaID = plazaData.OSIPlazaID;
                            up.PlazaOrder = plazaData.PlazaOrder;
                            up.Distance = plazaData.Distance;
                            up.PlazaDirection = plazaData.PlazaDirection;
                            up.PlazaAPIPath = plazaData.PlazaAPIPath;
                            up.FastagConfiguration = plazaData.FastagConfiguration;
                            up.Active = plazaData.Active;

                            up.ModifyBy = UserId;
                            up.ModifyDate = DateTime.Now;
                            up.SWBUP = plazaData.SWBUP;
                            up.SWBDown = plazaData.SWBDown;

                            // The logo is replaced only if a pending temp file exists, exactly as
                            // in the unchecked branch.
                            if (imagePath1 != null && imagePath1 != "" && imagePath1 != "")
                            {
                                var ImagepathAndFilename = Environment.CurrentDirectory + "/wwwroot/Temp/" + imagePath1;
                                if (System.IO.File.Exists(ImagepathAndFilename))
                                {
                                    byte[] imgByteArr = ConvertImageToByteArray(ImagepathAndFilename);
                                    up.ReceiptLogo = imgByteArr;
                                    HttpContext.Session.SetString("PlazaImageUrl", "");
                                }
                            }

                            // The save and the template copies commit together in this
                            // transaction.
                            using (ITransaction transaction = session.BeginTransaction())
                            {
                                //Start Edit Plaza Information
                                session.Save(up);

                                if (plazaData.IsSource == 1)
                                {
                                    SaveRecordsInDTSL_CTTable(plazaData.ID, session);
                                }

                                // Receipt-body templates are copied only if the plaza has no rows
                                // yet.
                                SaveRecordsInLaneReceiptBody(plazaData.ID, session);
                                transaction.Commit();

                                // This call runs after the commit and before the temp-file
                                // cleanup.
                                HomeController.DTSLTablesList(2, session, 0, objLoginInfo.PlazaID, null);
                                string path = Environment.CurrentDirectory + "/wwwroot/Temp/";
                        
                                string[] files = Directory.GetFiles(path);

                                foreach (string file in files)
                                {
                                    if (Path.GetFileName(file) == imagePath1)
                                        System.IO.File.Delete(file);
                                }
                               
                            }
                            // Set only when the update ran; the duplicate path below sets its own
                            // message.
                            rsg = CommonMessage.UpdateMessage;
                        }
                        else
                        {
                            rsg = CommonMessage.DuplicateMessage;
                        }
                   
                    }

                    // The update log is written for both the updated and the duplicate outcomes.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Update, "Plaza", HttpContext.Session.GetString("UserInfo"), "", 1);

                }
                catch (Exception ex)
                {
                    // Exceptions from Get, Save, Commit or the file cleanup all produce this
                    // alert, with ex.Message sent to the log.
                    rsg = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.UpdateError, "Plaza", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return rsg;
        }


        /// <summary>
        /// This is the single save entry point used by the client: operationType 1 creates and 2
        /// edits, with the plaza sent as JSON in jsonData.
        /// </summary>
        [HttpPost]
        public string SaveUpdatePlaza(int operationType, string jsonData, string jsonDataPlaza, bool checkDupli)
        {
            string message = string.Empty;
            try
            {
                var objLoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                // Create and Edit are called here as ordinary methods, so their own rights check
                // runs a second time inside them.
                if (HelperController.HasRight(objLoginInfo, HelperController.RightType.PageWrite))
                {
                    // A JSON parse failure throws here and is reported by the catch below with the
                    // exception text.
                    Plaza plaza = JsonConvert.DeserializeObject<Plaza>(jsonData);
                    // Any operationType other than 1 or 2 leaves message as an empty string.
                    switch (operationType)
                    {
                        case 1:
                            message = Create(plaza, jsonDataPlaza);
                            break;
                        case 2:
                            message = Edit(plaza.ID, plaza, jsonDataPlaza,  checkDupli);
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    message = "[{\"status\": \"noright\"}]";
                }
            }
            catch (Exception ex)
            {
                // This handles exceptions that Create and Edit do not catch themselves, such as
                // deserialization errors. Unlike their messages, this one embeds ex.Message in the
                // response.
                message = "[{\"status\": \"warning\", \"Message\":\"Error  " + ex.Message + "\"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.SaveError, "Plaza", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);

            }
            return message;
        }
        #endregion
        /// <summary>
        /// Returns every plaza row, including those with Active = 0, as a JSON array for the grid.
        /// </summary>
        [HttpPost]
        public string GetList() // Grid or List Page
        {
            string rslt = "";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {

                    List<Plaza> Data = session.Query<Plaza>().ToList();
                    rslt = JsonConvert.SerializeObject(Data);

                }
                catch (Exception ex)
                {
                    // On failure rslt stays "", so the client receives an empty string rather than
                    // an array.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ErrorLog, "Plaza", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);

                }
                finally
                {
                    session.Close();
                }
            }
            return rslt;
        }

        /// <summary>
        /// This is a soft delete: the row stays and only Active and the modify fields change. The
        /// plaza is found by id.
        /// </summary>
        [HttpPost]
        public string Delete(int plazaId, int id) // Delete Record
        {
            using (ISession session = NHibernateHelper.OpenSession())
            {
                string dr = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";
                try
                {
                    var objLoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (HelperController.HasRight(objLoginInfo, HelperController.RightType.PageWrite))
                    {
                        int UserId = Convert.ToInt32(objLoginInfo.UserID);
                        // Get returns null for an unknown id, so setting Active then throws and
                        // the "No delete." alert is returned.
                        Plaza del = session.Get<Plaza>(id);
                        del.Active = 0;
                        del.ModifyBy = UserId;
                        del.ModifyDate = DateTime.Now;
                        using (ITransaction transaction = session.BeginTransaction())
                        {
                            session.Save(del);
                            transaction.Commit();
                            // DTSLTablesList runs after the soft delete is committed, as in Edit.
                            HomeController.DTSLTablesList(2, session, 0, objLoginInfo.PlazaID, null);
                            dr = CommonMessage.DeleteSatus;
                        }
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Delete, "Plaza", HttpContext.Session.GetString("UserInfo"), "", 1);
                    }
                    else
                    {
                        dr = "[{\"status\": \"noright\"}]";
                    }
                }
                catch (Exception ex)
                {
                    dr = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DeleteError, "Plaza", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
                return dr;
            }
        }

        #region Image Controller
        /// <summary>
        /// ASP.NET Core's container supplies the hosting environment when it creates the
        /// controller.
        /// </summary>
        public PlazaController(IHostingEnvironment hostingEnvironment)
        {
            this.hostingEnvironment = hostingEnvironment;
        }

        /// <summary>
        /// Each posted file is written to wwwroot/Temp under a cleaned, uniquified name. With
        /// several files, the session key holds only the last name written, since
        /// GetPathAndFilename overwrites it each time.
        /// </summary>
        [HttpPost]
        public async Task<IActionResult> Uploader(IList<IFormFile> files)
        {
            try
            {
                var objLoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                if (!HelperController.HasRight(objLoginInfo, HelperController.RightType.PageWrite))
                {
                    return Unauthorized();
                }
                foreach (var formFile in files)
                {
                    // The Content-Disposition file name arrives quoted, so the quotes are trimmed
                    // before the name is cleaned.
                    string filename = ContentDispositionHeaderValue.Parse(formFile.ContentDisposition).FileName.ToString().Trim('"');
                    filename = EnsureCorrectFilename(filename);
                    // When HelperController.UniqueImageName returns null, the file is skipped and
                    // nothing is written or recorded.
                    filename = HelperController.UniqueImageName(filename);
                    if (filename == null)
                    {
                        continue;
                    }

                    string path = GetPathAndFilename(filename);
                    // File.Create overwrites an existing file of the same name.
                    using (FileStream output = System.IO.File.Create(path))
                    {
                        await formFile.CopyToAsync(output);
                    }

                }

            }
            catch (Exception)
            {
            }

            // The same view is returned whether the files were written, the right was present, or
            // an exception was caught above.
            return View("CreatePlaza");
        }


        /// <summary>
        /// Reduces a client-supplied name to its last path segment. Backslashes are stripped by
        /// hand because Path.GetFileName treats only the platform's separators as separators.
        /// </summary>
        private string EnsureCorrectFilename(string filename)
        {
            // For example, "C:\pics\logo.png" becomes "logo.png".
            if (filename.Contains("\\"))
            {
                filename = filename.Substring(filename.LastIndexOf("\\") + 1);
            }

            // This removes any forward-slash directory part, so "a/b.png" becomes "b.png".
            filename = Path.GetFileName(filename);

            return filename;
        }

        /// <summary>
        /// Creates the temp folder on first use, checks that the name resolves inside it, records
        /// the name in the session and returns the unresolved full path.
        /// </summary>
        private string GetPathAndFilename(string filename)
        {
            string path = Environment.CurrentDirectory + "/wwwroot/Temp/";
            if (!System.IO.Directory.Exists(path))
            {
                 System.IO.Directory.CreateDirectory(path);
            }

            var fullPath = path + filename;
            // GetFullPath collapses "." and ".." segments, so comparing resolved paths shows where
            // the name would actually land.
            string basePath = Path.GetFullPath(path);
            string resolvedPath = Path.GetFullPath(fullPath);
            // The path must start with the base and be longer than it. For example, "logo.png"
            // resolves to the base plus "logo.png" and passes, while a name resolving to the
            // folder itself has equal length and is rejected.
            if (string.IsNullOrEmpty(filename) || filename == "." || filename == ".."
                || !resolvedPath.StartsWith(basePath, StringComparison.Ordinal)
                || resolvedPath.Length == basePath.Length)
            {
                throw new InvalidOperationException("Invalid file name.");
            }
            // The session key is set only after validation passes, so a rejected name leaves any
            // earlier pending name in place.
            HttpContext.Session.SetString("PlazaImageUrl", filename);

            return fullPath;
        }

        /// <summary>
        /// Reads the whole file into an array sized from the stream length; an empty file yields a
        /// zero-length array.
        /// </summary>
        public static byte[] ConvertImageToByteArray(string imagePath)
        {
            byte[] imgByteArr = null;

            FileStream fileStream = new FileStream(imagePath, FileMode.Open, FileAccess.Read);
            // Disposing the BinaryReader also closes the FileStream it wraps.
            using (BinaryReader br = new BinaryReader(fileStream))
            {
                imgByteArr = new byte[br.BaseStream.Length];
                for (int i = 0; i < br.BaseStream.Length; i++)
                    imgByteArr[i] = br.ReadByte();
            }
            return imgByteArr;
        }

        /// <summary>
        /// Rows with PlazaID 0 act as templates. They are copied for plazaid only if that plaza has
        /// no rows yet and at least one template exists, so repeated calls add nothing.
        /// </summary>
        public void SaveRecordsInDTSL_CTTable(int plazaid, ISession session)
        {
            List<DTSL_CTTableAllRecords> templateRows = session.Query<DTSL_CTTableAllRecords>().Where(x => x.PlazaID == 0).ToList();
            List<DTSL_CTTableAllRecords> plazaRows = session.Query<DTSL_CTTableAllRecords>().Where(x => x.PlazaID == plazaid).ToList();
            int MaxNo = 0;
            if (plazaRows.Count == 0 && templateRows.Count > 0)
            {
                // Templates exist at this point, so the table is non-empty and Max has a value.
                // New IDs continue from it: a maximum of 120 with three templates gives 121, 122
                // and 123.
                MaxNo = session.Query<DTSL_CTTableAllRecords>().Max(x => x.CTDTSLID).Value;
                foreach (var res in templateRows)
                {
                    DTSL_CTTableAllRecords newRow = new DTSL_CTTableAllRecords();
                    MaxNo = (MaxNo == 0) ? 1 : MaxNo + 1;
                    newRow.CTDTSLID = MaxNo;
                    newRow.ProjectID = res.ProjectID;
                    newRow.PlazaID = plazaid;
                    newRow.TableValue = res.TableValue;
                    newRow.TablesName = res.TablesName;
                    newRow.Description = res.Description;
                    newRow.TableType = res.TableType;
                    newRow.LaneTableValue = res.LaneTableValue;
                    newRow.DefaultTFDStatus = res.DefaultTFDStatus;
                    newRow.PlazaTFDStatus = res.PlazaTFDStatus;
                    newRow.CTTFDStatus = res.CTTFDStatus;
                    newRow.TableFieldsList = res.TableFieldsList;
                    newRow.TablePrimaryKey = res.TablePrimaryKey;
                    newRow.CPlazaID = res.CPlazaID;
                    newRow.LastSynchDateTime = res.LastSynchDateTime;
                    newRow.Active = res.Active;
                    session.Save(newRow);
                }
                // The log entry is written only when rows were actually copied.
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Save, "Plaza", HttpContext.Session.GetString("UserInfo"), "| Plaza created in Dtsltableslist_ct table | Detail -  Plaza ID : " + plazaid.ToString() + " is created", 1);
            }
        }

        /// <summary>
        /// Copies LaneDirection template rows (PlazaID 0) for a plaza that has none yet. AddedBy is
        /// set to the current user and AddedDate and ApprovedDate to now, while the other audit
        /// fields come from the template.
        /// </summary>
        public void SaveRecordsInLaneDirection(int plazaid, ISession session)
        {
            LoginInfo objLoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            List<LaneDirection> templateRows = session.Query<LaneDirection>().Where(x => x.PlazaID == 0).ToList();
            List<LaneDirection> plazaRows = session.Query<LaneDirection>().Where(x => x.PlazaID == plazaid).ToList();
            int MaxNo = 0;
            if (plazaRows.Count == 0 && templateRows.Count > 0)
            {
                // IDs continue from the table's current maximum, one per copied row.
                MaxNo = session.Query<LaneDirection>().Max(x => (int?)x.ID).Value;
                foreach (var res in templateRows)
                {
                    LaneDirection newRow = new LaneDirection();
                    MaxNo = (MaxNo == 0) ? 1 : MaxNo + 1;
                    newRow.ID = MaxNo;
                    newRow.ProjectID = res.ProjectID;
                    newRow.PlazaID = plazaid;
                    newRow.Description = res.Description;
                    newRow.DirectionType = res.DirectionType;
                    newRow.LDirection = res.LDirection;
                    newRow.CPlazaID = res.CPlazaID;
                    newRow.Active = res.Active;
                    newRow.AddedBy = objLoginInfo.UserID;
                    newRow.AddedDate = DateTime.Now;
                    newRow.IsApproved = res.IsApproved;
                    newRow.ApprovedDate = DateTime.Now;
                    newRow.ApprovedBy = res.ApprovedBy;
                    newRow.ModifyBy = res.ModifyBy;
                    newRow.ModifyDate = res.ModifyDate;
                    session.Save(newRow);
                }
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Save, "Plaza", HttpContext.Session.GetString("UserInfo"), "| Plaza created in MLaneDirection table | Detail -  Plaza ID : " + plazaid.ToString() + " is created", 1);
            }
        }
        /// <summary>
        /// Copies LaneReceiptBody template rows (PlazaID 0) for a plaza with no rows yet. Both
        /// Create and Edit call it inside their transaction.
        /// </summary>
        public void SaveRecordsInLaneReceiptBody(int plazaid, ISession session)
        {
            LoginInfo objLoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            // The start time is one second early because each row adds a second before using it,
            // so the first row gets the current time.
            DateTime addedDate = DateTime.Now.AddSeconds(-1);
            List<LaneReceiptBody> templateRows = session.Query<LaneReceiptBody>().Where(x => x.PlazaID == 0).ToList();
            List<LaneReceiptBody> plazaRows = session.Query<LaneReceiptBody>().Where(x => x.PlazaID == plazaid).ToList();
            int MaxNo = 0;
            if (plazaRows.Count == 0 && templateRows.Count > 0)
            {
                MaxNo = session.Query<LaneReceiptBody>().Max(x => (int?)x.ID).Value;
                foreach (var res in templateRows)
                {
                    LaneReceiptBody newRow = new LaneReceiptBody();
                    MaxNo = (MaxNo == 0) ? 1 : MaxNo + 1;
                    newRow.ID = res.ID;
                    newRow.ProjectID = res.ProjectID;
                    newRow.PlazaID = plazaid;
                    newRow.ReceiptBodyType = res.ReceiptBodyType;
                    newRow.ReceiptBodyTypeDesc = res.ReceiptBodyTypeDesc;
                    newRow.ReceiptBodyLabel = res.ReceiptBodyLabel;
                    newRow.ReceiptUOM = res.ReceiptUOM;
                    newRow.SequenceNo = res.SequenceNo;
                    newRow.CPlazaID = res.CPlazaID;
                    newRow.Active = res.Active;
                    newRow.AddedBy = objLoginInfo.UserID;
                    // AddedDate increases per row: three templates at 10:00:00 get 10:00:00,
                    // 10:00:01 and 10:00:02.
                    addedDate = addedDate.AddSeconds(1);
                    newRow.AddedDate = addedDate;
                    newRow.IsApproved = res.IsApproved;
                    newRow.ApprovedDate = DateTime.Now;
                    newRow.ApprovedBy = res.ApprovedBy;
                    newRow.ModifyBy = res.ModifyBy;
                    newRow.ModifyDate = res.ModifyDate;
                    session.Save(newRow);
                }
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Save, "Plaza", HttpContext.Session.GetString("UserInfo"), "| Plaza created in MLaneReceiptBody table | Detail -  Plaza ID : " + plazaid.ToString() + " is created", 1);
            }
        }

        /// <summary>
        /// An id of "0" clears the pending logo name so the next Create or Edit attaches no upload.
        /// Any other id leaves the session unchanged, and the reply is always "ok".
        /// </summary>
        [HttpPost]
        public string Updateimgfile(string id)
        {

            if (id == "0")

                HttpContext.Session.SetString("PlazaImageUrl", "");

            return "ok";

        }
        #endregion

    }
}
