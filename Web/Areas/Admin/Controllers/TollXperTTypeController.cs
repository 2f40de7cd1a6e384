/*
 * Serves the admin page for TollXperTType records, with JSON actions that list, load, create,
 * update and soft-delete them through an NHibernate session opened and closed per call. An image
 * reaches a record in two requests. Upload writes the file into wwwroot/Temp and records its name
 * under the session key "TypeImageUrl". SaveUpdateType then deserializes the posted JSON and hands
 * off to Create or Edit, which move that file into wwwroot/Upload/SystemConfigType prefixed with
 * the description, clear the key and empty Temp. Create, Edit, Delete and SaveUpdateType check the
 * PageWrite right from the session LoginInfo and answer with status JSON strings.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using NHibernate;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using System;
using System.Linq;
using RalleLor.TMS.Web.Controllers;
using App_Code;
using Microsoft.AspNetCore.Hosting;
using System.IO;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Collections;
using NHibernate.Transform;

namespace RalleLor.TMS.Web.Areas.Admin.Controllers
{
    using CommonLibrary = RalleLor.TMS.CommonLibrary.CommonLibrary;
    using ISession = NHibernate.ISession;
    public class TollXperTTypeController : Controller
    {
        [Obsolete]
        private IHostingEnvironment hostingEnvironment;

        /// <summary>
        /// Renders the view through HelperController.OpenPage with the session LoginInfo and
        /// request path, then writes that same LoginInfo object back into the session.
        /// </summary>
        public IActionResult Index()
        {
            LoginInfo logininfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult result = new HelperController().OpenPage(View(), logininfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", logininfo);
            return result;
        }
        /// <summary>
        /// Adds a new type unless a row with the same description exists. SaveUpdateType also calls
        /// this as a plain method, and on that path the attributes above are not applied as
        /// filters, so the right is checked again here.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Create(TollXperTType newType)
        {
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
            string status = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {

                    // Exact description match over all rows, with no Active filter, so an inactive
                    // row with the same description also yields DuplicateMessage and nothing is
                    // saved.
                    var objCheck = session.Query<TollXperTType>().Where(x => x.Description == newType.Description).ToList();
                    if (objCheck.Count == 0)
                    {
                        LoginInfo logininfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        // IsApproved takes the approval flag as an int, and the same flag decides
                        // below whether the approver fields are stamped.
                        int isApproved = Convert.ToInt32(logininfo.IsApprovalRequired);
                        int userID = Convert.ToInt32(logininfo.UserID);
                        using (ITransaction transaction = session.BeginTransaction())
                        {
                            // IDs are assigned here as max plus one, not by the database. On an
                            // empty table maxID is null, the comparison with 0 is false, and
                            // Convert.ToInt32(null) gives 0, so the ID is 1. With a max of 7 the
                            // new ID is 8.
                            int? maxID = session.Query<TollXperTType>().Max(x => (int?)x.ID);
                            newType.ID = (maxID == default(int) ? 1 : Convert.ToInt32(maxID) + 1);
                            newType.IsApproved = isApproved;
                            string typeImagePath = HttpContext.Session.GetString("TypeImageUrl");
                            // With no pending upload, the image path is stored as the literal text
                            // "NULL", not as a database null.
                            if (typeImagePath == null || typeImagePath == "")
                            {
                                newType.ImagePath = "NULL";
                            }
                            else
                            {
                                // GetPathInFolder throws for a name that resolves outside its
                                // folder, and the catch below then returns the alert status.
                                string FileName = GetPathInFolder(System.Environment.CurrentDirectory + "/wwwroot/Temp/", typeImagePath);
                                string saveFileName = GetPathInFolder(System.Environment.CurrentDirectory + "/wwwroot/Upload/SystemConfigType/", newType.Description + "_" + typeImagePath);
                                // The file is moved only when the temp file exists and the target
                                // does not. ImagePath is set to the public URL either way, so an
                                // existing target with that name is kept as it is.
                                if (System.IO.File.Exists(FileName) && !System.IO.File.Exists(saveFileName))
                                {
                                    System.IO.File.Move(FileName, saveFileName);
                                }
                                newType.ImagePath = "/Upload/SystemConfigType/" + newType.Description + "_" + typeImagePath;
                                // Clearing the key keeps a later save from picking up the same
                                // upload again.
                                HttpContext.Session.SetString("TypeImageUrl", "");
                            }
                            // An IsApprovalRequired of 1 records the creating user as approver,
                            // with the current time.
                            if (logininfo.IsApprovalRequired == 1)
                            {
                                newType.ApprovedBy = logininfo.UserID; newType.ApprovedDate = DateTime.Now;
                            }
                            newType.AddedDate = DateTime.Now;
                            newType.AddedBy = userID;
                            session.SaveOrUpdate(newType);
                            transaction.Commit();
                        }
                        status = CommonMessage.SaveMessage;
                    }
                    else
                    {
                        status = CommonMessage.DuplicateMessage;
                    }
                    // Runs after both the saved and the duplicate outcome, but not after an
                    // exception. Every file in Temp is deleted, not only the one just moved, and a
                    // missing Temp folder makes GetFiles throw into the catch.
                    string filePath = System.Environment.CurrentDirectory + "/wwwroot/Temp/";
                    string[] files = System.IO.Directory.GetFiles(filePath);
                    foreach (string file in files)
                    {
                        System.IO.File.Delete(file);
                    }
                    // Logged as Saved even when status holds the duplicate message.
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Saved, "TollXpert Type", HttpContext.Session.GetString("UserInfo"), "");
                }
                catch (Exception ex)
                {
                    status = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Error, "TollXpert Type", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }
            }
            return status;
        }

        /// <summary>
        /// Updates the record with ID id from typeData. When checkDupli is false, the description
        /// is not checked. When it is true, the update is refused if any row already has
        /// typeData.Description, the edited row included.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Edit(int id, TollXperTType typeData, bool checkDupli)
        {
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
            string status = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo logininfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    int userID = Convert.ToInt32(logininfo.UserID);
                    if (!checkDupli)
                    {
                        // session.Get returns null for an unknown id. The dereference that follows
                        // throws, and the catch returns the "Not Update." alert.
                        TollXperTType type = session.Get<TollXperTType>(id);

                        // TakeUploadedImage returns the stored path when no upload is pending.
                        // Otherwise it moves the temp file and returns a URL built from the new
                        // description.
                        typeData.ImagePath = TakeUploadedImage(typeData.Description, type.ImagePath);
                        type.ModuleID = typeData.ModuleID;
                        type.Description = typeData.Description;
                        type.IsEditable = typeData.IsEditable;
                        type.ImagePath = typeData.ImagePath;
                        type.Active = typeData.Active;
                        type.ModifyBy = userID;
                        type.ModifyDate = DateTime.Now;


                        using (ITransaction transaction = session.BeginTransaction())
                        {
                            // type was loaded by this same session, so its changed properties are
                            // flushed to the database at Commit.
                            session.Save(type);
                            transaction.Commit();
                            status = CommonMessage.UpdateMessage;
                        }
                    }
                    else
                    {
                        // Any row with this description, the record being edited included, leads
                        // to DuplicateMessage.
                        var objCheck = session.Query<TollXperTType>().Where(x => x.Description == typeData.Description).ToList();
                        if (objCheck.Count == 0)
                        {
                            TollXperTType type = session.Get<TollXperTType>(id);
                            typeData.ImagePath = TakeUploadedImage(typeData.Description, type.ImagePath);
                            type.ModuleID = typeData.ModuleID;
                            type.Description = typeData.Description;
                            type.IsEditable = typeData.IsEditable;
                            type.ImagePath = typeData.ImagePath;
                            type.Active = typeData.Active;
                            type.ModifyBy = userID;
                            type.ModifyDate = DateTime.Now;


                            using (ITransaction transaction = session.BeginTransaction())
                            {
                                session.Save(type);
                                transaction.Commit();
                            }
                            status = CommonMessage.UpdateMessage;
                        }
                        else
                        {
                            status = CommonMessage.DuplicateMessage;
                        }
                    }
                    

                    // Same Temp cleanup as in Create. It runs after both the updated and the
                    // duplicate outcome.
                    string filePath = System.Environment.CurrentDirectory + "/wwwroot/Temp/";
                    string[] files = System.IO.Directory.GetFiles(filePath);
                    foreach (string file in files)
                    {
                        System.IO.File.Delete(file);
                    }
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Updated, "TollXpert Type", HttpContext.Session.GetString("UserInfo"), "");
                }
                catch (Exception ex)
                {
                    status = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                    CommonLibrary.WriteLog(CommonLibrary.LogType.NotUpdated, "TollXpert Type", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }
            }
            return status;
        }
        /// <summary>
        /// Entry point for the page's save. jsonData becomes a TollXperTType, and operationType
        /// picks Create or Edit, with Edit using the ID from the JSON. Any other operationType
        /// returns an empty string. Invalid JSON returns a warning that carries the exception
        /// message.
        /// </summary>
        [HttpPost]
        public string SaveUpdateType(int operationType, string jsonData, bool checkDupli)
        {
            string resultData = string.Empty;
            try
            {
                LoginInfo logininfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                if (HelperController.HasRight(logininfo, HelperController.RightType.PageWrite))
                {
                    TollXperTType type = JsonConvert.DeserializeObject<TollXperTType>(jsonData);
                    // Create and Edit both overwrite ImagePath from the session key themselves, so
                    // this value does not reach the database.
                    type.ImagePath = HttpContext.Session.GetString("TypeImageUrl"); 
                    switch (operationType)
                    {
                        case (int)CommonLibrary.OperationType.Create:
                            resultData = Create(type);
                            break;
                        case (int)CommonLibrary.OperationType.Update:
                            resultData = Edit(type.ID, type, checkDupli);
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    resultData = "[{\"status\": \"noright\"}]";
                }
            }
            catch (Exception ex)
            {
                resultData = "[{\"status\": \"warning\", \"Message\":\"Error  " + ex.Message + "\"}]";
                CommonLibrary.WriteLog(CommonLibrary.LogType.Error, "TollXpert Type", HttpContext.Session.GetString("UserInfo"), ex.Message);
            }
            return resultData;
        }
        [HttpPost]
        public string GetList()
        {
            string result = "";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // Rows are mapped to ShowTollXperTType entities under the alias st, so the SQL
                    // in Get_All_Query.s has to select that entity's columns under that alias. On
                    // error, result stays an empty string.
                    string query = Get_All_Query.s;
                    IList list = session.CreateSQLQuery(query)
                            .AddEntity("st", typeof(ShowTollXperTType))
                            .List();
                    result = JsonConvert.SerializeObject(list);
                }
                catch (Exception ex)
                {
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Read, "TollXpert Type", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }
            }
            return result;
        }
        /// <summary>
        /// Soft delete: the row stays, Active is set to 0, and the modifier and time are stamped.
        /// An unknown id throws on the null entity and returns the "No delete." alert.
        /// </summary>
        [HttpPost]
        public string Delete(int id)
        {
            using (ISession session = NHibernateHelper.OpenSession())
            {
                string status = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";
                try
                {
                    LoginInfo logininfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (HelperController.HasRight(logininfo, HelperController.RightType.PageWrite))
                    {
                        int userID = Convert.ToInt32(logininfo.UserID);
                        TollXperTType typeToDelete = session.Get<TollXperTType>(id);
                        typeToDelete.Active = 0;
                        typeToDelete.ModifyBy = userID;
                        typeToDelete.ModifyDate = DateTime.Now;
                        using (ITransaction transaction = session.BeginTransaction())
                        {
                            session.Save(typeToDelete);
                            transaction.Commit();
                            status = CommonMessage.DeleteSatus;
                        }
                        CommonLibrary.WriteLog(CommonLibrary.LogType.Deleted, "TollXpert Type", HttpContext.Session.GetString("UserInfo"), "");
                    }
                    else
                    {
                        status = "[{\"status\": \"noright\"}]";
                    }
                }
                catch (Exception ex)
                {
                    status = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                    CommonLibrary.WriteLog(CommonLibrary.LogType.NotDeleted, "TollXpert Type", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }
                return status;
            }
        }
        /// <summary>
        /// Builds one ShowTypeDetail JSON object from three queries run in one session: modules,
        /// type descriptions and type details. AliasToBeanResultTransformer fills properties whose
        /// names match the column aliases, so each query's aliases must match ModuleList,
        /// ConfigType or ConfigTypeDetail. Any failure returns an empty string.
        /// </summary>
        [HttpPost]
        public string GetTypeDetails()
        {
            string json = string.Empty;
            string sql = string.Empty;
            ShowTypeDetail models = new ShowTypeDetail();
            try
            {
                using (ISession session = NHibernateHelper.OpenSession())
                {
                    //Module
                    sql = " Select MM.ModuleID, MM.ModuleName from MModules MM ";
                    IQuery query1 = session.CreateSQLQuery(sql).SetResultTransformer(new AliasToBeanResultTransformer(typeof(ModuleList)));
                    IList<ModuleList> Module = query1.List<ModuleList>();
                    models.Module = Module.ToList();
                    //get Type
                    sql = Get_TollType_Description.s;
                    IQuery query2 = session.CreateSQLQuery(sql).SetResultTransformer(new AliasToBeanResultTransformer(typeof(ConfigType)));
                    IList<ConfigType> Type = query2.List<ConfigType>();
                    models.ConfigType = Type.ToList();
                    // Get Type Details
                    IQuery query3 = session.CreateSQLQuery(Get_TypeDetails.s).SetResultTransformer(new AliasToBeanResultTransformer(typeof(ConfigTypeDetail)));
                    IList<ConfigTypeDetail> ConfigTypeDetail = query3.List<ConfigTypeDetail>();
                    models.ConfigTypeDetail = ConfigTypeDetail.ToList();
                    json = JsonConvert.SerializeObject(models);

                }
            }
            catch (Exception ex)
            {
            }
            return json;
        }
        /// <summary>
        /// When nothing matches, null serializes to the text "null". More than one match makes
        /// SingleOrDefault throw, and result stays empty.
        /// </summary>
        [HttpPost]
        public string GetRecord(int id)
        {
            string result = "";
            try
            {
                using (ISession session = NHibernateHelper.OpenSession())
                {
                    TollXperTType tollXperTType = session.Query<TollXperTType>().Where(x => x.ID == id).SingleOrDefault();
                    result = JsonConvert.SerializeObject(tollXperTType);
                }
            }
            catch (Exception ex)
            {
            }
            return result;
        }

        [Obsolete]
        public TollXperTTypeController(IHostingEnvironment hostingEnvironment)
        {
            this.hostingEnvironment = hostingEnvironment;
        }

        /// <summary>
        /// Takes each file's name from its Content-Disposition header with the quotes trimmed, cuts
        /// it to the last path segment, then makes it unique with HelperController.UniqueImageName.
        /// A null name skips the file. Each written name overwrites the session key, so with
        /// several files only the last one is used by the next save. The CreateType view is
        /// returned in every case.
        /// </summary>
        [HttpPost]
        public async Task<IActionResult> Upload(IList<IFormFile> files)
        {


            try
            {
                string folderName = "SystemConfigType";
                // CreateFolder ensures that Upload/SystemConfigType, the target of the later move,
                // exists.
                if (HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite) && CreateFolder(folderName))
                {
                    // loop each file
                    foreach (IFormFile formFile in files)
                    {
                        var filename = System.Net.Http.Headers.ContentDispositionHeaderValue.Parse(formFile.ContentDisposition).FileName.ToString().Trim('"');
                        filename = this.EnsureCorrectFilename(filename); // Keep only the file name part of a client-side path
                        filename = HelperController.UniqueImageName(filename);
                        if (filename == null)
                            continue;
                        var path = this.GetPathAndFilename(filename);
                        using (var output = System.IO.File.Create(path))
                            await formFile.CopyToAsync(output);
                    }
                }
            }
            catch (System.Exception ex) { }
            return View("CreateType");
        }
        /// <summary>
        /// Used by Edit and mirrors the image branch in Create. For example, description "Car" and
        /// pending upload "a.png" move Temp/a.png to Upload/SystemConfigType/Car_a.png and return
        /// "/Upload/SystemConfigType/Car_a.png".
        /// </summary>
        private string TakeUploadedImage(string description, string storedPath)
        {
            string typeImagePath = HttpContext.Session.GetString("TypeImageUrl");
            if (typeImagePath == null || typeImagePath == "")
            {
                return storedPath;
            }
            string FileName = GetPathInFolder(System.Environment.CurrentDirectory + "/wwwroot/Temp/", typeImagePath);
            string saveFileName = GetPathInFolder(System.Environment.CurrentDirectory + "/wwwroot/Upload/SystemConfigType/", description + "_" + typeImagePath);
            if (System.IO.File.Exists(FileName) && !System.IO.File.Exists(saveFileName))
            {
                System.IO.File.Move(FileName, saveFileName);
            }
            HttpContext.Session.SetString("TypeImageUrl", "");
            return "/Upload/SystemConfigType/" + description + "_" + typeImagePath;
        }

        /// <summary>
        /// Backslashes are split off by hand because Path.GetFileName on Linux treats only '/' as a
        /// separator. "C:\pics\a.png" becomes "a.png", and "x/y.png" becomes "y.png" through
        /// GetFileName.
        /// </summary>
        private string EnsureCorrectFilename(string filename)
        {
            if (filename.Contains("\\"))
                filename = filename.Substring(filename.LastIndexOf("\\") + 1);
            filename = Path.GetFileName(filename);

            return filename;
        }

        /// <summary>
        /// Resolves fileName under folder and throws InvalidOperationException when the result lies
        /// outside it. With folder /app/wwwroot/Temp/ and "../x.png", the full path
        /// /app/wwwroot/x.png does not start with the base and is rejected. The test is an ordinal
        /// prefix match, so folder needs its trailing separator, as every caller passes.
        /// </summary>
        private static string GetPathInFolder(string folder, string fileName)
        {
            string basePath = Path.GetFullPath(folder);
            string fullPath = Path.GetFullPath(Path.Combine(basePath, fileName));
            if (!fullPath.StartsWith(basePath, StringComparison.Ordinal))
            {
                throw new InvalidOperationException("Invalid file name.");
            }
            return fullPath;
        }

        /// <summary>
        /// Creates wwwroot/Temp when it is missing, and also stores filename under "TypeImageUrl",
        /// which Create and Edit read later.
        /// </summary>
        private string GetPathAndFilename(string filename)
        {
            string path = System.Environment.CurrentDirectory + "/wwwroot/Temp/";

            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            string url = path + filename;
            HttpContext.Session.SetString("TypeImageUrl", filename);
            return url;

        }
        /// <summary>
        /// Builds wwwroot/Upload/folderPath with '/' on Linux and '\' elsewhere, and creates it
        /// when missing. Both branches return true; a failing CreateDirectory throws rather than
        /// returning false.
        /// </summary>
        public static bool CreateFolder(string folderPath)
        {
            bool result = false;
            if (System.Runtime.InteropServices.RuntimeInformation.IsOSPlatform(System.Runtime.InteropServices.OSPlatform.Linux) == true)
            {
                string ServerPath = System.Environment.CurrentDirectory + "/wwwroot/Upload/" + folderPath + "//";
                if (!Directory.Exists(ServerPath))
                {
                    Directory.CreateDirectory(ServerPath);
                }
                result = true;
            }
            else
            {
                folderPath.Replace("/", "\\");
                string ServerPath = System.Environment.CurrentDirectory + "\\wwwroot\\Upload\\" + folderPath + "\\";
                if (!Directory.Exists(ServerPath))
                {
                    Directory.CreateDirectory(ServerPath);
                }
                result = true;
            }
            return result;
        }
    }

}
