/*
 * Serves the admin endpoints that create, edit, list, soft-delete and fetch TollXperTTableType
 * records, answering mostly with JSON strings. An image goes through two steps. Uploads first
 * writes it to wwwroot/Temp and keeps its name in the session key SubTypeImageUrl. A later Create
 * or Edit reads that key, moves the file into wwwroot/Upload/SystemConfigSubType with the
 * ShortDesc as a prefix, stores the public path and clears the key. SaveUpdateTableType turns
 * posted JSON into an entity and sends it to Create or Edit. Write actions check the PageWrite
 * right of the LoginInfo kept in session, and each action opens and closes its own NHibernate
 * session.
 */
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.Web.Controllers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using NHibernate.Linq;
using Microsoft.AspNetCore.Hosting;
using System.IO;
using Newtonsoft.Json;

namespace RalleLor.TMS.Web.Areas.Admin.Controllers
{
    public class TollXperTTableTypeController : Controller
    {
        [Obsolete]
        private IHostingEnvironment hostingEnvironment;

        [Obsolete]
        public TollXperTTableTypeController(IHostingEnvironment hostingEnvironment)
        {
            this.hostingEnvironment = hostingEnvironment;
        }

        // GET: TollXperTTableType/Index
        public IActionResult Index()
        {
            // The login info is read from session, passed with the request path to OpenPage, which
            // builds the result from the view, and then written back under the same key.
            LoginInfo p_LoginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult resultPage = new HelperController().OpenPage(View(), p_LoginInfo, this.Request.Path.ToString());

            this.HttpContext.Session.SetObjectAsJson("LoginInfo", p_LoginInfo);
            return resultPage;
        }


        /// <summary>
        /// add new Type.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Create(TollXperTTableType newTableType)
        {
            // Create is its own POST action and is also called directly by SaveUpdateTableType, so
            // it checks the write right itself.
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
            var result = CommonMessage.SaveMessage;
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {


                    // The duplicate test matches Description against every row of every TypeID,
                    // not only rows sharing the new record's TypeID.
                    var duplicateType = session.Query<TollXperTTableType>().Where(x => x.Description == newTableType.Description).ToList();
                    if (duplicateType.Count == 0)
                    {
                        //Getting Login Info (UserName and Password) from Session.
                        var loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        // The approval flag becomes an int and is stored as IsApproved below, so
                        // IsApproved mirrors the creating user's IsApprovalRequired setting.
                        int isApprovalRequired = Convert.ToInt32(loginInfo.IsApprovalRequired);//Approval Required
                        int userId = Convert.ToInt32(loginInfo.UserID);//user Id
                        using (var transaction = session.BeginTransaction())
                        {
                            // IDs are numbered per TypeID, because rows are found by the pair
                            // (TypeID, ID). Example: TypeID 3 already holds IDs 1, 2 and 5, so the
                            // new ID is 6. The nullable cast makes Max return null on an empty set
                            // instead of throwing, which gives ID 1.
                            var Id = session.Query<TollXperTTableType>().Where(x => x.TypeID.Equals(newTableType.TypeID)).Max(x => (int?)x.ID);
                            newTableType.ID = (Id == null ? 1 : (Convert.ToInt32(Id) + 1));
                            newTableType.IsApproved = isApprovalRequired;
                            string SubTypeImageUrl = this.HttpContext.Session.GetString("SubTypeImageUrl");
                            // With no pending upload the image path is stored as the literal text
                            // NULL, not as a database null.
                            if (SubTypeImageUrl == null || SubTypeImageUrl == "")
                            {
                                newTableType.ImagePath = "NULL";
                            }
                            else
                            {
                                string sourcePath = Environment.CurrentDirectory + "/wwwroot/Temp/" + SubTypeImageUrl;
                                string destinationPath = Environment.CurrentDirectory + "/wwwroot/Upload/SystemConfigSubType/" + newTableType.ShortDesc + "_" + SubTypeImageUrl;
                                // The move happens only if the temp file exists and both full
                                // paths stay inside their folders, so a stored name containing
                                // ".." cannot reach elsewhere. An existing destination file is
                                // left as it is.
                                if (System.IO.File.Exists(sourcePath)
                                    && IsWithinFolder(Environment.CurrentDirectory + "/wwwroot/Temp/", sourcePath)
                                    && IsWithinFolder(Environment.CurrentDirectory + "/wwwroot/Upload/SystemConfigSubType/", destinationPath))
                                {
                                    if (!System.IO.File.Exists(destinationPath))
                                    {
                                        System.IO.File.Move(sourcePath, destinationPath);
                                    }
                                }
                                // The path is assigned even when the move was skipped. Example:
                                // ShortDesc "CAR" and upload "a1.png" give
                                // /Upload/SystemConfigSubType/CAR_a1.png. Clearing the key keeps a
                                // later save from reusing the same upload.
                                newTableType.ImagePath = "/Upload/SystemConfigSubType/" + newTableType.ShortDesc + "_" + SubTypeImageUrl;
                                this.HttpContext.Session.SetString("SubTypeImageUrl", "");
                            }
                            // Approver and approval date are filled only when the flag equals
                            // exactly 1.
                            if (loginInfo.IsApprovalRequired == 1)
                            {
                                newTableType.ApprovedBy = loginInfo.UserID;
                                newTableType.ApprovedDate = DateTime.Now;
                            }
                            newTableType.AddedDate = DateTime.Now;
                            newTableType.AddedBy = userId;
                            session.SaveOrUpdate(newTableType);
                            transaction.Commit();
                        }
                        result = CommonMessage.SaveMessage;
                    }
                    else
                    {
                        result = CommonMessage.DuplicateMessage;
                    }
                    // This runs after both the saved and the duplicate outcome. Every file in Temp
                    // is removed, not only the one just used. Directory.GetFiles throws if Temp
                    // does not exist, and the catch below then sets the result.
                    string TempDirectory = Environment.CurrentDirectory + "/wwwroot/Temp/";

                    string[] tempFilePaths = Directory.GetFiles(TempDirectory);
                    //Delete all files from the Directory
                    foreach (string filePath in tempFilePaths)
                    {
                        System.IO.File.Delete(filePath);
                    }
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.SaveMenu, "TollXpert Table Type", this.HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    // Any exception, including a failed commit, replaces the result with this
                    // alert. The finally block still closes the session.
                    result = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Exception, "TollXpert Table Type", this.HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return result;
        }
        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Edit(TollXperTTableType tableTypeData, bool checkDupli)
        {
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
            // This default is replaced by UpdateMessage on success or by DuplicateMessage.
            var result = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";

            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                  
                    var loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    int userId = Convert.ToInt32(loginInfo.UserID);//user Id
                    // With checkDupli false the record is updated without any Description
                    // duplicate test.
                    if (checkDupli == false)
                    {
                        // The row is found by its (TypeID, ID) pair. If none matches, tableType is
                        // null, the next access throws, and the catch returns "Not Update."
                        var tableType = session.Query<TollXperTTableType>().Where(x => x.TypeID == tableTypeData.TypeID && x.ID == tableTypeData.ID).FirstOrDefault();
                        #region image  migration
                        // The stored path is passed in so that, with no pending upload, the
                        // current image is kept.
                        tableTypeData.ImagePath = TakeUploadedImage(tableTypeData.ShortDesc, tableType.ImagePath);
                        #endregion

                        // TypeID is written back with the same value used in the lookup, so it
                        // never changes here.
                        tableType.TypeID = tableTypeData.TypeID;
                        tableType.Description = tableTypeData.Description;
                        tableType.ShortDesc = tableTypeData.ShortDesc;
                        tableType.ImagePath = tableTypeData.ImagePath;
                        tableType.IsEditable = tableTypeData.IsEditable;
                        tableType.IsView = tableTypeData.IsView;
                        tableType.Active = tableTypeData.Active;

                        tableType.ModifyBy = userId;

                        tableType.ModifyDate = DateTime.Now;

                        using (var transaction = session.BeginTransaction())
                        {
                            session.Save(tableType);
                            transaction.Commit();
                            result = CommonMessage.UpdateMessage;
                        }
                    }
                    else
                    {
                        // The row being edited counts too. This branch succeeds only when the new
                        // Description differs from every stored one, its own included.
                        var duplicateType = session.Query<TollXperTTableType>().Where(x => x.Description == tableTypeData.Description).ToList();
                        if (duplicateType.Count == 0)
                        {
                            var tableType = session.Query<TollXperTTableType>().Where(x => x.TypeID == tableTypeData.TypeID && x.ID == tableTypeData.ID).FirstOrDefault();

                            tableType.TypeID = tableTypeData.TypeID;
                            tableType.Description = tableTypeData.Description;
                            tableType.ShortDesc = tableTypeData.ShortDesc;
                            // Here the image file name uses the new ShortDesc, since it is taken
                            // from the posted data.
                            tableType.ImagePath = TakeUploadedImage(tableTypeData.ShortDesc, tableType.ImagePath);
                            tableType.IsEditable = tableTypeData.IsEditable;
                            tableType.IsView = tableTypeData.IsView;
                            tableType.Active = tableTypeData.Active;
                            tableType.ModifyBy = userId;
                            tableType.ModifyDate = DateTime.Now;
                            using (var transaction = session.BeginTransaction())
                            {
                                session.Save(tableType);
                                transaction.Commit();
                                result = CommonMessage.UpdateMessage;
                            }
                        }
                        else
                        {
                            result = CommonMessage.DuplicateMessage;
                        }

                    }

                    // Temp is emptied the same way as in Create, after the update or the duplicate
                    // result.
                    string TempDirectory = Environment.CurrentDirectory + "/wwwroot/Temp/";

                    string[] tempFilePaths = Directory.GetFiles(TempDirectory);
                    //Delete all files from the Directory
                    foreach (string filePath in tempFilePaths)
                    {
                        System.IO.File.Delete(filePath);
                    }
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.UpdateMenu, "TollXpert Table Type", this.HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    result = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ErrorUpdateMenu, "TollXpert Table Type", this.HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// Save ort Update by OperationType.
        /// Operation Type 1 : Common Add TableTypeController
        /// Operation Type 2 : Common Edit TableTypeController
        /// </summary>
        [HttpPost]
        public string SaveUpdateTableType(int operationType, string jsonData, bool checkDupli)
        {
            string result = string.Empty;
            try
            {

                LoginInfo p_LoginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                if (HelperController.HasRight(p_LoginInfo, HelperController.RightType.PageWrite))
                {
                    // Null or malformed JSON throws, and the catch below returns a warning that
                    // carries the exception message.
                    TollXperTTableType tableTypeData = JsonConvert.DeserializeObject<TollXperTTableType>(jsonData);
                    tableTypeData.ImagePath = this.HttpContext.Session.GetString("SubTypeImageUrl");
                    // An operationType other than 1 or 2 leaves the result as an empty string.
                    // Attributes on Create and Edit do not run on these direct calls, but both
                    // repeat the right check.
                    switch (operationType)
                    {
                        case 1:
                            result = this.Create(tableTypeData);
                            break;
                        case 2:
                            result = this.Edit(tableTypeData, checkDupli);
                            break;
                    }
                }
                else
                {
                    result = "[{\"status\": \"noright\"}]";
                }
            }
            catch (Exception ex)
            {
                result = "[{\"status\": \"warning\", \"Message\":\"Error  " + ex.Message + "\"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Exception, "TollXpert Table Type", this.HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
            }
            return result;
        }


        /// <summary>
        /// Get List Table type 
        /// </summary>
        [HttpPost]
        public string GetList()
        {
            string result = "";

            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // Columns are read by position, so the table must list ID, TypeID,
                    // Description, ShortDesc, Active, IsEditable, IsView, ImagePath, TypeName in
                    // that order. Rows with Active 0, such as soft-deleted ones, are included.
                    var Query = ("SELECT * FROM TollXperTTableType;");
                    var records = session.CreateSQLQuery(Query).List();

                    List<ShowTollXperTTableType> typeData = new List<ShowTollXperTTableType>();
                    foreach (var record in records)
                    {
                        // Convert.ToString turns a null ImagePath into an empty string. A null
                        // Description, ShortDesc or TypeName makes ToString throw, and the whole
                        // call then returns an empty string after logging.
                        typeData.Add(new ShowTollXperTTableType()
                        {
                            ID = Convert.ToInt32(((object[])record)[0]),
                            TypeID = Convert.ToInt32(((object[])record)[1]),
                            Description = ((object[])record)[2].ToString(),
                            ShortDesc = ((object[])record)[3].ToString(),
                            Active = Convert.ToInt32(((object[])record)[4]),
                            IsEditable = Convert.ToInt32(((object[])record)[5]),
                            IsView = Convert.ToInt32(((object[])record)[6]),
                            ImagePath = Convert.ToString(((object[])record)[7]),
                            TypeName = ((object[])record)[8].ToString(),
                        });
                    }
                    result = JsonConvert.SerializeObject(typeData);
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ErrorFetchingList, "TollXpert Table Type", this.HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }

            }
            return result;
        }

        /// <summary>
        /// Delete  delete Method  Type set active=0  
        /// </summary>
        [HttpPost]
        public string Delete(int id,int TypeID)
        {
            using (var session = NHibernateHelper.OpenSession())
            {
                // Deletion is soft: the row stays and only Active, ModifyBy and ModifyDate change.
                string result = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";
                try
                {

                    //Getting Login Info (UserName and Password) from Session.
                    var loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                    if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                    {
                        int userId = Convert.ToInt32(loginInfo.UserID);//user Id
                        // A missing (ID, TypeID) pair gives null, so the assignment below throws
                        // and the result becomes "No delete."
                        var tableTypes = session.Query<TollXperTTableType>().Where(x => x.ID.Equals(id) && x.TypeID.Equals(TypeID)).FirstOrDefault();
                        tableTypes.Active = 0;
                        tableTypes.ModifyBy = userId;
                        tableTypes.ModifyDate = DateTime.Now;
                        using (var transaction = session.BeginTransaction())
                        {
                            session.Save(tableTypes);
                            transaction.Commit();
                            result = CommonMessage.DeleteSatus;
                        }

                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DeleteList, "TollXpert Table Type", this.HttpContext.Session.GetString("UserInfo"), "", 1);

                    }
                    else
                    {
                        result = "[{\"status\": \"noright\"}]";
                    }
                }
                catch (Exception ex)
                {
                    result = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ErrorDeleteList, "TollXpert Table Type", this.HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
                return result;
            }
        }

        /// <summary>
        /// get records
        /// parameter : tableName and Id
        /// </summary>
        [HttpPost]
        public string GetRecord(int id,int TypeID)
        {
            string result = "";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // SingleOrDefault throws if the pair matches more than one row, and the empty
                    // catch then returns an empty string. No match serializes null to the text
                    // "null".
                    var tableType = session.Query<TollXperTTableType>()
                        .Where(x => x.ID.Equals(id) && x.TypeID.Equals(TypeID))                        
                        .SingleOrDefault();

                    result = JsonConvert.SerializeObject(tableType);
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
        /// Upload image files into the temp folder.
        /// </summary>
        [HttpPost]
        public async Task<IActionResult> Uploads(IList<IFormFile> files)
        {
            try
            {
                string folderName = "SystemConfigSubType";
                // CreateFolder makes sure the final Upload/SystemConfigSubType folder exists. The
                // files themselves are written to Temp and are moved there only on a later Create
                // or Edit.
                if (HelperController.HasRight(this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite) && CreateFolder(folderName))
                {
                    foreach (IFormFile file in files)
                    {
                        // The client-supplied name comes from the Content-Disposition header with
                        // its surrounding quotes trimmed.
                        string filename = ContentDispositionHeaderValue.Parse(file.ContentDisposition).FileName.ToString().Trim('"');
                        filename = this.EnsureCorrectFilename(filename);
                        // Empty names and "." or ".." are skipped so they cannot form a path that
                        // names the Temp folder itself or its parent.
                        if (string.IsNullOrEmpty(filename) || filename == "." || filename == "..")
                        {
                            continue;
                        }
                        // HelperController.UniqueImageName can return null, and such files are
                        // skipped.
                        filename = HelperController.UniqueImageName(filename);
                        if (filename == null)
                        {
                            continue;
                        }
                        // Getting the path also stores the name in session. With several files,
                        // only the last one stays pending for Create or Edit.
                        string pathAndFilename = this.GetPathAndFilename(filename);
                        using (FileStream output = System.IO.File.Create(pathAndFilename))
                        {
                            await file.CopyToAsync(output);
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
            // The same view is returned whether the files were saved, skipped, refused for lack of
            // right, or failed, since exceptions are swallowed.
            return View("CreateTableType");
        }

        /// <summary>
        /// Returns storedPath when no upload is pending. Otherwise it moves the temp file under the
        /// same guards as Create, clears the session key, and returns the new public path even if
        /// the move was skipped.
        /// </summary>
        private string TakeUploadedImage(string shortDesc, string storedPath)
        {
            string SubTypeImageUrl = this.HttpContext.Session.GetString("SubTypeImageUrl");
            if (SubTypeImageUrl == null || SubTypeImageUrl == "")
            {
                return storedPath;
            }
            string sourcePath = Environment.CurrentDirectory + "/wwwroot/Temp/" + SubTypeImageUrl;
            string destinationPath = Environment.CurrentDirectory + "/wwwroot/Upload/SystemConfigSubType/" + shortDesc + "_" + SubTypeImageUrl;
            if (System.IO.File.Exists(sourcePath)
                && IsWithinFolder(Environment.CurrentDirectory + "/wwwroot/Temp/", sourcePath)
                && IsWithinFolder(Environment.CurrentDirectory + "/wwwroot/Upload/SystemConfigSubType/", destinationPath))
            {
                if (!System.IO.File.Exists(destinationPath))
                {
                    System.IO.File.Move(sourcePath, destinationPath);
                }
            }
            this.HttpContext.Session.SetString("SubTypeImageUrl", "");
            return "/Upload/SystemConfigSubType/" + shortDesc + "_" + SubTypeImageUrl;
        }

        /// <summary>
        /// On Linux, Path.GetFileName does not treat a backslash as a separator, so Windows-style
        /// client paths are cut at the last backslash first. Example: "C:\pics\a.png" becomes
        /// "a.png", then "x/b.png" would become "b.png".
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
        /// Both paths are made absolute, which resolves ".." segments. Example: Temp/../secret
        /// resolves outside Temp and fails. The added trailing separator stops a sibling such as
        /// TempX from matching Temp. The length test rejects the folder itself. The comparison is
        /// ordinal, so it is case-sensitive.
        /// </summary>
        private static bool IsWithinFolder(string folder, string path)
        {
            string fullFolder = Path.GetFullPath(folder);
            if (!fullFolder.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                fullFolder += Path.DirectorySeparatorChar;
            }
            string fullPath = Path.GetFullPath(path);
            return fullPath.StartsWith(fullFolder, StringComparison.Ordinal) && fullPath.Length > fullFolder.Length;
        }

        /// <summary>
        /// Creates Temp when missing and records the bare file name in session as the pending
        /// upload.
        /// </summary>
        private string GetPathAndFilename(string filename)
        {
            string path = Environment.CurrentDirectory + "/wwwroot/Temp/";
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            string pathAndFilename = path + filename;
            this.HttpContext.Session.SetString("SubTypeImageUrl", filename);
            return pathAndFilename;
        }

        /// <summary>
        /// Builds the folder path with forward slashes on Linux and backslashes elsewhere. Both
        /// branches return true once the folder exists, and a failure in CreateDirectory throws to
        /// the caller instead of returning false.
        /// </summary>
        public static bool CreateFolder(string folderPath)
        {
            bool Success = false;
            if (System.Runtime.InteropServices.RuntimeInformation.IsOSPlatform(System.Runtime.InteropServices.OSPlatform.Linux))
            {
                string FolderPath = Environment.CurrentDirectory + "/wwwroot/Upload/" + folderPath + "//";
                if (!Directory.Exists(FolderPath))
                {
                    Directory.CreateDirectory(FolderPath);
                }
                Success = true;
            }
            else
            {
                folderPath.Replace("/", "\\");
                string FolderPath = Environment.CurrentDirectory + "\\wwwroot\\Upload\\" + folderPath + "\\";
                if (!Directory.Exists(FolderPath))
                {
                    Directory.CreateDirectory(FolderPath);
                }
                Success = true;
            }
            return Success;
        }
    }
}
