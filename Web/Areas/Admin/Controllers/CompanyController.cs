/*
 * Manages company records for the admin area through POST actions that return small JSON status
 * strings, with storage through NHibernate sessions. Logo images take two steps. Uploader writes
 * each file to wwwroot/Temp and records its name in a session key for its slot (company, product
 * or NHAI logo). A later Create or Edit moves that pending file to a fixed name under
 * wwwroot/Upload/Company, stores the web path on the record and clears the key. SaveUpdateCompany
 * deserializes the form JSON and dispatches to Create or Edit, and the updateXFileName actions let
 * the page drop a pending logo. Write actions check the PageWrite right from the session's
 * LoginInfo, log through WriteLog, and turn exceptions into an alert string rather than an HTTP
 * error.
 */
using Microsoft.AspNetCore.Hosting;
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
using static RalleLor.TMS.CommonLibrary.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.Web.Controllers;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using System.IO;
using Newtonsoft.Json;
using Microsoft.AspNetCore.Mvc;
using static RalleLor.TMS.Web.Controllers.HelperController;
using static RalleLor.TMS.CommonLibrary.CommonLibrary;
namespace RalleLor.TMS.Web.Areas.Admin.Controllers
{
    /// <summary>
    /// The three session keys CompanyImageUrl, ProductLogoUrl and NhaiLogoUrl carry state between
    /// requests: Uploader sets them, Create and Edit consume and clear them, and the
    /// updateXFileName actions reset them.
    /// </summary>
    public class CompanyController : Controller
    {
        /// <summary>
        /// Set once by the constructor from dependency injection.
        /// </summary>
        private IHostingEnvironment hostingEnvironment;
        /// <summary>
        /// Renders the company page through HelperController.OpenPage, which receives the session's
        /// login info and the request path to decide what result to return.
        /// </summary>
        public IActionResult Index()
        {
            LoginInfo loginfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

            IActionResult result = new HelperController().OpenPage(View(), loginfo, Request.Path.ToString());
            // The login object is written back after OpenPage has had it, so any change OpenPage
            // makes to it persists for later requests.
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginfo);
            return result;
        }
        /// <summary>
        /// Inserts a company and returns a JSON status string; SaveUpdateCompany calls it directly
        /// with the deserialized form data.
        /// </summary>
        [HttpPost]
        public string Create(Company newCompany)
        {
            // This default is replaced by CommonMessage.SaveMessage or DuplicateMessage on the
            // normal paths, and by the alert text on an exception.
            string outPut = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
            // Returning early inside the using block still runs the finally and the dispose, so
            // the session is closed on the no-right path too.
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo rightInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (!HelperController.HasRight(rightInfo, HelperController.RightType.PageWrite))
                    {
                        return "[{\"status\": \"noright\"}]";
                    }
                    // Pending temp names are captured before the logo blocks clear their session
                    // keys, because the cleanup loop after the insert needs the original names.
                    string[] pendingLogos = { HttpContext.Session.GetString("CompanyImageUrl"), HttpContext.Session.GetString("ProductLogoUrl"), HttpContext.Session.GetString("NhaiLogoUrl") };
                    // CompanyCode must be unique: any existing row with the same code, active or
                    // not, stops the insert with the duplicate message.
                    List<Company> duplicateCheck = (from x in session.Query<Company>()
                                              where x.CompanyCode == newCompany.CompanyCode
                                              select x).ToList();
                    if (duplicateCheck.Count == 0)
                    {
                        LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        // IsApprovalRequired is copied as-is into IsApproved, so a user whose
                        // login needs no approval creates records with IsApproved 0.
                        int IsApprove = Convert.ToInt32(loginInfo.IsApprovalRequired);
                        int userid = Convert.ToInt32(loginInfo.UserID);
                        using (var tran = session.BeginTransaction())
                        {
                            // The new ID is computed from the current maximum inside the
                            // transaction rather than generated by the database.
                            int? maxId = session.Query<Company>().Max(x => (int?)x.ID);
                            // If the highest ID is 7 the new ID is 8; on an empty table Max yields
                            // null, the comparison with 0 is false, Convert.ToInt32 of null gives
                            // 0, and the ID becomes 1.
                            newCompany.ID = (maxId == 0) ? 1 : Convert.ToInt32(maxId) + 1;
                            newCompany.IsApproved = IsApprove;

                            string _compLogo = HttpContext.Session.GetString("CompanyImageUrl");
                            string _productLogo = HttpContext.Session.GetString("ProductLogoUrl");
                            string _nhaiLogo = HttpContext.Session.GetString("NhaiLogoUrl");
                            // No pending upload for this slot stores the literal text "NULL",
                            // which GetRecord later blanks out before sending the record to the
                            // page.
                            if (_compLogo == null || _compLogo == "")
                            {
                                newCompany.CompayLogoPath = "NULL";
                            }
                            else
                            {
                                string _CompanyImageUrl = HttpContext.Session.GetString("CompanyImageUrl");
                                if (_CompanyImageUrl != "")
                                {
                                    // The fixed target is removed first so the move below can
                                    // succeed; File.Delete does not throw when the file is absent.
                                    System.IO.File.Delete(System.Environment.CurrentDirectory + "/wwwroot/Upload/Company/DRAVANIX_Company logo.jpg");
                                    string _tempFile = System.Environment.CurrentDirectory + "/wwwroot/Temp/" + _compLogo;
                                    string _uploadFile = System.Environment.CurrentDirectory + "/wwwroot/Upload/Company/DRAVANIX_Company logo.jpg";
                                    // The move only happens when the temp file is still present,
                                    // yet the record gets the fixed path either way, so a missing
                                    // temp file leaves a path with no file behind it.
                                    if (System.IO.File.Exists(_tempFile)
                                        && !System.IO.File.Exists(_uploadFile))
                                    {
                                        System.IO.File.Move(_tempFile, _uploadFile);
                                    }
                                    // Every company shares the same fixed file name per slot, so
                                    // saving a new logo replaces the image shown for any record
                                    // that points at this path.
                                    newCompany.CompayLogoPath = "/Upload/Company/DRAVANIX_Company logo.jpg";
                                    // Clearing the key stops a later save in the same session from
                                    // moving the same upload again.
                                    HttpContext.Session.SetString("CompanyImageUrl", "");
                                }
                            }
                            // Same pattern as the company logo, using the ProductLogoUrl key and
                            // the fixed product logo file.
                            if (_productLogo == null || _productLogo == "")
                            {
                                newCompany.ProductLogoPath = "NULL";
                            }
                            else
                            {
                                string _ProductLogoUrl = HttpContext.Session.GetString("ProductLogoUrl");
                                if (_ProductLogoUrl != "")
                                {
                                    System.IO.File.Delete(System.Environment.CurrentDirectory + "/wwwroot/Upload/Company/DRAVANIX_Product logo.jpg");
                                    string _tempFile = System.Environment.CurrentDirectory + "/wwwroot/Temp/" + _productLogo;
                                    string _uploadFile = System.Environment.CurrentDirectory + "/wwwroot/Upload/Company/DRAVANIX_Product logo.jpg";
                                    if (System.IO.File.Exists(_tempFile)
                                        && !System.IO.File.Exists(_uploadFile))
                                    {
                                        System.IO.File.Move(_tempFile, _uploadFile);
                                    }
                                    newCompany.ProductLogoPath = "/Upload/Company/DRAVANIX_Product logo.jpg";
                                    HttpContext.Session.SetString("ProductLogoUrl", "");
                                }
                            }
                            // Same pattern again for the NHAI logo slot and its NhaiLogoUrl key.
                            if (_nhaiLogo == null || _nhaiLogo == "")
                            {
                                newCompany.NHAILogoPath = "NULL";
                            }
                            else
                            {
                                string _NhaiLogoUrl = HttpContext.Session.GetString("NhaiLogoUrl");
                                if (_NhaiLogoUrl != "")
                                {
                                    System.IO.File.Delete(System.Environment.CurrentDirectory + "/wwwroot/Upload/Company/DRAVANIX_NHAI logo.jpg");
                                    string _tempFile = System.Environment.CurrentDirectory + "/wwwroot/Temp/" + _nhaiLogo;
                                    string _uploadFile = System.Environment.CurrentDirectory + "/wwwroot/Upload/Company/DRAVANIX_NHAI logo.jpg";
                                    if (System.IO.File.Exists(_tempFile)
                                        && !System.IO.File.Exists(_uploadFile))
                                    {
                                        System.IO.File.Move(_tempFile, _uploadFile);
                                    }
                                    newCompany.NHAILogoPath = "/Upload/Company/DRAVANIX_NHAI logo.jpg";
                                    HttpContext.Session.SetString("NhaiLogoUrl", "");
                                }
                            }
                            // When the login's IsApprovalRequired is 1, the creating user is
                            // recorded as approver with the current local time.
                            if (loginInfo.IsApprovalRequired == 1)
                            {
                                newCompany.ApprovedBy = loginInfo.UserID;
                                newCompany.ApprovedDate = DateTime.Now;
                            }
                            newCompany.AddedDate = DateTime.Now;
                            newCompany.AddedBy = userid;
                            // SaveOrUpdate with an ID already assigned is expected to insert here,
                            // since the duplicate check found no row with this code.
                            session.SaveOrUpdate(newCompany);
                            tran.Commit();
                        }
                        outPut = CommonMessage.SaveMessage;
                    }
                    else
                    {
                        outPut = CommonMessage.DuplicateMessage;
                    }
                    // Removes leftover temp uploads whose names match the pending names captured
                    // earlier; files already moved no longer exist, so this mainly clears uploads
                    // left behind by a duplicate result or a skipped move.
                    string directoryPath = System.Environment.CurrentDirectory + "/wwwroot/Temp/";
                    string[] fileList = System.IO.Directory.GetFiles(directoryPath);
                    foreach (string file in fileList)
                    {
                        // Only names captured at the start are matched, so unrelated files in Temp
                        // are left alone; a null entry never matches a real file name.
                        if (pendingLogos.Contains(System.IO.Path.GetFileName(file)))
                            System.IO.File.Delete(file);
                    }
                    // The success log is written on both the saved and the duplicate path, since
                    // both fall through to here.
                    CommonLibrary.CommonLibrary.WriteLog(LogType.InsertAndUpload, "Company", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    // Any failure, including file system errors during the logo moves, ends here;
                    // a throw before Commit leaves the transaction uncommitted.
                    outPut = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(LogType.FailedCreate, "Company", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return outPut;
        }

        /// <summary>
        /// Updates an existing company. With checkDupli false it skips the code check and applies
        /// pending logos inline; with checkDupli true it first rejects a CompanyCode that any row
        /// already has.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Edit(int id, Company companyData, bool checkDupli)
        {
            string outputMessage = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (!HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                    {
                        return "[{\"status\": \"noright\"}]";
                    }
                    // Captured before either branch clears the session keys, for the Temp cleanup
                    // that follows the update.
                    string[] pendingLogos = { HttpContext.Session.GetString("CompanyImageUrl"), HttpContext.Session.GetString("ProductLogoUrl"), HttpContext.Session.GetString("NhaiLogoUrl") };
                    int userid = Convert.ToInt32(loginInfo.UserID);
                    // The false branch opens the transaction before loading the record, while the
                    // true branch loads and changes the record first and opens a transaction only
                    // around Save.
                    if (checkDupli == false)
                    {
                        using (var tran = session.BeginTransaction())
                        {
                            // Session.Get returns null for an unknown id, so the later property
                            // reads throw and the caller gets the "Not Update." alert.
                            Company companyResult = session.Get<Company>(id);
                            string _compLogo = HttpContext.Session.GetString("CompanyImageUrl");
                            string _productLogo = HttpContext.Session.GetString("ProductLogoUrl");
                            string _nhaiLogo = HttpContext.Session.GetString("NhaiLogoUrl");
                            // Without a pending upload the stored path is kept, so an edit never
                            // clears an existing logo.
                            if (_compLogo == null || _compLogo == "")
                            {
                                // Overwrites whatever path the incoming data carried, which
                                // SaveUpdateCompany filled from the same session key.
                                companyData.CompayLogoPath = companyResult.CompayLogoPath;
                            }
                            else
                            {
                                string _CompanyImageUrl = HttpContext.Session.GetString("CompanyImageUrl");
                                if (_CompanyImageUrl != "")
                                {
                                    // Same delete, move and fixed-path steps as in Create, so the
                                    // shared file under Upload/Company is replaced for every
                                    // record using it.
                                    System.IO.File.Delete(System.Environment.CurrentDirectory + "/wwwroot/Upload/Company/DRAVANIX_Company logo.jpg");
                                    string tempFile = System.Environment.CurrentDirectory + "/wwwroot/Temp/" + _compLogo;
                                    string uploadFile = System.Environment.CurrentDirectory + "/wwwroot/Upload/Company/DRAVANIX_Company logo.jpg";
                                    if (System.IO.File.Exists(tempFile)
                                        && !System.IO.File.Exists(uploadFile))
                                    {
                                        System.IO.File.Move(tempFile, uploadFile);
                                    }
                                    companyData.CompayLogoPath = "/Upload/Company/DRAVANIX_Company logo.jpg";
                                    HttpContext.Session.SetString("CompanyImageUrl", "");
                                }
                            }
                            if (_productLogo == null || _productLogo == "")
                            {
                                companyData.ProductLogoPath = companyResult.ProductLogoPath;
                            }
                            else
                            {
                                string _ProductLogoUrl = HttpContext.Session.GetString("ProductLogoUrl");
                                if (_ProductLogoUrl != "")
                                {
                                    System.IO.File.Delete(System.Environment.CurrentDirectory + "/wwwroot/Upload/Company/DRAVANIX_Product logo.jpg");
                                    string tempFile = System.Environment.CurrentDirectory + "/wwwroot/Temp/" + _productLogo;
                                    string uploadFile = System.Environment.CurrentDirectory + "/wwwroot/Upload/Company/DRAVANIX_Product logo.jpg";
                                    if (System.IO.File.Exists(tempFile)
                                        && !System.IO.File.Exists(uploadFile))
                                    {
                                        System.IO.File.Move(tempFile, uploadFile);
                                    }
                                    companyData.ProductLogoPath = "/Upload/Company/DRAVANIX_Product logo.jpg";
                                    HttpContext.Session.SetString("ProductLogoUrl", "");
                                }
                            }
                            if (_nhaiLogo == null || _nhaiLogo == "")
                            {
                                companyData.NHAILogoPath = companyResult.NHAILogoPath;
                            }
                            else
                            {
                                string _NhaiLogoUrl = HttpContext.Session.GetString("NhaiLogoUrl");
                                if (_NhaiLogoUrl != "")
                                {
                                    System.IO.File.Delete(System.Environment.CurrentDirectory + "/wwwroot/Upload/Company/DRAVANIX_NHAI logo.jpg");
                                    string tempFile = System.Environment.CurrentDirectory + "/wwwroot/Temp/" + _nhaiLogo;
                                    string uploadFile = System.Environment.CurrentDirectory + "/wwwroot/Upload/Company/DRAVANIX_NHAI logo.jpg";
                                    if (System.IO.File.Exists(tempFile)
                                        && !System.IO.File.Exists(uploadFile))
                                    {
                                        System.IO.File.Move(tempFile, uploadFile);
                                    }
                                    companyData.NHAILogoPath = "/Upload/Company/DRAVANIX_NHAI logo.jpg";
                                    HttpContext.Session.SetString("NhaiLogoUrl", "");
                                }
                            }
                         
                            // Copies each editable field onto the loaded entity; ID, the Added
                            // fields and the approval fields are not touched by an edit.
                            companyResult.CompanyCode = companyData.CompanyCode;
                            companyResult.CompanyName = companyData.CompanyName;
                            companyResult.DisplayName = companyData.DisplayName;
                            companyResult.ContactPerson = companyData.ContactPerson;
                            companyResult.OfficeAddress = companyData.OfficeAddress;
                            companyResult.ODistID = companyData.ODistID;
                            companyResult.OStateID = companyData.OStateID;
                            companyResult.OCityID = companyData.OCityID;
                            companyResult.OfficePhoneNo = companyData.OfficePhoneNo;
                            companyResult.OfficeFaxNo = companyData.OfficeFaxNo;
                            companyResult.OfficeEmail = companyData.OfficeEmail;
                            companyResult.BillingAddress = companyData.BillingAddress;
                            companyResult.BDistID = companyData.BDistID;
                            companyResult.BStateID = companyData.BStateID;
                            companyResult.BCityID = companyData.BCityID;
                            companyResult.BillingPhoneNo = companyData.BillingPhoneNo;
                            companyResult.BillingMobileNo = companyData.BillingMobileNo;
                            companyResult.BillingFaxNo = companyData.BillingFaxNo;
                            companyResult.BillingEmail = companyData.BillingEmail;
                            companyResult.Website = companyData.Website;
                            companyResult.GSTNo = companyData.GSTNo;
                            companyResult.ServiceTaNo = companyData.ServiceTaNo;
                            companyResult.PANNo = companyData.PANNo;
                            companyResult.AboutCompany = companyData.AboutCompany;
                            companyResult.CompayLogoPath = companyData.CompayLogoPath;
                            companyResult.ProductLogoPath = companyData.ProductLogoPath;
                            companyResult.NHAILogoPath = companyData.NHAILogoPath;
                            companyResult.Active = companyData.Active;
                            companyResult.ModifyBy = userid;
                            companyResult.ModifyDate = DateTime.Now;
                            // The entity is already attached to this session, so Save followed by
                            // Commit flushes the changed fields as an update.
                            session.Save(companyResult);
                            tran.Commit();
                            outputMessage = CommonMessage.UpdateMessage;
                        }
                    }
                    else
                    {
                        // Any row with the submitted code counts, including the record being
                        // edited, so submitting its current code returns the duplicate message.
                        List<Company> duplicateCheck = (from x in session.Query<Company>()
                                                  where x.CompanyCode == companyData.CompanyCode
                                                  select x).ToList();
                        // Only when no row has the code is the record loaded and changed;
                        // otherwise nothing is written.
                        if (duplicateCheck.Count == 0)
                        {
                            Company companyResult = session.Get<Company>(id);
                            companyResult.CompanyCode = companyData.CompanyCode;
                            companyResult.CompanyName = companyData.CompanyName;
                            companyResult.DisplayName = companyData.DisplayName;
                            companyResult.ContactPerson = companyData.ContactPerson;
                            companyResult.OfficeAddress = companyData.OfficeAddress;
                            companyResult.ODistID = companyData.ODistID;
                            companyResult.OStateID = companyData.OStateID;
                            companyResult.OCityID = companyData.OCityID;
                            companyResult.OfficePhoneNo = companyData.OfficePhoneNo;
                            companyResult.OfficeFaxNo = companyData.OfficeFaxNo;
                            companyResult.OfficeEmail = companyData.OfficeEmail;
                            companyResult.BillingAddress = companyData.BillingAddress;
                            companyResult.BDistID = companyData.BDistID;
                            companyResult.BStateID = companyData.BStateID;
                            companyResult.BCityID = companyData.BCityID;
                            companyResult.BillingPhoneNo = companyData.BillingPhoneNo;
                            companyResult.BillingMobileNo = companyData.BillingMobileNo;
                            companyResult.BillingFaxNo = companyData.BillingFaxNo;
                            companyResult.BillingEmail = companyData.BillingEmail;
                            companyResult.Website = companyData.Website;
                            companyResult.GSTNo = companyData.GSTNo;
                            companyResult.ServiceTaNo = companyData.ServiceTaNo;
                            companyResult.PANNo = companyData.PANNo;
                            companyResult.AboutCompany = companyData.AboutCompany;
                            // MoveLogo performs the same pending logo move as the inline blocks
                            // above and keeps the stored path when nothing is pending.
                            companyResult.CompayLogoPath = MoveLogo("CompanyImageUrl", companyResult.CompayLogoPath, "DRAVANIX_Company logo.jpg");
                            companyResult.ProductLogoPath = MoveLogo("ProductLogoUrl", companyResult.ProductLogoPath, "DRAVANIX_Product logo.jpg");
                            companyResult.NHAILogoPath = MoveLogo("NhaiLogoUrl", companyResult.NHAILogoPath, "DRAVANIX_NHAI logo.jpg");
                            companyResult.Active = companyData.Active;
                            companyResult.ModifyBy = userid;
                            companyResult.ModifyDate = DateTime.Now;
                            // Changes made before this point are flushed when this transaction
                            // commits.
                            using (var tran = session.BeginTransaction())
                            {
                                session.Save(companyResult);
                                tran.Commit();
                            }
                            outputMessage = CommonMessage.UpdateMessage;
                        }
                        else
                        {
                            outputMessage = CommonMessage.DuplicateMessage;
                        }
                    }
                    // Runs after either branch, whatever the outcome, to delete the pending temp
                    // uploads that were not moved.
                    string directoryPath = System.Environment.CurrentDirectory + "/wwwroot/Temp/";
                    string[] fileList = System.IO.Directory.GetFiles(directoryPath);
                    foreach (string file in fileList)
                    {
                        if (pendingLogos.Contains(System.IO.Path.GetFileName(file)))
                            System.IO.File.Delete(file);
                    }
                    CommonLibrary.CommonLibrary.WriteLog(LogType.Update, "Company", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    // The update log is not written on failure; the failure is logged with the
                    // exception text instead.
                    outputMessage = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(LogType.UnableToUpdate, "Company", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return outputMessage;
        }
        /// <summary>
        /// Entry point for the form: operationType 1 creates, 2 edits, and any other value returns
        /// an empty string without touching data.
        /// </summary>
        [HttpPost]
        public string SaveUpdateCompany(int operationType, string jsonData, bool checkDupli)
        {
            string outPut = string.Empty;
            try
            {
                LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                {
                    // jsonData must deserialize into a Company; a malformed string throws and
                    // becomes the warning response with the exception message.
                    Company companydata = JsonConvert.DeserializeObject<Company>(jsonData);
                    // These session values are placeholders only, because Create and Edit set the
                    // logo paths themselves from the same keys.
                    companydata.CompayLogoPath = HttpContext.Session.GetString("CompanyImageUrl");
                    companydata.ProductLogoPath = HttpContext.Session.GetString("ProductLogoUrl");
                    companydata.NHAILogoPath = HttpContext.Session.GetString("NhaiLogoUrl");
                    switch (operationType)
                    {
                        case 1:
                            outPut = Create(companydata);
                            break;
                        case 2:
                            // The ID used for the edit comes from the JSON body, so the form must
                            // send the record's ID.
                            outPut = Edit(companydata.ID, companydata, checkDupli);
                            break;
                        default:
                            break;
                    }
                }

                else
                {
                    outPut = "[{\"status\": \"noright\"}]";
                }
            }
            catch (Exception ex)
            {
                // The exception message is placed in the JSON text as-is; a quote in it would make
                // the response invalid JSON.
                outPut = "[{\"status\": \"warning\", \"Message\":\"Error  " + ex.Message + "\"}]";
                CommonLibrary.CommonLibrary.WriteLog(LogType.FailedCreate, "Company", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
            }
            return outPut;
        }

        /// <summary>
        /// Returns every company, active and inactive, serialized as a JSON array; on error it logs
        /// and returns an empty string.
        /// </summary>
        [HttpPost]
        public string GetList()
        {
            string outPut = "";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // The whole table is loaded into memory before serializing, with no paging or
                    // filter.
                    List<Company> result = (from x in session.Query<Company>()
                                       select x).ToList();
                    outPut = JsonConvert.SerializeObject(result);
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(LogType.FailedToRetrieved, "Company", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return outPut;
        }

        /// <summary>
        /// Returns one company as JSON for the edit form, or an empty string if the query fails.
        /// </summary>
        [HttpPost]
        public string GetRecord(int id)
        {
            string outPut = "";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // SingleOrDefault gives null for an unknown id, which serializes to the text
                    // null, and throws on more than one match, which the empty catch turns into
                    // "".
                    Company result = (from x in session.Query<Company>()
                                          where x.ID == id
                                          select x).SingleOrDefault();
                    outPut = JsonConvert.SerializeObject(result);
                    // Turns the "NULL" placeholder stored for empty logo slots into empty strings.
                    // The replace works on the whole JSON text, so any field containing that
                    // uppercase word is changed too.
                    outPut = outPut.Replace("NULL", "");
                }
                catch (Exception)
                {
                }
                finally
                {
                    session.Close();
                }
            }
            return outPut;
        }
        /// <summary>
        /// Receives logo uploads into wwwroot/Temp. filecontrolId picks the slot: 1 company, 2
        /// product, 3 NHAI; the file is only staged here and is moved later by Create or Edit.
        /// </summary>
        [HttpPost]
        public async Task<IActionResult> Uploader(IList<IFormFile> files, int filecontrolId)
        {
            try
            {
                string userFolder = "Company";
                // Short-circuit evaluation means the folder helper only runs for users with
                // PageWrite, and the files are ignored unless it also returns true.
                bool isUploaded = HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite) && CreateUserDefineFolder(userFolder);
                if (isUploaded)
                    foreach (var file in files)
                    {
                        // The client file name is read from the Content-Disposition header and
                        // stripped of its surrounding quotes.
                        var filename = ContentDispositionHeaderValue.Parse(file.ContentDisposition).FileName.ToString().Trim('"');
                        // Drops any client-side directory part so the file lands directly in Temp.
                        filename = EnsureCorrectFilename(filename);
                        // A null from UniqueImageName skips this file without writing it.
                        filename = HelperController.UniqueImageName(filename);
                        if (filename == null)
                            continue;
                        // This call also records the name in the slot's session key, so with
                        // several files the last one processed becomes the pending logo.
                        string processedfile = GetPathAndFilename(filename, filecontrolId);
                        using (FileStream output = System.IO.File.Create(processedfile))
                            await file.CopyToAsync(output);
                    }
            }
            catch (Exception)
            {
            }
            // Errors are swallowed and the CreateCompany view is returned whether or not anything
            // was written.
            return View("CreateCompany");
        }
        /// <summary>
        /// Strips a client-supplied path: for example "C:\\pics\\logo.jpg" becomes "logo.jpg" even
        /// on a host whose separator is "/", and Path.GetFileName then removes host-style
        /// separators.
        /// </summary>
        private string EnsureCorrectFilename(string filename)
        {
            if (filename.Contains("\\"))
                filename = filename.Substring(filename.LastIndexOf("\\") + 1);
            filename = System.IO.Path.GetFileName(filename);
            return filename;
        }
        /// <summary>
        /// Moves the pending upload named in sessionKey to Upload/Company/targetName and returns
        /// the web path to store, or returns existingPath unchanged when nothing is pending.
        /// </summary>
        private string MoveLogo(string sessionKey, string existingPath, string targetName)
        {
            string _logo = HttpContext.Session.GetString(sessionKey);
            // Both null and empty mean no pending upload, because the key is set to "" after each
            // move and by the updateXFileName actions.
            if (_logo == null || _logo == "")
            {
                return existingPath;
            }
            string uploadFile = System.Environment.CurrentDirectory + "/wwwroot/Upload/Company/" + targetName;
            string tempFile = System.Environment.CurrentDirectory + "/wwwroot/Temp/" + _logo;
            // Deleting the current target first lets the move succeed; File.Delete does not throw
            // for a missing file.
            System.IO.File.Delete(uploadFile);
            // If the temp file is gone the move is skipped, yet the fixed path is still returned
            // and stored.
            if (System.IO.File.Exists(tempFile)
                && !System.IO.File.Exists(uploadFile))
            {
                System.IO.File.Move(tempFile, uploadFile);
            }
            // Clearing the key before returning prevents a second move of the same upload on the
            // next save.
            HttpContext.Session.SetString(sessionKey, "");
            return "/Upload/Company/" + targetName;
        }
        /// <summary>
        /// Builds the Temp path for a staged upload and records its name in the session key for the
        /// chosen slot.
        /// </summary>
        private string GetPathAndFilename(string filename, int filecontrolId)
        {
            string Path = System.Environment.CurrentDirectory + "/wwwroot/Temp/";
            // Temp is created on demand so the first upload after deployment does not fail on a
            // missing folder.
            if (!Directory.Exists(Path))
            {
                Directory.CreateDirectory(Path);
            }
            string url = System.Environment.CurrentDirectory + "/wwwroot/Temp/" + filename;
            // Ids other than 1, 2 or 3 still get the file written to Temp, but no logo key is set,
            // so Create and Edit never move it.
            if (filecontrolId == 1)
            {
                HttpContext.Session.SetString("CompanyImageUrl", filename);
            }
            else if (filecontrolId == 2)
            {
                HttpContext.Session.SetString("ProductLogoUrl", filename);
            }
            else if (filecontrolId == 3)
            {
                HttpContext.Session.SetString("NhaiLogoUrl", filename);
            }
            // These two keys are set on every upload regardless of slot; nothing in this
            // controller reads them.
            HttpContext.Session.SetString("ProductImageUrl", filename);
            HttpContext.Session.SetString("NhaiImageUrl", filename);
            return url;
        }

        /// <summary>
        /// Receives the host environment from dependency injection.
        /// </summary>
        public CompanyController(IHostingEnvironment _hostingEnvironment)
        {
            hostingEnvironment = _hostingEnvironment;
        }
        /// <summary>
        /// Soft delete: the record stays in the table with Active set to 0, plus who changed it and
        /// when.
        /// </summary>
        [HttpPost]
        public string Delete(int id)
        {
            using (var session = NHibernateHelper.OpenSession())
            {
                string outPut = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                    {
                        int userid = Convert.ToInt32(loginInfo.UserID);
                        Company deleteData = session.Get<Company>(id);
                        // An unknown id makes Get return null, so this line throws and the "No
                        // delete." alert is returned.
                        deleteData.Active = 0;
                        deleteData.ModifyBy = userid;
                        deleteData.ModifyDate = DateTime.Now;
                        using (var tran = session.BeginTransaction())
                        {
                            session.Save(deleteData);
                            tran.Commit();
                            outPut = CommonMessage.DeleteSatus;
                        }
                       CommonLibrary.CommonLibrary.WriteLog(LogType.SuccessfulDeleted, "Company", HttpContext.Session.GetString("UserInfo"), "", 1);
                    }

                    else
                    {
                        outPut = "[{\"status\": \"noright\"}]";
                    }
                }
                catch (Exception ex)
                {
                    // Reached on a missing record or any database failure; the no-right path
                    // returns its own status instead.
                    outPut = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                    CommonLibrary.CommonLibrary.WriteLog(LogType.UnableToDelete, "Company", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
                return outPut;

            }
        }
        /// <summary>
        /// Called by the page to discard a pending company logo: only the id "0" clears the key,
        /// and any other value leaves it, always answering "ok".
        /// </summary>
        [HttpPost]
        public string updateCompanyFileName(string id)
        {
            // After clearing, the next Create stores "NULL" for this slot and the next Edit keeps
            // the record's existing path.
            if (id == "0")
            {
                HttpContext.Session.SetString("CompanyImageUrl", "");
            }
            return "ok";
        }
        [HttpPost]
        public string updateProductFileName(string id)
        {
            if (id == "0")
            {
                HttpContext.Session.SetString("ProductLogoUrl", "");
            }
            return "ok";
        }
        [HttpPost]
        public string updateNhaiFileName(string id)
        {
            if (id == "0")
            {
                HttpContext.Session.SetString("NhaiLogoUrl", "");
            }
            return "ok";
        }
    }
}
