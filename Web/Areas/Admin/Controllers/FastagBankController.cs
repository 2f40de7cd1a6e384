/*
 * Admin MVC controller that lists, creates, edits and soft-deletes FastagBank rows through
 * NHibernate sessions, returning JSON array strings with a status field instead of views. Every
 * action first reads LoginInfo from the session and checks page read or write rights, then
 * branches on ProjectTypeID. Type 1 works on the single plaza in the session; type 2 fans a record
 * out to several plazas given as JSON, or lists the rows of a chosen plaza. SaveUpdateFastag is
 * the combined entry point: it deserializes the posted record and dispatches to Create or Edit.
 * Each write is followed by HomeController.DTSLTablesList with code 6.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Data;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.Web.Controllers;
using RalleLor.TMS.CommonLibrary;
using Newtonsoft.Json;


namespace RalleLor.TMS.Web.Areas.Admin.Controllers
{
    public class FastagBankController : Controller
    {
        #region [ Load View and Data ]
        /// <summary>
        /// Serves the page through HelperController.OpenPage, passing the current request path.
        /// LoginInfo is written back to the session afterwards, so the stored copy matches the
        /// object handed to OpenPage even if that call changed it.
        /// </summary>
        public IActionResult Index()
        {
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

            var result = new HelperController().OpenPage(View(), loginInfo, this.Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            return result;
        }

        #endregion

        #region [ Save, Update, Delete Record ]

        /// <summary>
        /// Inserts a FastagBank for the caller's project type and returns a JSON status string. On
        /// error the response is the generic alert, and the session is closed in finally. If
        /// ProjectTypeID is neither 1 nor 2, nothing is written, yet the transaction commits and
        /// the success message is returned.
        /// </summary>
        [HttpPost]
        public string Create(FastagBank newFastag, string jsonDataPlaza)
        {
            string result = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                    // The right check runs inside the try, so a missing LoginInfo or one without
                    // rights ends here with "noright" before any transaction opens.
                    if (!HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                    {
                        return "[{\"status\": \"noright\"}]";
                    }

                    // IsApproved copies IsApprovalRequired as an int. ApprovedBy and ApprovedDate
                    // are stamped only when that flag is exactly 1.
                    int isApproved = Convert.ToInt32(loginInfo.IsApprovalRequired);
                    int userIDNo = Convert.ToInt32(loginInfo.UserID);
                    int plazaIDNo = Convert.ToInt32(loginInfo.PlazaID);
                    int projectId = loginInfo.ProjectID;

                    using (var transaction = session.BeginTransaction())
                    {
                        // Multi-plaza project: one row is merged per plaza listed in
                        // jsonDataPlaza, all inside the same transaction.
                        if (loginInfo.ProjectTypeID == 2)
                        {
                            // Double quotes are removed from the plaza JSON before it is parsed
                            // into HoPlaza entries. Each entry supplies the target plaza
                            // (DPlazaID) and the Active status for that plaza.
                            List<HoPlaza> addedList = JsonConvert.DeserializeObject<List<HoPlaza>>(jsonDataPlaza.Replace("\"", ""));
                            // Starts one second in the past so the first increment inside the loop
                            // lands on the current time. Example: with three new plazas and a
                            // start of 10:00:00, the AddedDate values become 10:00:00, 10:00:01
                            // and 10:00:02.
                            DateTime newAddDateTime = DateTime.Now.AddSeconds(-1);
                            int postedID = newFastag.ID;
                            foreach (HoPlaza add in addedList)
                            {
                                // Duplicate test per plaza: a row with the posted ID already
                                // stored under this plaza.
                                var IDCheck = session.Query<FastagBank>().Where(x => x.PlazaID == add.DPlazaID && x.ID== postedID).ToList();
                                if (IDCheck.Count == 0)
                                {
                                    FastagBank newFastagAdd = new FastagBank();
                                    newFastagAdd = newFastag;

                                    // IDs are numbered per plaza: the next ID is that plaza's
                                    // current maximum plus one, or 1 when the plaza has no rows.
                                    // The nullable cast makes Max return null on an empty set
                                    // instead of throwing.
                                    var id = session.Query<FastagBank>().Where(x => x.PlazaID.Equals(add.DPlazaID)).Max(x => (int?)x.ID);
                                    newFastagAdd.ID = id == null ? 1 : Convert.ToInt32(id) + 1;
                                    newFastagAdd.IsApproved = isApproved;
                                    if (loginInfo.IsApprovalRequired == 1)
                                    {
                                        newFastagAdd.ApprovedBy = loginInfo.UserID;
                                        newFastagAdd.ApprovedDate = DateTime.Now;
                                    }
                                    // The timestamp advances only for plazas that get a new row,
                                    // so skipped duplicates leave no gaps in the sequence.
                                    newAddDateTime = newAddDateTime.AddSeconds(1); ;

                                    // Active comes from the plaza entry, not from the posted
                                    // record. PlazaID is the target plaza, while CPlazaID records
                                    // the plaza stored in the caller's session.
                                    newFastagAdd.Active = add.Status;
                                    newFastagAdd.AddedDate = newAddDateTime;
                                    newFastagAdd.AddedBy = userIDNo;
                                    newFastagAdd.PlazaID = add.DPlazaID;
                                    newFastagAdd.CPlazaID = plazaIDNo;
                                    newFastagAdd.ProjectID = projectId;
                                    // Merge persists the row within the open transaction; nothing
                                    // is written until Commit.
                                    session.Merge(newFastagAdd);
                                    HomeController.DTSLTablesList(6, session, 0, loginInfo.PlazaID);
                                }
                                else
                                {
                                    // A duplicate does not stop the loop. The other plazas are
                                    // still saved and committed, but the whole call reports the
                                    // duplicate message.
                                    result = CommonMessage.DuplicateMessage;
                                }
                            }
                        }
                        else if(loginInfo.ProjectTypeID == 1)
                        {
                            var IDCheck = session.Query<FastagBank>().Where(x=> x.ID == newFastag.ID).ToList();
                            if (IDCheck.Count == 0)
                            {
                                // Example: if the largest stored ID is 41, the new row gets 42. On
                                // an empty table Max yields null and the ID becomes 1.
                                var id = session.Query<FastagBank>().Max(x => (int?)x.ID);
                                newFastag.ID = id == null ? 1 : Convert.ToInt32(id) + 1;
                                newFastag.IsApproved = isApproved;
                                if (loginInfo.IsApprovalRequired == 1)
                                {
                                    newFastag.ApprovedBy = loginInfo.UserID;
                                    newFastag.ApprovedDate = DateTime.Now;
                                }
                                newFastag.AddedDate = DateTime.Now;
                                newFastag.AddedBy = userIDNo;
                                newFastag.PlazaID = plazaIDNo;
                                // CPlazaID is 0 here; only the multi-plaza branch fills it, with
                                // the creating plaza.
                                newFastag.CPlazaID = 0;
                                newFastag.ProjectID = projectId;

                                session.SaveOrUpdate(newFastag);
                                HomeController.DTSLTablesList(6, session, 0, loginInfo.PlazaID);
                            }
                            else 
                            {
                                result = CommonMessage.DuplicateMessage;
                            }

                        }
                        // A single commit covers every row added in the loop, so an exception
                        // before this point rolls back the whole batch.
                        transaction.Commit();
                    }
                    // The insert log entry is written even when the result was set to the
                    // duplicate message.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.INSERT, "Fastag Bank", HttpContext.Session.GetString("UserInfo"));
                }
                catch (Exception ex)
                {
                    result = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ERROR, "Fastag Bank", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }
            }
            return result;
        }
        /// <summary>
        /// Updates one FastagBank row in place, matched by the posted PlazaID and ProjectID plus
        /// the id argument. When no row matches, nothing is changed and the success message is
        /// still returned. The else branch below can only run if isPlazaIDExist is set to true.
        /// </summary>
        [ValidateAntiForgeryToken]
        [HttpPost]
        public string Edit(int id, FastagBank fastagData, string jsonDataPlaza, bool checkDupli)
        {
            string result = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";

            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                    if (!HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                    {
                        return "[{\"status\": \"noright\"}]";
                    }

                    int userId = Convert.ToInt32(loginInfo.UserID);
                    int plazaId = Convert.ToInt32(loginInfo.PlazaID);
                    int isApproved = Convert.ToInt32(loginInfo.IsApprovalRequired);
                    // projectId comes from the session and overwrites the stored ProjectID, while
                    // the lookup above matches on the ProjectID supplied in the posted data.
                    int projectId = loginInfo.ProjectID;

                    using (var transaction = session.BeginTransaction())
                    {
                        bool isPlazaIDExist = false;
                        if (!isPlazaIDExist)
                        {
                            var updateFastag = session.Query<FastagBank>().Where(x => x.PlazaID == fastagData.PlazaID && x.ProjectID == fastagData.ProjectID && x.ID == id).FirstOrDefault();
                            if (updateFastag != null)
                            {
                                // Every editable column is copied from the posted object, so a
                                // field left empty in the request overwrites the stored value with
                                // that empty value. PlazaID, CPlazaID, ID and the Added and
                                // Approved fields are left as they are.
                                updateFastag.TollZoneID = fastagData.TollZoneID;
                                updateFastag.OrgID = fastagData.OrgID;

                                updateFastag.BankName = fastagData.BankName;
                                updateFastag.SftpAddress = fastagData.SftpAddress;
                                updateFastag.PortNo = fastagData.PortNo;
                                updateFastag.SftpUserName = fastagData.SftpUserName;
                                updateFastag.SftpPwd = fastagData.SftpPwd;
                                updateFastag.SshPrivateKeyPath = fastagData.SshPrivateKeyPath;
                                updateFastag.SshPrivateKeyPassphrase = fastagData.SshPrivateKeyPassphrase;
                                updateFastag.FingPrintKey = fastagData.FingPrintKey;
                                updateFastag.SftpFolderName = fastagData.SftpFolderName;
                                updateFastag.PublicKeyPath = fastagData.PublicKeyPath;
                                updateFastag.BankSFTPPublicKey = fastagData.BankSFTPPublicKey;

                                updateFastag.TranFilePath = fastagData.TranFilePath;
                                updateFastag.TranencFilePath = fastagData.TranencFilePath;
                                updateFastag.TransentFilePath = fastagData.TransentFilePath;

                                updateFastag.ReconFilePath = fastagData.ReconFilePath;
                                updateFastag.DecryptTreconFilePath = fastagData.DecryptTreconFilePath;
                                updateFastag.DecryptFinalReconfilep = fastagData.DecryptFinalReconfilep;

                                updateFastag.BlacklistFilepath = fastagData.BlacklistFilepath;
                                updateFastag.DecryptBlacklistFilepath = fastagData.DecryptBlacklistFilepath;
                                updateFastag.DecryptFinalblacklistFilePath = fastagData.DecryptFinalblacklistFilePath;

                                updateFastag.VioreconFilepath = fastagData.VioreconFilepath;
                                updateFastag.DecryptvioreconFilepath = fastagData.DecryptvioreconFilepath;
                                updateFastag.DecryptFinalVioReconFilePath = fastagData.DecryptFinalVioReconFilePath;

                                updateFastag.DiscountFilePath = fastagData.DiscountFilePath;
                                updateFastag.DecryptDiscountFilePath = fastagData.DecryptDiscountFilePath;
                                updateFastag.DecryptFinalDiscountFilePath = fastagData.DecryptFinalDiscountFilePath;

                                updateFastag.LaneImageUnprocessFilepath = fastagData.LaneImageUnprocessFilepath;
                                updateFastag.LaneImageProcessFilePath = fastagData.LaneImageProcessFilePath;
           
                                updateFastag.PrivateKeypath = fastagData.PrivateKeypath;
                                updateFastag.PrivateKeypwd = fastagData.PrivateKeypwd;

                                updateFastag.HeaderFileElement = fastagData.HeaderFileElement;
                                updateFastag.AgencyCode = fastagData.AgencyCode;
                                updateFastag.AcquirerID = fastagData.AcquirerID;

                                updateFastag.BankAPIPublicKeyPath = fastagData.BankAPIPublicKeyPath;
                                updateFastag.RallelorAPIPublicKeyPath = fastagData.RallelorAPIPublicKeyPath;
                                updateFastag.RallelorAPIPrivateKeyPath = fastagData.RallelorAPIPrivateKeyPath;
                                updateFastag.SSLCertificatePath = fastagData.SSLCertificatePath;
                                updateFastag.SFTPViolationPath = fastagData.SFTPViolationPath;

                                // Active is taken from the request, so an edit can also switch a
                                // row on or off.
                                updateFastag.Active = fastagData.Active;
                                updateFastag.ModifyBy = userId;
                                updateFastag.ModifyDate = DateTime.Now;
                                updateFastag.ProjectID = projectId;

                                // The entity is already attached to this session through the
                                // query, so SaveOrUpdate and the commit below write the changed
                                // columns.
                                session.SaveOrUpdate(updateFastag);
                                HomeController.DTSLTablesList(6, session, 0, loginInfo.PlazaID);
                            }
                        }
                        else
                        {
                            result = CommonMessage.DuplicateMessage;
                        }
                        transaction.Commit();
                    }
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.UPDATE, "Fastag Bank", HttpContext.Session.GetString("UserInfo"));
                }
                catch (Exception ex)
                {
                    result = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.UPDATEERROR, "Fastag Bank", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }
            }
            return result;
        }
        /// <summary>
        /// Shared entry for the form: operationType 1 calls Create and 2 calls Edit, taking the
        /// record ID from the posted JSON. Any other value leaves the result as an empty string.
        /// The write right is checked here and again inside the called method.
        /// </summary>
        [HttpPost]
        public string SaveUpdateFastag(int operationType, string jsonData, string jsonDataPlaza, bool checkDupli)
        {
            string result = string.Empty;

            try
            {
                LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                {
                    // jsonData must deserialize to a FastagBank; a parse failure falls to the
                    // catch below, which puts the exception text into the warning message.
                    FastagBank fastagData = JsonConvert.DeserializeObject<FastagBank>(jsonData);
                    switch (operationType)
                    {
                        case 1: result = Create(fastagData, jsonDataPlaza); break;
                        case 2: result = Edit(fastagData.ID, fastagData, jsonDataPlaza, checkDupli); break;
                        
                    }
                }
                else
                    result = "[{\"status\": \"noright\"}]";
            }
            catch (Exception ex)
            {
                result = "[{\"status\": \"warning\", \"Message\":\"Error  " + ex.Message + "\"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ERROR, "Fastag Bank", HttpContext.Session.GetString("UserInfo"), ex.Message);
            }

            return result;

        }
        #region[Get List]
        /// <summary>
        /// Returns the caller's FastagBank rows as a serialized JSON array, or an empty string on
        /// error or for a project type other than 1 or 2. Errors are logged but not reported in the
        /// response.
        /// </summary>
        [HttpPost]
        public string GetList(int plazaID = 0)
        {
            string result = "";
            string qry = string.Empty;

            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (!HelperController.HasRight(loginInfo, HelperController.RightType.PageRead))
                    {
                        return "[{\"status\": \"noright\"}]";
                    }
                    // Single-plaza projects always list the session's plaza and ignore the plazaID
                    // argument.
                    if (loginInfo.ProjectTypeID == 1)
                    {
                        List<FastagBank> fastagDataList = session.Query<FastagBank>().Where(x => x.PlazaID == loginInfo.PlazaID).ToList();
                        result = JsonConvert.SerializeObject(fastagDataList);
                    }
                    else if (loginInfo.ProjectTypeID == 2)
                    {
                        // For multi-plaza projects, plazaID 0 means no plaza was chosen, so one is
                        // looked up with a native SQL query built from af.pnb.s followed by the
                        // user ID.
                        if (plazaID == 0)
                        {
                            qry = af.pnb.s+loginInfo.UserID.ToString();
                            IList templist = session.CreateSQLQuery(qry).List();
                            if (templist.Count > 0)
                            {
                                // Takes the first column of the first result row as the plaza ID.
                                // If the query returns no rows, plazaID stays 0 and the list below
                                // is filtered on plaza 0.
                                plazaID = Convert.ToInt32((((System.Object[])(templist[0]))[0])); 
                            }
                        }

                        List<FastagBank> fastagDataList = session.Query<FastagBank>().Where(x => x.PlazaID == plazaID).ToList();
                        result = JsonConvert.SerializeObject(fastagDataList);
                    }
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.LIST, "Fastag Bank", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }
            }
            return result;
        }
        #endregion
        /// <summary>
        /// Soft delete: the row chosen by plaza and ID is kept, with Active set to 0 and ModifyBy
        /// and ModifyDate stamped. Any failure, including a missing row, leads to the "No delete"
        /// alert.
        /// </summary>
        [HttpPost]
        public string Delete(int plazaId, int id)
        {
            using (var session = NHibernateHelper.OpenSession())
            {
                string result = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";

                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                    if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                    {
                        int userId = Convert.ToInt32(loginInfo.UserID);

                        // Matches on the plazaId argument, not the session plaza, because IDs are
                        // only unique within a plaza in multi-plaza projects.
                        FastagBank delRec = session.Query<FastagBank>().Where(x => x.PlazaID == plazaId && x.ID == id).FirstOrDefault();
                        delRec.Active = 0;
                        delRec.ModifyBy = userId;
                        delRec.ModifyDate = DateTime.Now;

                        using (var transaction = session.BeginTransaction())
                        {
                            session.Save(delRec);
                            transaction.Commit();
                            // Unlike Create and Edit, DTSLTablesList runs after the commit here,
                            // so the change is already saved when it is called.
                            HomeController.DTSLTablesList(6, session, 0, loginInfo.PlazaID);
                            // The success text set at the top is replaced by
                            // CommonMessage.DeleteSatus once the commit succeeds.
                            result = CommonMessage.DeleteSatus;
                        }

                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DELETE, "Fastag Bank", HttpContext.Session.GetString("UserInfo"));
                    }
                    else
                    {
                        result = "[{\"status\": \"noright\"}]";
                    }
                }
                catch (Exception ex)
                {
                    result = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DELETEERROR, "Fastag Bank", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }
                return result;
            }
        }
        #endregion
    }
}
