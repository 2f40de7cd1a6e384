/*
 * Serves the admin client pages and handles creating, editing, listing, reading and soft-deleting
 * Client rows through NHibernate, answering most actions with hand-built JSON strings. Logos
 * arrive in two steps. Uploader writes posted files into wwwroot/Temp and remembers the last file
 * name under the session key "ClientImageUrl". A later Create or Edit, called directly or through
 * SaveUpdateClient, moves that file into wwwroot/Upload/Client with the short name as a prefix,
 * stores its web path and clears the key. Each data action opens its own session, checks the
 * PageWrite right from the session's LoginInfo before writing, commits inside a transaction and
 * reports the outcome through WriteLog.
 */
using Microsoft.AspNetCore.Mvc;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using NHibernate;
using NHibernate.Linq;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.Web.Controllers;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using Microsoft.AspNetCore.Hosting;
using System.IO;
using System.Net.Http.Headers;
using Microsoft.Extensions.Configuration;

namespace RalleLor.TMS.Web.Areas.Admin.Controllers
{
    using ISession = NHibernate.ISession;
    public class ClientController : Controller
    {
        /// <summary>
        /// Set by the constructor from dependency injection.
        /// </summary>
        IHostingEnvironment hostingEnvironment;
        /// <summary>
        /// Hands the view and the request path, together with the session's LoginInfo, to
        /// HelperController.OpenPage, which picks the result. LoginInfo is then written back to the
        /// session, so the session holds the same object OpenPage received.
        /// </summary>
        public IActionResult Index()
        {
            LoginInfo LoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult IActionResultResponse = new HelperController().OpenPage(View(), LoginInfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", LoginInfo);
            return IActionResultResponse;
        }
        /// <summary>
        /// Inserts a new client unless a row with the same ClientName already exists. The rights
        /// check sits inside the try, so a missing LoginInfo ends up in the catch as an error
        /// message.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Create(Client newClient)
        {
            string Message = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
            using (ISession session = CommonLibrary.Admin.Models.NHibernateHelper.OpenSession())
            {
                try
                {
                    if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
                    {
                        return "[{\"status\": \"noright\"}]";
                    }
                    // The pending file name is captured now because the logo step below clears the
                    // session key, and the Temp cleanup at the end still needs the name.
                    string pendingImage = HttpContext.Session.GetString("ClientImageUrl");
                    // The duplicate test is an exact ClientName match; only a count of zero leads
                    // to an insert.
                    List<Client> element = session.Query<Client>().Where(x => x.ClientName == newClient.ClientName).ToList();
                    if (element.Count == 0)
                    {
                        LoginInfo LoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        int IsApprovalRequired = Convert.ToInt32(LoginInfo.IsApprovalRequired);
                        int UserId = Convert.ToInt32(LoginInfo.UserID);
                        using (ITransaction transaction = session.BeginTransaction())
                        {
                            // The new ID is the current maximum plus one, for example 41 gives 42.
                            // With no rows Max yields null, Convert.ToInt32(null) is 0, and the ID
                            // becomes 1; a maximum of 0 also gives 1.
                            int? MaxId = session.Query<Client>().Max(x => (int?)x.ID);
                            MaxId = MaxId == 0 ? 1 : Convert.ToInt32(MaxId) + 1;
                            newClient.ID = MaxId.Value;
                            // IsApproved takes the login's IsApprovalRequired value.
                            newClient.IsApproved = IsApprovalRequired;
                            string imgPath = HttpContext.Session.GetString("ClientImageUrl");
                            // With no pending upload the stored LogoPath is the four-letter text
                            // "NULL", not a database null.
                            if (imgPath == null || imgPath == "")
                            {
                                newClient.LogoPath = "NULL";
                            }
                            else if (imgPath != "")
                            {
                                string srcPath = Environment.CurrentDirectory + "/wwwroot/Temp/" + imgPath;
                                // GetClientLogoPath throws ArgumentException when the short name
                                // plus file name resolves outside Upload/Client. The catch below
                                // turns that into the generic alert, and nothing is saved.
                                string DestinationPath = GetClientLogoPath(newClient.ShortName + "_" + imgPath);
                                if (System.IO.File.Exists(srcPath))
                                {
                                    // An existing logo at the destination is never overwritten.
                                    // The upload then stays in Temp until the cleanup loop deletes
                                    // it.
                                    if (!System.IO.File.Exists(DestinationPath))
                                    {
                                        System.IO.File.Move(srcPath, DestinationPath);
                                    }
                                }
                                // The stored path is web-relative and is set whether or not the
                                // move took place.
                                newClient.LogoPath = "/Upload/Client/" + newClient.ShortName + "_" + imgPath;
                                // Clearing the key stops a later save in the same session from
                                // reusing this upload.
                                HttpContext.Session.SetString("ClientImageUrl", "");
                            }
                            // The approver fields are filled only when the flag is exactly 1.
                            if (LoginInfo.IsApprovalRequired == 1)
                            {
                                newClient.ApprovedBy = LoginInfo.UserID;
                                newClient.ApprovedDate = DateTime.Now;
                            }
                            newClient.AddedDate = DateTime.Now;
                            newClient.AddedBy = @UserId;
                            session.SaveOrUpdate(newClient);
                            transaction.Commit();
                        }
                        Message = CommonMessage.SaveMessage;
                    }
                    else
                    {
                        Message = CommonMessage.DuplicateMessage;
                    }

                    // Removes the Temp file named by pendingImage on both the saved and the
                    // duplicate outcome. After a successful move the file is gone and nothing
                    // matches. On a duplicate the upload is discarded. When pendingImage is null
                    // no name equals it.
                    string DirectoryPath = Environment.CurrentDirectory + "/wwwroot/Temp/";
                    string[] Filenames = System.IO.Directory.GetFiles(DirectoryPath);
                    foreach (string file in Filenames)
                    {
                        if (Path.GetFileName(file) == pendingImage)
                            System.IO.File.Delete(file);
                    }

                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Insert, "Client",
                        HttpContext.Session.GetString("UserInfo"), "", (int)CommonLibrary.CommonLibrary.ActionStatus.Successfull);
                }
                catch (Exception ex)
                {
                    // Every failure, including a bad logo path, collapses to this one generic
                    // message; the detail goes only to the log.
                    Message = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Client",
                        HttpContext.Session.GetString("UserInfo"), ex.Message, (int)CommonLibrary.CommonLibrary.ActionStatus.Successfull);
                }
                finally
                {
                    session.Close();
                }
            }
            return Message;
        }
        /// <summary>
        /// Updates client id. When checkDupli is false the name is not checked. When it is true,
        /// any row carrying the new ClientName counts as a duplicate, the edited row included, so
        /// an unchanged name is reported as a duplicate.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Edit(int id, Client clientData, bool checkDupli)
        {
            string Message = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
            using (ISession session = CommonLibrary.Admin.Models.NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo LoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (!HelperController.HasRight(LoginInfo, HelperController.RightType.PageWrite))
                    {
                        return "[{\"status\": \"noright\"}]";
                    }
                    // Captured before TakeUploadedLogo clears the key, for the Temp cleanup
                    // further down.
                    string pendingImage = HttpContext.Session.GetString("ClientImageUrl");
                    int UserId = Convert.ToInt32(LoginInfo.UserID);
                    Client clientObject = session.Query<Client>().Where(x => x.ID == id).SingleOrDefault<Client>();

                    // The active-project guard runs only when the request changes Active to 0. An
                    // active project that references this client blocks the change.
                    if (clientObject.Active != clientData.Active && clientData.Active == 0)
                    {
                        var projectRec = session.Query<Project>().Where(x => x.ClientID == id && x.Active == 1).SingleOrDefault<Project>();
                        if (projectRec != null)
                        {
                            // This early return skips the Temp cleanup and the log entry; finally
                            // still closes the session.
                            return Message = "[{\"status\": \"alert\", \"Message\":\"You can not inactive this client as its project is Active. \"}]";
                        }
                    }

                    if (!checkDupli)
                    { 
                        Client client = session.Get<Client>(id);
                        // Replaces the LogoPath that SaveUpdateClient copied from the session. The
                        // result is either the moved upload's web path or the logo already stored.
                        clientData.LogoPath = TakeUploadedLogo(clientData.ShortName, client.LogoPath);
                        // Fields are copied one by one, so anything not listed here, such as the
                        // added and approval data, keeps its stored value.
                        client.ClientName = clientData.ClientName;
                        client.ShortName = clientData.ShortName;
                        client.ContactPerson = clientData.ContactPerson;
                        client.email = clientData.email;
                        client.submail = clientData.submail;
                        client.MobileNo = clientData.MobileNo;
                        client.PhoneNo = clientData.PhoneNo;
                        client.FaxNo = clientData.FaxNo;
                        client.OfficeAddress = clientData.OfficeAddress;
                        client.MailingAddress = clientData.MailingAddress;
                        client.ServiecTaxNo = clientData.ServiecTaxNo;
                        client.GSTNo = clientData.GSTNo;
                        client.RegNo = clientData.RegNo;
                        client.LogoPath = clientData.LogoPath;
                        client.Active = clientData.Active;
                        client.ModifyBy = UserId;
                        client.ModifyDate = DateTime.Now;

                        using (ITransaction transaction = session.BeginTransaction())
                        {
                            // The client is already persistent in this session, so committing
                            // flushes the copied changes as an update.
                            session.Save(client);
                            transaction.Commit();
                            Message = CommonMessage.UpdateMessage;
                        }
                    }
                    else
                    {
                        // Matches ClientName exactly across all rows, the row being edited among
                        // them.
                        List<Client> elementSame = session.Query<Client>().Where(x => x.ClientName == clientData.ClientName).ToList();
                        if (elementSame.Count == 0)
                        {
                            Client client = session.Get<Client>(id);
                            clientData.LogoPath = TakeUploadedLogo(clientData.ShortName, client.LogoPath);
                            client.ClientName = clientData.ClientName;
                            client.ShortName = clientData.ShortName;
                            client.ContactPerson = clientData.ContactPerson;
                            client.email = clientData.email;
                            client.submail = clientData.submail;
                            client.MobileNo = clientData.MobileNo;
                            client.PhoneNo = clientData.PhoneNo;
                            client.FaxNo = clientData.FaxNo;
                            client.OfficeAddress = clientData.OfficeAddress;
                            client.MailingAddress = clientData.MailingAddress;
                            client.ServiecTaxNo = clientData.ServiecTaxNo;
                            client.GSTNo = clientData.GSTNo;
                            client.RegNo = clientData.RegNo;
                            client.LogoPath = clientData.LogoPath;
                            client.Active = clientData.Active;
                            client.ModifyBy = UserId;
                            client.ModifyDate = DateTime.Now;

                            using (ITransaction transaction = session.BeginTransaction())
                            {
                                session.Save(client);
                                transaction.Commit();
                            }
                            Message = CommonMessage.UpdateMessage;
                        }
                        else
                        {
                            Message = CommonMessage.DuplicateMessage;
                        }
                    }
                    // Same Temp cleanup as in Create. It deletes a leftover upload, for example
                    // after a duplicate or when the destination already existed.
                    string DirectoryPath = Environment.CurrentDirectory + "/wwwroot/Temp/";
                    string[] Filenames = System.IO.Directory.GetFiles(DirectoryPath);
                    foreach (string file in Filenames)
                    {
                        if (Path.GetFileName(file) == pendingImage)
                            System.IO.File.Delete(file);
                    }
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Update, "Client",
                     HttpContext.Session.GetString("UserInfo"), "", (int)CommonLibrary.CommonLibrary.ActionStatus.Successfull);
                }
                catch (Exception ex)
                {
                    // Failures, including an unknown id, return this alert; the exception text
                    // goes only to the log.
                    Message = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ErrorOnUpdate, "Client",
                                  HttpContext.Session.GetString("UserInfo"), ex.Message, (int)CommonLibrary.CommonLibrary.ActionStatus.Successfull);
                }
                finally
                {
                    session.Close();
                }
            }
            return Message;
        }

        /// <summary>
        /// JSON entry point. operationType 1 creates and 2 edits; any other value returns an empty
        /// string. The right is checked here and again inside Create and Edit.
        /// </summary>
        [HttpPost]
        public string SaveUpdateClient(int operationType, string jsonData, bool checkDupli)
        {
            string jsonResponse = string.Empty;
            try
            {
                LoginInfo LoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                if (HelperController.HasRight(LoginInfo, HelperController.RightType.PageWrite))
                {
                    Client clientData = JsonConvert.DeserializeObject<Client>(jsonData);
                    // Both Create and Edit replace this value with their own logo handling before
                    // saving.
                    clientData.LogoPath = HttpContext.Session.GetString("ClientImageUrl");
                    switch (operationType)
                    {
                        case 1:
                            jsonResponse = Create(clientData);
                            break;
                        case 2:
                            // The edited row's ID comes from the posted JSON, not from a separate
                            // parameter.
                            jsonResponse = Edit(clientData.ID, clientData, checkDupli);
                            break;
                    }
                }
                else
                {
                    jsonResponse = "[{\"status\": \"noright\"}]";
                }
            }
            catch (Exception ex)
            {
                // Unlike Create and Edit, this path puts the raw exception message into the
                // response.
                jsonResponse = "[{\"status\": \"warning\", \"Message\":\"Error  " + ex.Message + "\"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Client",
                                  HttpContext.Session.GetString("UserInfo"), ex.Message, (int)CommonLibrary.CommonLibrary.ActionStatus.Successfull);
            }
            return jsonResponse;
        }
        /// <summary>
        /// Returns one client as JSON. A missing id serializes to "null". An exception returns an
        /// empty string and is not logged.
        /// </summary>
        [HttpPost]
        public string GetRecord(int id)
        {
            string getList = "";
            using (ISession session = CommonLibrary.Admin.Models.NHibernateHelper.OpenSession())
            {
                try
                {
                    Client client = session.Query<Client>().Where(x => x.ID == id).SingleOrDefault<Client>();
                    getList = JsonConvert.SerializeObject(client);
                }
                catch (Exception)
                {
                }
                finally
                {
                    session.Close();
                }
            }
            return getList;
        }
        /// <summary>
        /// Returns every client as a JSON array, inactive ones included; on failure it logs and
        /// returns an empty string.
        /// </summary>
        [HttpPost]
        public string GetList()
        {
            string getList = "";
            using (ISession session = CommonLibrary.Admin.Models.NHibernateHelper.OpenSession())
            {
                try
                {
                    List<Client> clients = session.Query<Client>().ToList();
                    getList = JsonConvert.SerializeObject(clients);
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ErrorOnSelect, "Client", HttpContext.Session.GetString("UserInfo"), ex.Message, (int)CommonLibrary.CommonLibrary.ActionStatus.Successfull);
                }
                finally
                {
                    session.Close();
                }
            }
            return getList;
        }
        /// <summary>
        /// A soft delete: the row stays in the table with Active set to 0, along with the modifying
        /// user and time.
        /// </summary>
        [HttpPost]
        public string Delete(int id)
        {
            using (ISession session = CommonLibrary.Admin.Models.NHibernateHelper.OpenSession())
            {
                string Message = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";
                try
                {
                    LoginInfo LoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (HelperController.HasRight(LoginInfo, HelperController.RightType.PageWrite))
                    {
                        var RecordToFind = session.Query<Client>().Where(x => x.ID == id).SingleOrDefault<Client>();
                        // Deactivation is refused while an active project references this client,
                        // the same rule Edit applies.
                        var RecProject = session.Query<Project>().Where(x => x.ClientID == id && x.Active == 1).SingleOrDefault<Project>();
                        if (RecProject != null)
                        {
                            return Message = "[{\"status\": \"alert\", \"Message\":\"You can not inactive this client as its project is Active. \"}]";
                        }

                        int UserId = Convert.ToInt32(LoginInfo.UserID);
                        // Loaded by primary key after the project check; its fields are changed
                        // and then committed below.
                        Client clientObj = session.Get<Client>(id);
                        clientObj.Active = 0;
                        clientObj.ModifyBy = UserId;
                        clientObj.ModifyDate = DateTime.Now;
                        using (ITransaction transaction = session.BeginTransaction())
                        {
                            session.Save(clientObj);
                            transaction.Commit();
                            Message = CommonMessage.DeleteSatus;
                        }
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Delete, "Client",
                                          HttpContext.Session.GetString("UserInfo"), "", (int)CommonLibrary.CommonLibrary.ActionStatus.Successfull);
                    }
                    else
                    {
                        // Without the PageWrite right nothing is read or changed.
                        Message = "[{\"status\": \"noright\"}]";
                    }
                }
                catch (Exception ex)
                {
                    Message = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ErrorOnDelete, "Client",
                                          HttpContext.Session.GetString("UserInfo"), ex.Message, (int)CommonLibrary.CommonLibrary.ActionStatus.Successfull);
                }
                finally
                {
                    session.Close();
                }
                return Message;
            }
        }

        /// <summary>
        /// Receives the hosting environment from ASP.NET Core dependency injection.
        /// </summary>
        public ClientController(IHostingEnvironment hostingEnvironment)
        {
            this.hostingEnvironment = hostingEnvironment;
        }
        /// <summary>
        /// Saves posted logo files into wwwroot/Temp. It proceeds only when the user has PageWrite
        /// and CreateUserDefineFolder("Client") returns true. Errors are swallowed, and the
        /// CreateClient view is returned in every case.
        /// </summary>
        [HttpPost]
        public async Task<IActionResult> Uploader(IList<Microsoft.AspNetCore.Http.IFormFile> files)
        {
            try
            {
                string useMenu = "Client";
                LoginInfo LoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                if (HelperController.HasRight(LoginInfo, HelperController.RightType.PageWrite) && HelperController.CreateUserDefineFolder(useMenu))
                {
                    foreach (Microsoft.AspNetCore.Http.IFormFile source in files)
                    {
                        // The name comes from the Content-Disposition header. It is cut to its
                        // last path segment, stripped of quotes and made unique. A null from
                        // UniqueImageName skips that file.
                        string filename = ContentDispositionHeaderValue.Parse(source.ContentDisposition).FileName.ToString();
                        filename = this.EnsureCorrectFilename(filename);
                        filename = filename.Trim('"');
                        filename = HelperController.UniqueImageName(filename);
                        if (filename == null)
                        {
                            continue;
                        }
                        // GetPathAndFilename also stores this name in the session. With several
                        // files only the last one stays pending for the next save.
                        string address = this.GetPathAndFilename(filename);
                        using (FileStream output = System.IO.File.Create(address))
                            await source.CopyToAsync(output);
                    }
                }
            }
            catch (Exception)
            {
            }
            return View("CreateClient");
        }
        // The logo uploaded in this session (ClientImageUrl), moved into Upload/Client; the stored
        // one when none was uploaded.
        private string TakeUploadedLogo(string shortName, string storedLogoPath)
        {
            string imgPath = HttpContext.Session.GetString("ClientImageUrl");
            if (imgPath == null || imgPath == "")
            {
                return storedLogoPath;
            }
            string srcPath = Environment.CurrentDirectory + "/wwwroot/Temp/" + imgPath;
            string DestinationPath = GetClientLogoPath(shortName + "_" + imgPath);
            // The move happens only when the Temp file exists and the target does not. Either way
            // the web path returned below names the target.
            if (System.IO.File.Exists(srcPath) && !System.IO.File.Exists(DestinationPath))
            {
                System.IO.File.Move(srcPath, DestinationPath);
            }
            // Clearing the key means a second save in the same session keeps the stored logo
            // instead of reusing this upload.
            HttpContext.Session.SetString("ClientImageUrl", "");
            return "/Upload/Client/" + shortName + "_" + imgPath;
        }
        /// <summary>
        /// Cuts at the last backslash before calling Path.GetFileName, because on non-Windows hosts
        /// GetFileName splits only on '/'. For example "C:\pics\logo.png" becomes "logo.png".
        /// </summary>
        private string EnsureCorrectFilename(string filename)
        {
            if (filename.Contains("\\"))
                filename = filename.Substring(filename.LastIndexOf("\\") + 1);
            filename = Path.GetFileName(filename);
            return filename;
        }
        /// <summary>
        /// GetFullPath resolves ".." segments before the prefix test. For example a short name
        /// "../x" gives "../x_a.png", which resolves to wwwroot/Upload/x_a.png, does not start with
        /// the folder, and throws. A name resolving to the folder itself also throws.
        /// </summary>
        private static string GetClientLogoPath(string fileName)
        {
            string folder = Path.GetFullPath(Environment.CurrentDirectory + "/wwwroot/Upload/Client/");
            string path = Path.GetFullPath(Path.Combine(folder, fileName));
            if (!path.StartsWith(folder, StringComparison.Ordinal) || path.Length == folder.Length)
            {
                throw new ArgumentException("Invalid short name.");
            }
            return path;
        }
        /// <summary>
        /// Creates wwwroot/Temp when it is absent and returns the full target path. As a side
        /// effect it records filename under "ClientImageUrl", which is how Create, Edit and
        /// TakeUploadedLogo find the upload.
        /// </summary>
        private string GetPathAndFilename(string filename)
        {
            string dirPath= Environment.CurrentDirectory + "/wwwroot/Temp/";
            if (!Directory.Exists(dirPath))
            {
                Directory.CreateDirectory(dirPath);
            }
            string path = dirPath+ filename;
            HttpContext.Session.SetString("ClientImageUrl", filename);
            return path;
        }
        /// <summary>
        /// An id of "0" clears the pending upload name so the next save keeps or omits the logo;
        /// the Temp file itself is left in place. Any other id changes nothing, and the reply is
        /// always "ok".
        /// </summary>
        [HttpPost]
        public string UpdateImgFiles(string id)
        {
            if (id == "0")
            {
                HttpContext.Session.SetString("ClientImageUrl", "");
            }
            return "ok";
        }
    }
}
