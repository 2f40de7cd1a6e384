/*
 * Manages agency records through NHibernate sessions and returns hand-built JSON status strings or
 * serialized entities to the client. An agency logo travels in two steps. Uploader writes each
 * file to wwwroot/Temp and stores its name in the session key AgencyImageUrl. A later Create or
 * Edit (usually reached through SaveUpdateAgency) moves that file into wwwroot/Upload/Agency and
 * prefixes it with the short name. The key is then cleared, and any temp file still carrying the
 * pending name is deleted. UpdateLogoPath("0") discards a pending logo. Each write action first
 * checks the PageWrite right on the LoginInfo held in session.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.Web.Controllers;

namespace RalleLor.TMS.Web.Areas.Admin.Controllers
{
    using CommonLibrary = RalleLor.TMS.CommonLibrary.CommonLibrary;
    [Area("Admin")]
    public class AgencyController : Controller
    {
        /// <summary>
        /// Injected through the constructor; the file paths below are built from
        /// Environment.CurrentDirectory instead.
        /// </summary>
        private IHostingEnvironment hostingEnvironment;      

        // GET: /<controller>/
        public IActionResult Index()
        {
            
            // LoginInfo is read from session and written back afterwards, so any change OpenPage
            // makes to the object persists for later requests.
            var LoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

            IActionResult Result = new HelperController().OpenPage(View(), LoginInfo, this.Request.Path.ToString());

            HttpContext.Session.SetObjectAsJson("LoginInfo", LoginInfo);

            return Result;

        }

        /// <summary>
        /// Inserts a new agency unless another row already has the same AgencyName. The result is
        /// one of the JSON strings: noright, a CommonMessage save or duplicate text, or an alert on
        /// any exception.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Create(Agency newAgency)
        {
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
            // Default reply; it is replaced by CommonMessage.SaveMessage or DuplicateMessage on
            // every path that does not throw.
            string returnMsg = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // Captured before the logo handling below clears the session key, so the
                    // temp-file cleanup still knows which name was pending.
                    string pendingImage = HttpContext.Session.GetString("AgencyImageUrl");
                    // Exact name match only; any hit makes the reply DuplicateMessage and nothing
                    // is written.
                    List<Agency> list = session.Query<Agency>().Where(x => x.AgencyName == newAgency.AgencyName).ToList();

                    if (list.Count == 0)
                    {
                        LoginInfo LoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        // IsApprovalRequired is copied into IsApproved, so 1 marks the new row
                        // approved and 0 leaves it unapproved.
                        int IsApprove = Convert.ToInt32(LoginInfo.IsApprovalRequired);
                        int UserID = Convert.ToInt32(LoginInfo.UserID);
                        int PlazaID = Convert.ToInt32(LoginInfo.PlazaID);
                        using (var transaction = session.BeginTransaction())
                        {
                            // The next ID is the current maximum plus one, with an empty table
                            // (Max gives null) or a maximum of 0 giving 1. Example: a highest ID
                            // of 7 gives 8. Max is queried up to three times here.
                            newAgency.ID = (session.Query<Agency>().Max(x => (int?)x.ID) == 0 ||                                    
                                            session.Query<Agency>().Max(x => (int?)x.ID) == null) ? 1 : ((Convert.ToInt32(session.Query<Agency>().Max(x => (int?)x.ID) )) + 1);

                            newAgency.IsApproved = IsApprove;

                            string filename = HttpContext.Session.GetString("AgencyImageUrl");
                            // Same logic as TakeUploadedLogo, except that with no pending upload
                            // the literal text "NULL" is stored instead of a previous path.
                            if (filename == null || filename == "")
                            {
                                newAgency.LogoPath = "NULL";
                            }
                            else if (filename != "")
                            {
                                string filePath = (System.Environment.CurrentDirectory + "/wwwroot/Temp/") + filename;
                                // Path.GetFileName keeps only the last segment of ShortName.
                                // Example: ShortName "ABC" and filename "logo1.png" give
                                // Upload/Agency/ABC_logo1.png.
                                string moveFilePath = (System.Environment.CurrentDirectory + "/wwwroot/Upload/Agency/") + Path.GetFileName(newAgency.ShortName) + "_" + filename;

                                // The move happens only when the temp file exists and the target
                                // does not. LogoPath is set to the target path either way.
                                if (System.IO.File.Exists(filePath) && !System.IO.File.Exists(moveFilePath))
                                {
                                    System.IO.File.Move(filePath, moveFilePath);
                                }
                                newAgency.LogoPath = "/Upload/Agency/" + Path.GetFileName(newAgency.ShortName) + "_" + filename;

                                // Clearing the key stops the same upload from being attached to
                                // the next record saved in this session.
                                HttpContext.Session.SetString("AgencyImageUrl", "");
                            }

                            // Only when approval is flagged as required is the approver recorded,
                            // using the current user and time.
                            if (LoginInfo.IsApprovalRequired == 1)
                            {
                                newAgency.ApprovedBy = LoginInfo.UserID;
                                newAgency.ApprovedDate = System.DateTime.Now;
                            }

                            newAgency.AddedDate = System.DateTime.Now;
                            newAgency.AddedBy = UserID;
                            // SaveOrUpdate with the assigned ID; the commit is what writes it, so
                            // an exception before it leaves nothing saved.
                            session.SaveOrUpdate(newAgency);
                            transaction.Commit();
                        }
                        returnMsg = CommonMessage.SaveMessage;
                    }
                    else
                    {
                        // The temp cleanup and save log below still run for a duplicate.
                        returnMsg = CommonMessage.DuplicateMessage;
                    }

                    // code for delete the uploaded temp file
                    string path = System.Environment.CurrentDirectory + "/wwwroot/Temp/";
                    // Deletes the temp file whose name equals the pending upload. After a
                    // successful move no such file remains, so this removes only files that were
                    // not moved, such as on a duplicate name or an existing target.
                    string[] filePaths = System.IO.Directory.GetFiles(path);
                    foreach (string filePath in filePaths)
                    {
                        if (Path.GetFileName(filePath) == pendingImage)
                            System.IO.File.Delete(filePath);
                    }

                    // Logged as a save even when the reply is DuplicateMessage.
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Save, "Agency", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    // Any exception, including a null LoginInfo, a missing Temp folder or a failed
                    // move, turns into this alert and an error log entry.
                    returnMsg = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Error, "Agency", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    // Explicit close before the using block disposes the session.
                    session.Close();
                }
            }
            return returnMsg;
        }

        /// <summary>
        /// Updates agency id by copying the editable fields onto the loaded entity. With checkDupli
        /// set, the update is refused when any row, this one included, already has the submitted
        /// AgencyName.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Edit(int id, Agency agencyData, bool checkDupli)
        {
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
            string returnMsg = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo LoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    string pendingImage = HttpContext.Session.GetString("AgencyImageUrl");
                    int UserID = Convert.ToInt32(LoginInfo.UserID);
                    // Without the duplicate check the update runs unconditionally.
                    if (checkDupli == false)
                    {
                        // session.Get returns null for an unknown id; the dereference below then
                        // throws and the reply becomes the "Not Update." alert.
                        Agency custData = session.Get<Agency>(id);

                        // Keeps the stored logo path unless an upload is pending in session.
                        agencyData.LogoPath = TakeUploadedLogo(agencyData.ShortName, custData.LogoPath);

                        custData.AgencyName = agencyData.AgencyName;
                        custData.ShortName = agencyData.ShortName;
                        custData.ContactPerson = agencyData.ContactPerson;
                        custData.PlazaManagerName = agencyData.PlazaManagerName;
                        custData.email = agencyData.email;
                        custData.submail = agencyData.submail;
                        custData.MobileNo = agencyData.MobileNo;
                        custData.PhoneNo = agencyData.PhoneNo;
                        custData.FaxNo = agencyData.FaxNo;
                        custData.OfficeAddress = agencyData.OfficeAddress;
                        custData.MailingAddress = agencyData.MailingAddress;
                        custData.ServiecTaxNo = agencyData.ServiecTaxNo;
                        custData.GSTNo = agencyData.GSTNo;
                        custData.RegNo = agencyData.RegNo;
                        custData.LogoPath = agencyData.LogoPath;
                        custData.Active = agencyData.Active;
                        custData.ModifyBy = UserID;
                        custData.ModifyDate = System.DateTime.Now;

                        using (var transaction = session.BeginTransaction())
                        {
                            // custData is already attached to the session, so committing flushes
                            // the changed fields as an update.
                            session.Save(custData);
                            transaction.Commit();
                            returnMsg = CommonMessage.UpdateMessage;
                        }

                    }
                    else
                    {
                        // The query does not exclude id, so keeping the record's own name with
                        // checkDupli true gives DuplicateMessage.
                        List<Agency> list = session.Query<Agency>().Where(x => x.AgencyName == agencyData.AgencyName).ToList();

                        if (list.Count == 0)
                        {
                            Agency custData = session.Get<Agency>(id);

                            agencyData.LogoPath = TakeUploadedLogo(agencyData.ShortName, custData.LogoPath);

                            custData.AgencyName = agencyData.AgencyName;
                            custData.ShortName = agencyData.ShortName;
                            custData.ContactPerson = agencyData.ContactPerson;
                            custData.PlazaManagerName = agencyData.PlazaManagerName;
                            custData.email = agencyData.email;
                            custData.submail = agencyData.submail;
                            custData.MobileNo = agencyData.MobileNo;
                            custData.PhoneNo = agencyData.PhoneNo;
                            custData.FaxNo = agencyData.FaxNo;
                            custData.OfficeAddress = agencyData.OfficeAddress;
                            custData.MailingAddress = agencyData.MailingAddress;
                            custData.ServiecTaxNo = agencyData.ServiecTaxNo;
                            custData.GSTNo = agencyData.GSTNo;
                            custData.RegNo = agencyData.RegNo;
                            custData.LogoPath = agencyData.LogoPath;
                            custData.Active = agencyData.Active;
                            custData.ModifyBy = UserID;
                            custData.ModifyDate = System.DateTime.Now;

                            using (var transaction = session.BeginTransaction())
                            {
                                session.Save(custData);
                                transaction.Commit();
                            }
                            returnMsg = CommonMessage.UpdateMessage;
                        }
                        else
                        {
                            returnMsg = CommonMessage.DuplicateMessage;
                        }
                    }

                    // code for delete the uploaded temp file
                    string path = System.Environment.CurrentDirectory + "/wwwroot/Temp/";
                    // Same temp cleanup as in Create; it runs for duplicates and for successful
                    // updates alike.
                    string[] filePaths = System.IO.Directory.GetFiles(path);
                    foreach (string filePath in filePaths)
                    {
                        if (Path.GetFileName(filePath) == pendingImage)
                            System.IO.File.Delete(filePath);
                    }

                    CommonLibrary.WriteLog(CommonLibrary.LogType.Update, "Agency", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    // Any exception while loading, moving or committing ends here with an
                    // EditError log.
                    returnMsg = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                    CommonLibrary.WriteLog(CommonLibrary.LogType.EditError, "Agency", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return returnMsg;
        }

        /// <summary>
        /// Entry point for the form: deserializes jsonData into an Agency, then operationType 1
        /// calls Create and 2 calls Edit. Any other value returns an empty string.
        /// </summary>
        [HttpPost]
        public string SaveUpdateAgency(int operationType, string jsonData, bool checkDupli)
        {
            string returnMsg = string.Empty;
            try
            {
                var LoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                // Assign Form data
                if (HelperController.HasRight(LoginInfo, HelperController.RightType.PageWrite))
                {
                    var agencyData = Newtonsoft.Json.JsonConvert.DeserializeObject<Agency>(jsonData);
                    // Create and Edit both overwrite LogoPath, Create from the session key and
                    // Edit from TakeUploadedLogo, so this value is not what gets stored.
                    agencyData.LogoPath = HttpContext.Session.GetString("AgencyImageUrl");

                    switch (operationType)
                    {
                        case 1:
                            returnMsg = Create(agencyData);
                            break;

                        case 2:
                            // The target id comes from the posted JSON, so Edit updates whatever
                            // ID the client sent.
                            returnMsg = Edit(agencyData.ID, agencyData, checkDupli);//id
                            break;
                    }
                }
                else { returnMsg = "[{\"status\": \"noright\"}]"; }
            }
            catch (System.Exception ex)
            {
                // Reached mostly through JSON deserialization or session errors, because Create
                // and Edit catch their own exceptions; the exception text is included in the
                // reply.
                returnMsg = "[{\"status\": \"warning\", \"Message\":\"Error  " + ex.Message + "\"}]";
                CommonLibrary.WriteLog(CommonLibrary.LogType.Error, "Agency", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
            }

            return returnMsg;
        }

        /// <summary>
        /// Serializes every agency, including rows soft-deleted with Active 0. On error the reply
        /// is an empty string and the exception is logged.
        /// </summary>
        [HttpPost]
        public string GetList()
        {
            string result = "";

            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    List<Agency> list = session.Query<Agency>().ToList();
                    result = Newtonsoft.Json.JsonConvert.SerializeObject(list);
                }
                catch (Exception ex)
                {
                    CommonLibrary.WriteLog(CommonLibrary.LogType.GetList, "Agency", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }

            return result;
        }

        [HttpPost]
        public string GetRecord(int id)
        {
            string result = "";

            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // SingleOrDefault gives null for an unknown id, which serializes to "null".
                    // Any exception, including more than one match, leaves the reply empty with
                    // nothing logged.
                    Agency Data = session.Query<Agency>().Where(x => x.ID == id).SingleOrDefault<Agency>();
                    result = Newtonsoft.Json.JsonConvert.SerializeObject(Data);
                }
                catch (Exception)
                {

                }
                finally
                {
                    session.Close();
                }
            }

            return result;
        }

        /// <summary>
        /// Soft delete that sets Active to 0 and stamps the modifier; the row stays in the table.
        /// </summary>
        [HttpPost]
        public string Delete(int id)
        {
            using (var session = NHibernateHelper.OpenSession())
            {
                string returnMsg = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";
                try
                {
                    LoginInfo LoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (HelperController.HasRight(LoginInfo, HelperController.RightType.PageWrite))
                    {
                        int UserID = Convert.ToInt32(LoginInfo.UserID);
                        // An unknown id gives null, so the next line throws and the reply becomes
                        // the "No delete." alert.
                        Agency agencyData = session.Get<Agency>(id);
                        agencyData.Active = 0;
                        agencyData.ModifyBy = UserID;
                        agencyData.ModifyDate = System.DateTime.Now;

                        using (var transaction = session.BeginTransaction())
                        {
                            session.Save(agencyData);
                            transaction.Commit();
                            returnMsg = CommonMessage.DeleteSatus;
                        }
                        CommonLibrary.WriteLog(CommonLibrary.LogType.Delete, "Agency", HttpContext.Session.GetString("UserInfo"), "", 1);
                    }
                    else
                    {
                        returnMsg = "[{\"status\": \"noright\"}]";
                    }
                }
                catch (Exception ex)
                {
                    // This alert also covers a null LoginInfo, since HasRight is called inside the
                    // try.
                    returnMsg = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                    CommonLibrary.WriteLog(CommonLibrary.LogType.DeleteError, "Agency", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }

                return returnMsg;
            }
        }

        /// <summary>
        /// ASP.NET Core supplies the hosting environment by dependency injection.
        /// </summary>
        public AgencyController(IHostingEnvironment hostingEnvironment)
        {
            this.hostingEnvironment = hostingEnvironment;
        }

        /// <summary>
        /// Saves uploaded files into wwwroot/Temp and records the pending logo name in session.
        /// Every outcome, including no right, a failed folder check or any exception, returns the
        /// CreateAgency view.
        /// </summary>
        [HttpPost]
        public async Task<IActionResult> Uploader(IList<IFormFile> files)
        {


            try
            {
                string Area = "Agency";
                var LoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                // Both conditions must hold; otherwise nothing is written and the view is still
                // returned.
                if (HelperController.HasRight(LoginInfo, HelperController.RightType.PageWrite) && HelperController.CreateUserDefineFolder(Area))
                {
                    foreach (IFormFile file in files)
                    {
                        // Get only filename.
                        var filename = ContentDispositionHeaderValue.Parse(file.ContentDisposition).FileName.ToString().Trim('"');

                        // Uploaded file issue. Not pick correct filename.
                        filename = this.EnsureCorrectFilename(filename);
                        // A null result skips this file without writing it.
                        filename = HelperController.UniqueImageName(filename);
                        if (filename == null)
                        {
                            continue;
                        }

                        // Path where uploaded file saved to.
                        string filePath = this.GetPathAndFilename(filename);

                        // Saving uploaded file
                        using (FileStream output = System.IO.File.Create(filePath))
                        {
                            // GetPathAndFilename already set the session key for this file, so
                            // with several files only the last one becomes the pending logo.
                            await file.CopyToAsync(output);
                        }
                    }
                }
            }
            catch (Exception)
            {

            }

            return View("CreateAgency");
        }

        // The logo uploaded in this session (AgencyImageUrl), moved into Upload/Agency; the stored
        // one when none was uploaded.
        private string TakeUploadedLogo(string shortName, string storedLogoPath)
        {
            string filename = HttpContext.Session.GetString("AgencyImageUrl");
            if (filename == null || filename == "")
            {
                return storedLogoPath;
            }
            // Temp source and Upload/Agency target, built the same way as in Create.
            string filePath = (System.Environment.CurrentDirectory + "/wwwroot/Temp/") + filename;
            string moveFilePath = (System.Environment.CurrentDirectory + "/wwwroot/Upload/Agency/") + Path.GetFileName(shortName) + "_" + filename;

            // When the source is missing or the target already exists, nothing moves, but the
            // target path is still returned and the key still cleared.
            if (System.IO.File.Exists(filePath) && !System.IO.File.Exists(moveFilePath))
            {
                System.IO.File.Move(filePath, moveFilePath);
            }
            // Cleared so the upload is attached to only one record.
            HttpContext.Session.SetString("AgencyImageUrl", "");
            return "/Upload/Agency/" + Path.GetFileName(shortName) + "_" + filename;
        }
        /// <summary>
        /// Reduces a client-supplied name to its last segment. Backslashes are split by hand
        /// because Path.GetFileName on non-Windows treats only '/' as a separator. Example:
        /// "C:\pics\logo.png" becomes "logo.png".
        /// </summary>
        private string EnsureCorrectFilename(string filename)
        {
            if (filename.Contains("\\"))
            {
                filename = filename.Substring(filename.LastIndexOf("\\") + 1);
            }
            filename = Path.GetFileName(filename);
            return filename;
        }

        /// <summary>
        /// Returns the Temp path for filename and creates the folder when absent. As a side effect
        /// it records filename as the pending logo under AgencyImageUrl.
        /// </summary>
        private string GetPathAndFilename(string filename)
        {
            string path = System.Environment.CurrentDirectory + "/wwwroot/Temp/";

            // Check if file directory exists, or create it..
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            string retPath = path + filename;

            // This session write is what later links the upload to Create, Edit or
            // TakeUploadedLogo.
            HttpContext.Session.SetString("AgencyImageUrl", filename);

            return retPath;
        }

        /// <summary>
        /// An id of "0" discards the pending logo so the next save keeps or omits it; any other id
        /// leaves the session unchanged. The reply is always "ok".
        /// </summary>
        [HttpPost]
        public string UpdateLogoPath(string id)
        {
            if (id == "0")
            {
                HttpContext.Session.SetString("AgencyImageUrl", "");
            }
            return "ok";
        }
    }
}
