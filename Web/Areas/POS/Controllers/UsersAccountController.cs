/*
 * Manages POS user accounts, each scoped to the project and plaza held in the session's LoginInfo.
 * It lists accounts, returns one account with its documents and vehicles, soft-deletes accounts,
 * and creates or updates an account together with its vehicle and document rows. Files arrive
 * first: Uploader and UploadDocument write them into wwwroot/Temp, and Uploader records photo
 * names under the session keys UserImageUrl and VehicleImageUrl. SaveUserAccInfo later moves those
 * files into wwwroot/Upload/POSUserAccount, clears the keys and writes every row in one NHibernate
 * transaction. New record IDs are computed in code as the current maximum plus one.
 */
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using NHibernate;
using NHibernate.Linq;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.POS;
using RalleLor.TMS.Web.Controllers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using System.Net.Http.Headers;
using System.Text;
using ISession = NHibernate.ISession;

namespace RalleLor.TMS.Web.Areas.POS.Controllers
{
    /// <summary>
    /// Each action reads LoginInfo from the session under the key "LoginInfo". Its ProjectID and
    /// PlazaID filter every query and stamp every new row. Most actions answer with a JSON string
    /// carrying a status field rather than a view.
    /// </summary>
    public class UsersAccountController : Controller
    {
        /// <summary>
        /// Host environment received from dependency injection in the constructor; the shown
        /// actions build paths from Environment.CurrentDirectory instead.
        /// </summary>
        private IHostingEnvironment hostingEnvironment;
        /// <summary>
        /// Serves the account page through HelperController.OpenPage, which gets the session login,
        /// the view and the request path, and returns the result to send.
        /// </summary>
        public IActionResult Index()
        {
            LoginInfo _LoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult _returnView = new HelperController().OpenPage(View(), _LoginInfo, Request.Path.ToString());
            // Writes the same LoginInfo object back to the session, so any change made to it
            // inside OpenPage is kept for later requests.
            HttpContext.Session.SetObjectAsJson("LoginInfo", _LoginInfo);
            return _returnView;
        }

        /// <summary>
        /// Returns a JSON array of every UsersAccount row in the session's project and plaza,
        /// including rows whose Active flag is 0. Any failure is logged and the result stays an
        /// empty string. A missing LoginInfo, for example, leaves loginInfo null, so the query
        /// throws and the client gets "".
        /// </summary>
        [HttpPost]
        public string GetList()
        {
            string usersAccountLIst = "";
            try
            {
                using (ISession session = NHibernateHelper.OpenSession())
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    List<UsersAccount> usersAccount = session.Query<UsersAccount>().Where(x => x.ProjectID.Equals(loginInfo.ProjectID) && x.PlazaID.Equals(loginInfo.PlazaID)).ToList<UsersAccount>();
                    usersAccountLIst = JsonConvert.SerializeObject(usersAccount);
                    // Json.NET writes a DateTime as date plus time, so a value at midnight ends in
                    // T00:00:00. Removing that text leaves only the date for such values; values
                    // with any other time of day keep their time part.
                    usersAccountLIst = usersAccountLIst.Replace("T00:00:00", "");
                }
            }
            catch (Exception ex)
            {
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.POS, "POS Users Account", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
            }

            return Convert.ToString(usersAccountLIst);
        }

        /// <summary>
        /// Builds one EditUserAccountInfo holding the account, its document rows and its vehicle
        /// rows, all filtered by the session project and plaza. It returns this as JSON, or an
        /// empty string after logging when anything throws.
        /// </summary>
        [HttpPost]
        public string GetUserEditDetails(int id)
        {
            using (ISession session = NHibernateHelper.OpenSession())
            {
                string usersAccountInfo = string.Empty;
                string vehicleList = string.Empty;
                LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                CommonLibrary.CommonLibrary dd = new CommonLibrary.CommonLibrary();
                try
                {
                    // Each Clear drops the entities loaded so far from the session's first-level
                    // cache, so every query here reads its rows from the database instead of
                    // returning instances the session already holds.
                    session.Clear();
                    EditUserAccountInfo userInfo = new EditUserAccountInfo();
                    // SingleOrDefault gives null when no account with this ID exists in the
                    // session's project and plaza, so UserInfoDetail serializes as null. Two
                    // matching rows throw, and the method then returns "".
                    userInfo.UserInfoDetail = session.Query<UsersAccount>().Where(x => x.ID == id && x.ProjectID.Equals(loginInfo.ProjectID) && x.PlazaID.Equals(loginInfo.PlazaID)).SingleOrDefault();
                    session.Clear();
                    userInfo.DocumentDetail = session.Query<PosUserDocuments>().Where(x => x.AccountID == id && x.ProjectID.Equals(loginInfo.ProjectID) && x.PlazaID.Equals(loginInfo.PlazaID)).ToList();
                    session.Clear();
                    userInfo.VehicleDetail = session.Query<AccountVehicleList>().Where(x => x.AccountID == id && x.ProjectID.Equals(loginInfo.ProjectID) && x.PlazaID.Equals(loginInfo.PlazaID)).ToList();
                    session.Clear();
                    usersAccountInfo = JsonConvert.SerializeObject(userInfo);
                    // Same midnight trimming as GetList, applied to the combined account, document
                    // and vehicle JSON.
                    usersAccountInfo = usersAccountInfo.Replace("T00:00:00", "");
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.POS, "POS Users Account", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                return Convert.ToString(usersAccountInfo);
            }
        }

        /// <summary>
        /// Soft delete: the row stays in the table with Active set to 0 and stamped with the
        /// modifier and time. The response is noright without PageWrite, CommonMessage.DeleteSatus
        /// on success, or an alert JSON when anything throws.
        /// </summary>
        [HttpPost]
        public string Delete(int id)
        {
            using (ISession session = NHibernateHelper.OpenSession())
            {
                // Starting value only; every path below replaces it before the method returns.
                string result = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    // The write right is checked before the row is loaded, so a caller without it
                    // never touches the database.
                    if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                    {
                        // LoginInfo.UserID is converted to an int for ModifyBy; a value that can't
                        // be converted throws and the catch returns the alert.
                        int sid = Convert.ToInt32(loginInfo.UserID);
                        // Get returns null for an unknown id; setting Active on the next line then
                        // throws and the catch returns "No delete".
                        UsersAccount UA = session.Get<UsersAccount>(id);
                        UA.Active = 0;
                        UA.ModifyBy = sid;
                        UA.ModifyDate = System.DateTime.Now;
                        using (NHibernate.ITransaction Trans = session.BeginTransaction())
                        {
                            // UA was loaded by this session, so its changed fields are written
                            // when the transaction commits.
                            session.Save(UA);
                            Trans.Commit();
                            result = CommonMessage.DeleteSatus;
                        }
                        // The delete log entry is written only after a successful commit, since a
                        // throw before this point goes to the catch.
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Delete, "POS Users Account", HttpContext.Session.GetString("UserInfo"), "", 1);
                    }
                    else
                    {
                        result = "[{\"status\": \"noright\"}]";
                    }
                }
                catch (Exception ex)
                {
                    result = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Exception, "POS Users Account", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                return result;
            }
        }

        /// <summary>
        /// Creates the account when the ID in generalInfoJson is 0 or below, otherwise updates it.
        /// Both paths run fixed stages counted by counter: 1 means the account is saved, 2 the
        /// documents are replaced, 3 the vehicles are replaced, after which Temp is cleaned and the
        /// transaction commits. Each early return and each exception leaves the transaction
        /// uncommitted. All three JSON arguments are stripped of every double-quote character
        /// before Json.NET parses them.
        /// </summary>
        [HttpPost]
        public string SaveUserAccInfo(string generalInfoJson, string vehicleInfoJson, string documentInfoJson)
        {
            string result = string.Empty;
            int accountId = 0;
            int counter = 0;
            CommonLibrary.CommonLibrary dd = new CommonLibrary.CommonLibrary();
            string log = string.Empty;
            // Collects the Temp file names this request uses. Any of them still in wwwroot/Temp at
            // the last stage is deleted before the commit.
            StringBuilder variableForBlckLst = new StringBuilder();
            List<string> tempFiles = new List<string>();
            using (ISession session = NHibernateHelper.OpenSession())
            {
                using (NHibernate.ITransaction Trans = session.BeginTransaction())
                {
                    try
                    {
                        List<int> ListIncidentNo = new List<int>();
                        LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        // Every double-quote character is removed from the payload before parsing,
                        // so the client must send text that Json.NET can still read once its
                        // quotes are gone.
                        UsersAccount newUsersAccount = JsonConvert.DeserializeObject<UsersAccount>(generalInfoJson.Replace("\"", ""));
                        List<AccountVehicleList> newAccountVehicleList = JsonConvert.DeserializeObject<List<AccountVehicleList>>(vehicleInfoJson.Replace("\"", ""));
                        // The rights check runs after parsing, so a payload that can't be parsed
                        // lands in the catch with "Error in process" instead of noright.
                        if (!HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                        {
                            return result = "[{\"status\": \"noright\"}]";
                        }

                        // A non-positive ID marks a new account; any other value is treated as the
                        // ID of an existing row to update.
                        if (newUsersAccount.ID <= 0)
                        {
                            // Every vehicle entry goes through the card checks below. Only the
                            // first entry that passes them creates the account; later entries
                            // reach the continue once accountId is set. Any failing entry returns
                            // an alert before anything is committed.
                            foreach (AccountVehicleList totalVeh in newAccountVehicleList)
                            {
                                // Card checks apply only to entries with CardStatusID 1. The
                                // already-issued check further down runs for every entry.
                                if (totalVeh.CardStatusID == 1)
                                {
                                    List<int> StatusOfCard = session.Query<PlazaCardList>().Where(x => x.CardNo == totalVeh.CardID).Select(x => x.CardNoStatus).ToList();
                                    // Only the first status value found is read. Status 0 means
                                    // not initialized; a card with no PlazaCardList row at all
                                    // passes this test and is then rejected by CardNumberCheck.
                                    if (StatusOfCard.Count != 0 && StatusOfCard[0] == 0)
                                    {
                                        return result = "[{\"status\": \"alert\", \"Message\":\"Card number " + totalVeh.CardID + " not Initialized.\"}]";
                                    }
                                    if (CardNumberCheck(totalVeh.CardID) == false)
                                    {
                                        return result = "[{\"status\": \"alert\", \"Message\":\"Invalid Card number " + totalVeh.CardID + ".\"}]";
                                    }
                                }

                                // Matches CardID across every project and plaza, not only the
                                // session's, so one card can belong to only one account anywhere.
                                List<UsersAccount> userListName = session.Query<UsersAccount>().Where(x => x.CardID == totalVeh.CardID).ToList();
                                if (userListName.Count != 0)
                                {
                                    return result = "[{\"status\": \"alert\", \"Message\":\"Card number " + totalVeh.CardID + " already issued to another User.\"}]";
                                }
                                // Once the first passing vehicle has created the account, the
                                // remaining entries are only validated.
                                if (accountId != 0) continue;

                                DateTime convertDate = DateTime.Now;
                                DateTime @as = convertDate.AddSeconds(-1);

                                List<string> users = session.Query<UsersAccount>().Where(x => x.UserName == newUsersAccount.UserName && x.ProjectID.Equals(loginInfo.ProjectID) && x.PlazaID.Equals(loginInfo.PlazaID)).Select(x => x.UserName).ToList();

                                // The table-wide maximum ID plus one becomes the new ID. For
                                // example, a maximum of 41 gives 42. An empty table makes Max
                                // return null; null == 0 is false and Convert.ToInt32(null) is 0,
                                // so the ID is 1.
                                var maxNumber = session.Query<UsersAccount>().Max(x => (int?)x.ID);
                                maxNumber = (maxNumber == 0 ? 1 : Convert.ToInt32(maxNumber) + 1);
                                newUsersAccount.ID = maxNumber.Value;

                                accountId = maxNumber.Value;

                                ListIncidentNo.Add(accountId);

                                // File names that Uploader stored in the session through
                                // GetPathAndFilename; null or empty means no photo was uploaded in
                                // this session.
                                string userData = HttpContext.Session.GetString("UserImageUrl");
                                string vehicleData = HttpContext.Session.GetString("VehicleImageUrl");
                                if (userData == null || userData == "")
                                {
                                    newUsersAccount.PhotographPath = "";
                                }
                                else
                                {
                                    tempFiles.Add(userData);
                                    // The file named userData in Temp moves to
                                    // Upload/POSUserAccount with the user name and an underscore
                                    // in front.
                                    string defaultUserFile = System.Environment.CurrentDirectory + "\\wwwroot\\Temp\\" + userData;
                                    string moveUserFileTo = System.Environment.CurrentDirectory + "\\wwwroot\\Upload\\POSUserAccount\\" + newUsersAccount.UserName + "_" + userData;
                                    // The move happens only when the Temp file exists and the
                                    // target doesn't. Otherwise the Temp copy stays and, being
                                    // listed in tempFiles, is deleted at the final stage. The
                                    // stored path is set either way.
                                    if (System.IO.File.Exists(defaultUserFile) && !System.IO.File.Exists(moveUserFileTo))
                                    {
                                        System.IO.File.Move(defaultUserFile, moveUserFileTo);
                                    }
                                    newUsersAccount.PhotographPath = "/Upload/POSUserAccount/" + newUsersAccount.UserName + "_" + userData;
                                    // Clearing the key stops a later save in the same browser
                                    // session from attaching this photo again.
                                    HttpContext.Session.SetString("UserImageUrl", "");
                                }

                                // Vehicle photo: same move-and-rename rule as the user photo,
                                // using the VehicleImageUrl key.
                                if (vehicleData == null || vehicleData == "")
                                {
                                    newUsersAccount.VehiclePhotoPath = "";
                                }
                                else
                                {
                                    tempFiles.Add(vehicleData);
                                    string defaultVehicleFile = System.Environment.CurrentDirectory + "\\wwwroot\\Temp\\" + vehicleData;
                                    string moveVehFileTo = System.Environment.CurrentDirectory + "\\wwwroot\\Upload\\POSUserAccount\\" + newUsersAccount.UserName + "_" + vehicleData;
                                    if (System.IO.File.Exists(defaultVehicleFile) && !System.IO.File.Exists(moveVehFileTo))
                                    {
                                        System.IO.File.Move(defaultVehicleFile, moveVehFileTo);
                                    }
                                    newUsersAccount.VehiclePhotoPath = "/Upload/POSUserAccount/" + newUsersAccount.UserName + "_" + vehicleData;
                                    HttpContext.Session.SetString("VehicleImageUrl", "");
                                }

                                newUsersAccount.AddedDate = System.DateTime.Now;
                                newUsersAccount.AddedBy = loginInfo.UserID;
                                // Project and plaza always come from the session login, never from
                                // the submitted JSON.
                                newUsersAccount.ProjectID = loginInfo.ProjectID;
                                newUsersAccount.PlazaID = loginInfo.PlazaID;
                                // The account's card, class, subclass and card status are copied
                                // from the first vehicle entry that passed the checks.
                                newUsersAccount.CardID = totalVeh.CardID;
                                newUsersAccount.ClassID = totalVeh.ClassID;
                                newUsersAccount.SubClassID = totalVeh.SubClassID;
                                newUsersAccount.CardStatusID = totalVeh.CardStatusID;
                                totalVeh.AccountID = accountId;
                                // Merge copies the object's state onto an instance attached to
                                // this session; the row is inserted when the session flushes, at
                                // the latest on commit.
                                session.Merge<UsersAccount>(newUsersAccount);

                                //update posuseraccount history
                                InsertUsersAccount_history(generalInfoJson, accountId);

                                result = CommonMessage.SaveMessage;
                                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Add, "Create POS New User Account", HttpContext.Session.GetString("UserInfo"), "User created " + newUsersAccount.UserName, 1);
                                // Counter 1 lets the document stage run; an empty vehicle list
                                // leaves it at 0, so no stage runs, nothing is committed and the
                                // result stays empty.
                                counter = 1;
                            }

                            if (counter == 1)
                            {
                                // Existing documents for the account are deleted by raw SQL within
                                // this transaction and then written again from documentInfoJson;
                                // for a new account the delete normally matches nothing.
                                session.CreateSQLQuery("DELETE FROM  posuserdocuments WHERE ProjectID = :projectId AND PlazaID = :plazaId AND   AccountID = :accountId").SetParameter("projectId", loginInfo.ProjectID).SetParameter("plazaId", loginInfo.PlazaID).SetParameter("accountId", accountId).ExecuteUpdate();
                                List<PosUserDocuments> userDocumentDetail = JsonConvert.DeserializeObject<List<PosUserDocuments>>(documentInfoJson.Replace("\"", ""));
                                foreach (PosUserDocuments newDoc in userDocumentDetail)
                                {
                                    // On create, entries with DocumentTypeID 0 are skipped and not
                                    // stored.
                                    if (newDoc.DocumentTypeID != 0)
                                    {
                                        // Document ID is the maximum within the session's project
                                        // and plaza plus one, with the same null-gives-1 rule as
                                        // the account ID.
                                        var docUsersAccount = session.Query<PosUserDocuments>().Where(x => x.ProjectID == loginInfo.ProjectID && x.PlazaID == loginInfo.PlazaID).Max(x => (int?)x.ID);
                                        docUsersAccount = (docUsersAccount == 0 ? 1 : Convert.ToInt32(docUsersAccount) + 1);
                                        newDoc.ID = docUsersAccount.Value;
                                        newDoc.AccountID = accountId;
                                        newDoc.PlazaID = loginInfo.PlazaID;
                                        newDoc.ProjectID = loginInfo.ProjectID;
                                        newDoc.CPlazaID = loginInfo.PlazaID;
                                        newDoc.AddedBy = loginInfo.UserID;
                                        newDoc.AddedDate = System.DateTime.Now;
                                        newDoc.Active = 1;
                                        // The client path is cut after its last backslash, and the
                                        // Temp name is the part after the last underscore. For
                                        // example, "dir\\x_scan.pdf" gives "x_scan.pdf", then
                                        // "scan.pdf", stored as "/Upload/POSUserAccount/" +
                                        // UserName + "_scan.pdf". A null FilePath throws and rolls
                                        // back.
                                        string docFileName = Path.GetFileName(newDoc.FilePath.Split("\\").Last());
                                        if (docFileName != "")
                                        {
                                            tempFiles.Add(docFileName.Split("_").Last());
                                            newDoc.FilePath = "/Upload/POSUserAccount/" + newUsersAccount.UserName + "_" + docFileName.Split("_").Last();
                                            string defaultFile = System.Environment.CurrentDirectory + "\\wwwroot\\Temp\\" + docFileName.Split("_").Last();
                                            string moveFileTo = System.Environment.CurrentDirectory + "\\wwwroot\\Upload\\POSUserAccount\\" + newUsersAccount.UserName + "_" + docFileName.Split("_").Last();
                                            if (System.IO.File.Exists(defaultFile) && !System.IO.File.Exists(moveFileTo))
                                            {
                                                System.IO.File.Move(defaultFile, moveFileTo);
                                            }
                                        }
                                        else
                                        {
                                            // With no file name the document row is saved with an
                                            // empty path and no file is moved.
                                            newDoc.FilePath = docFileName;
                                        }
                                        PosUserDocuments userDocument = session.Merge<PosUserDocuments>(newDoc);
                                    }
                                }
                                counter = 2;
                                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Add, "POS User Documents", HttpContext.Session.GetString("UserInfo"), "POS User Documents inserted of " + newUsersAccount.UserName + " in Posuserdocuments table", 1);
                            }

                            if (counter == 2)
                            {
                                // The account's vehicle rows are replaced the same way: delete by
                                // project, plaza and account, then insert every submitted entry.
                                session.CreateSQLQuery("DELETE FROM posaccountvehiclelist WHERE ProjectID = :projectId AND PlazaID = :plazaId AND AccountID = :accountId").SetParameter("projectId", loginInfo.ProjectID).SetParameter("plazaId", loginInfo.PlazaID).SetParameter("accountId", accountId).ExecuteUpdate();
                                foreach (AccountVehicleList newVeh in newAccountVehicleList)
                                {
                                    // Each vehicle row gets the maximum ID within the session's
                                    // project and plaza plus one.
                                    var accountVehicleList = session.Query<AccountVehicleList>().Where(x => x.PlazaID.Equals(loginInfo.PlazaID) && x.ProjectID.Equals(loginInfo.ProjectID)).Max(x => (int?)x.ID);
                                    accountVehicleList = (accountVehicleList == 0 ? 1 : Convert.ToInt32(accountVehicleList) + 1);
                                    newVeh.ID = accountVehicleList.Value;
                                    newVeh.AccountID = accountId;
                                    newVeh.PlazaID = loginInfo.PlazaID;
                                    newVeh.AddedDate = System.DateTime.Now;
                                    newVeh.AddedBy = loginInfo.UserID;
                                    newVeh.ProjectID = loginInfo.ProjectID;
                                    newVeh.Active = 1;
                                    session.Merge<AccountVehicleList>(newVeh);
                                }
                                // Vehicle history is written in a separate transaction that
                                // commits on its own, before this transaction commits.
                                InsertVehicleList_history(vehicleInfoJson, accountId);
                                // Moves counter from 2 to 3, the only value that reaches the
                                // commit below.
                                counter++;
                                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Add, "POS Account Vehicle List", HttpContext.Session.GetString("UserInfo"), "POS Account Vehicle List inserted of " + newUsersAccount.UserName + " in posaccountvehiclelist table", 1);
                            }

                            if (counter == 3)
                            {
                                // Files are deleted only when their names were collected in
                                // tempFiles; other users' uploads in Temp are left alone.
                                string filesDirectory = System.Environment.CurrentDirectory + "/wwwroot/Temp/";
                                string[] filePaths = Directory.GetFiles(filesDirectory);
                                foreach (string filepath in filePaths)
                                {
                                    if (tempFiles.Contains(Path.GetFileName(filepath)))
                                        System.IO.File.Delete(filepath);
                                }
                                // All account, document and vehicle rows become visible here
                                // together; a throw before this point rolls back every one of
                                // them.
                                Trans.Commit();
                                result = CommonMessage.SaveMessage;
                                counter = 10;

                                // Called after the commit with the same session, a fixed code of
                                // 28 and the session plaza.
                                HomeController.DTSLTablesList(28, session, 0, loginInfo.PlazaID);
                            }
                        }
                        else
                        {
                            // The stored row is found by ID and plaza only. If it isn't found,
                            // new1 is null, and the reads of new1 below throw into the catch,
                            // which rolls back.
                            UsersAccount new1 = session.Query<UsersAccount>().Where(x => x.ID == newUsersAccount.ID && x.PlazaID.Equals(loginInfo.PlazaID)).FirstOrDefault();
                            accountId = newUsersAccount.ID;
                            string userData = HttpContext.Session.GetString("UserImageUrl");
                            string vehicleData = HttpContext.Session.GetString("VehicleImageUrl");
                            if (userData == null || userData == "")
                            {
                                // With no new upload the stored photo path is kept; a new upload
                                // is moved and renamed as on create.
                                newUsersAccount.PhotographPath = new1.PhotographPath;
                            }
                            else
                            {
                                tempFiles.Add(userData);
                                string defaultUserFile = System.Environment.CurrentDirectory + "\\wwwroot\\Temp\\" + userData;
                                string moveUserFileTo = System.Environment.CurrentDirectory + "\\wwwroot\\Upload\\POSUserAccount\\" + newUsersAccount.UserName + "_" + userData;
                                if (System.IO.File.Exists(defaultUserFile) && !System.IO.File.Exists(moveUserFileTo))
                                {
                                    System.IO.File.Move(defaultUserFile, moveUserFileTo);
                                }
                                newUsersAccount.PhotographPath = "/Upload/POSUserAccount/" + newUsersAccount.UserName + "_" + userData;
                                HttpContext.Session.SetString("UserImageUrl", "");
                            }

                            if (vehicleData == null || vehicleData == "")
                            {
                                newUsersAccount.VehiclePhotoPath = new1.VehiclePhotoPath;
                            }
                            else
                            {
                                tempFiles.Add(vehicleData);
                                string defaultVehicleFile = System.Environment.CurrentDirectory + "\\wwwroot\\Temp\\" + vehicleData;
                                string moveVehFileTo = System.Environment.CurrentDirectory + "\\wwwroot\\Upload\\POSUserAccount\\" + newUsersAccount.UserName + "_" + vehicleData;
                                if (System.IO.File.Exists(defaultVehicleFile) && !System.IO.File.Exists(moveVehFileTo))
                                {
                                    System.IO.File.Move(defaultVehicleFile, moveVehFileTo);
                                }
                                newUsersAccount.VehiclePhotoPath = "/Upload/POSUserAccount/" + newUsersAccount.UserName + "_" + vehicleData;
                                HttpContext.Session.SetString("VehicleImageUrl", "");
                            }

                            // Creation stamps, project and plaza are copied from the stored row,
                            // so an update can't move the account to another plaza.
                            newUsersAccount.AddedDate = new1.AddedDate;
                            newUsersAccount.AddedBy = new1.AddedBy;
                            newUsersAccount.ProjectID = new1.ProjectID;
                            newUsersAccount.PlazaID = new1.PlazaID;
                            // The account takes card, class, subclass and card status from the
                            // first vehicle entry. An empty list throws here and rolls back.
                            newUsersAccount.CardID = newAccountVehicleList[0].CardID;
                            newUsersAccount.ClassID = newAccountVehicleList[0].ClassID;
                            newUsersAccount.SubClassID = newAccountVehicleList[0].SubClassID;
                            newUsersAccount.CardStatusID = newAccountVehicleList[0].CardStatusID;
                            newUsersAccount.ModifyBy = loginInfo.UserID;
                            newUsersAccount.ModifyDate = System.DateTime.Now;
                            // Clear detaches new1. NHibernate rejects a second instance with the
                            // same identifier in one session, so without this SaveOrUpdate would
                            // fail on newUsersAccount.
                            session.Clear();
                            session.SaveOrUpdate(newUsersAccount);

                            //update posuseraccount history
                            InsertUsersAccount_history(generalInfoJson, accountId);

                            result = CommonMessage.UpdateMessage;
                            // On update, counter is set directly, so the three stages run in order
                            // without the card checks that the create path makes.
                            counter = 1;
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Update, "POS User Account", HttpContext.Session.GetString("UserInfo"), "User updated " + newUsersAccount.UserName, 1);

                            if (counter == 1)
                            {
                                session.CreateSQLQuery("DELETE FROM  posuserdocuments WHERE ProjectID = :projectId AND PlazaID = :plazaId AND   AccountID = :accountId").SetParameter("projectId", loginInfo.ProjectID).SetParameter("plazaId", loginInfo.PlazaID).SetParameter("accountId", accountId).ExecuteUpdate();
                                List<PosUserDocuments> userDocumentDetail = JsonConvert.DeserializeObject<List<PosUserDocuments>>(documentInfoJson.Replace("\"", ""));
                                // Unlike the create path, every document entry is stored here,
                                // including those with DocumentTypeID 0.
                                foreach (PosUserDocuments newDoc in userDocumentDetail)
                                {
                                    var docUsersAccount = session.Query<PosUserDocuments>().Where(x => x.ProjectID == loginInfo.ProjectID && x.PlazaID == loginInfo.PlazaID).Max(x => (int?)x.ID);
                                    docUsersAccount = (docUsersAccount == 0 ? 1 : Convert.ToInt32(docUsersAccount) + 1);
                                    newDoc.ID = docUsersAccount.Value;
                                    newDoc.AccountID = accountId;
                                    newDoc.PlazaID = loginInfo.PlazaID;
                                    newDoc.ProjectID = loginInfo.ProjectID;
                                    newDoc.CPlazaID = loginInfo.PlazaID;
                                    newDoc.AddedBy = loginInfo.UserID;
                                    newDoc.AddedDate = System.DateTime.Now;
                                    newDoc.Active = 1;
                                    string docFileName = Path.GetFileName(newDoc.FilePath.Split("\\").Last());
                                    if (docFileName != "")
                                    {
                                        tempFiles.Add(docFileName.Split("_").Last());
                                        newDoc.FilePath = "/Upload/POSUserAccount/" + newUsersAccount.UserName + "_" + docFileName.Split("_").Last();
                                        string defaultFile = System.Environment.CurrentDirectory + "\\wwwroot\\Temp\\" + docFileName.Split("_").Last();
                                        string moveFileTo = System.Environment.CurrentDirectory + "\\wwwroot\\Upload\\POSUserAccount\\" + newUsersAccount.UserName + "_" + docFileName.Split("_").Last();
                                        if (System.IO.File.Exists(defaultFile) && !System.IO.File.Exists(moveFileTo))
                                        {
                                            System.IO.File.Move(defaultFile, moveFileTo);
                                        }
                                    }
                                    else
                                    {
                                        newDoc.FilePath = docFileName;
                                    }
                                    PosUserDocuments userDocument = session.Merge<PosUserDocuments>(newDoc);
                                }
                                counter = 2;
                                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Add, "POS User Documents", HttpContext.Session.GetString("UserInfo"), "POS User Documents inserted of " + newUsersAccount.UserName + " in Posuserdocuments table", 1);
                            }

                            if (counter == 2)
                            {
                                session.CreateSQLQuery("DELETE FROM posaccountvehiclelist WHERE ProjectID = :projectId AND PlazaID = :plazaId AND AccountID = :accountId").SetParameter("projectId", loginInfo.ProjectID).SetParameter("plazaId", loginInfo.PlazaID).SetParameter("accountId", accountId).ExecuteUpdate();
                                foreach (AccountVehicleList newVeh in newAccountVehicleList)
                                {
                                    var accountVehicleList = session.Query<AccountVehicleList>().Where(x => x.PlazaID.Equals(loginInfo.PlazaID) && x.ProjectID.Equals(loginInfo.ProjectID)).Max(x => (int?)x.ID);
                                    accountVehicleList = (accountVehicleList == 0 ? 1 : Convert.ToInt32(accountVehicleList) + 1);
                                    newVeh.ID = accountVehicleList.Value;
                                    newVeh.AccountID = accountId;
                                    newVeh.PlazaID = loginInfo.PlazaID;
                                    newVeh.AddedDate = System.DateTime.Now;
                                    newVeh.AddedBy = loginInfo.UserID;
                                    newVeh.ProjectID = loginInfo.ProjectID;
                                    newVeh.Active = 1;
                                    session.Merge<AccountVehicleList>(newVeh);
                                }
                                InsertVehicleList_history(vehicleInfoJson, accountId);
                                counter++;
                                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Add, "POS Account Vehicle List", HttpContext.Session.GetString("UserInfo"), "POS Account Vehicle List inserted of " + newUsersAccount.UserName + " in posaccountvehiclelist table", 1);
                            }

                            if (counter == 3)
                            {
                                string filesDirectory = System.Environment.CurrentDirectory + "/wwwroot/Temp/";
                                string[] filePaths = Directory.GetFiles(filesDirectory);
                                foreach (string filepath in filePaths)
                                {
                                    if (tempFiles.Contains(Path.GetFileName(filepath)))
                                        System.IO.File.Delete(filepath);
                                }
                                // Same cleanup-then-commit order as on create, so Temp files are
                                // gone even if the commit then throws.
                                Trans.Commit();
                                result = CommonMessage.UpdateMessage;

                                HomeController.DTSLTablesList(28, session, 0, loginInfo.PlazaID);
                            }
                            else
                            {
                                Trans.Rollback();
                                result = "[{\"status\": \"\", \"Message\":\"Error in process.\"}]";
                                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Rollback, "POS User Account", HttpContext.Session.GetString("UserInfo"), "POS User Account update process is rollback", 1);
                            }
                        }
                    }

                    catch (Exception ex)
                    {
                        // Any exception rolls back this transaction, though history rows already
                        // committed by the helper methods remain.
                        Trans.Rollback();
                        result = "[{\"status\": \"\", \"Message\":\"Error in process.\"}]";
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Create/ update POS User Account", HttpContext.Session.GetString("UserInfo"), ex.InnerException?.ToString() + Environment.NewLine + " Line Number : " + ex.StackTrace?.Split(":line").ElementAtOrDefault(1) + ex.ToString(), 1);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Builds one UsersAccountHistory row from the submitted account JSON and saves it in its
        /// own session and transaction. It is reachable as a POST action and is called by
        /// SaveUserAccInfo. Failures give an alert string, which SaveUserAccInfo does not read, so
        /// the main save continues either way.
        /// </summary>
        [HttpPost]
        public string InsertUsersAccount_history(string newUsersAccount, int id)
        {
            string result = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            try
            {
                using (ISession session = NHibernateHelper.OpenSession())
                {
                    using (NHibernate.ITransaction Trans = session.BeginTransaction())
                    {
                        UsersAccountHistory AccountHistory = new UsersAccountHistory();
                        // Same quote stripping as SaveUserAccInfo, so the history reads the
                        // payload exactly as the main save parsed it.
                        UsersAccount newUsersAccount1 = JsonConvert.DeserializeObject<UsersAccount>(newUsersAccount.Replace("\"", ""));

                        // History ID is the table-wide maximum plus one, not limited to project,
                        // plaza or account; an empty table gives 1.
                        var maxNumber = session.Query<UsersAccountHistory>().Max(x => (int?)x.ID);
                        maxNumber = (maxNumber == 0 ? 1 : Convert.ToInt32(maxNumber) + 1);
                        AccountHistory.ID = (int)maxNumber;
                        AccountHistory.AccountID = id;
                        // Project and plaza come from the session login, while the account ID
                        // comes from the caller, which passes the ID it assigned or updated.
                        AccountHistory.ProjectID = loginInfo.ProjectID;
                        AccountHistory.PlazaID = loginInfo.PlazaID;
                        AccountHistory.UserName = newUsersAccount1.UserName;
                        AccountHistory.Sex = newUsersAccount1.Sex;
                        AccountHistory.DOB = newUsersAccount1.DOB;
                        AccountHistory.MobileNumber = newUsersAccount1.MobileNumber;
                        AccountHistory.PhoneNumber = newUsersAccount1.PhoneNumber;
                        AccountHistory.Email = newUsersAccount1.Email;
                        AccountHistory.Address = newUsersAccount1.Address;
                        AccountHistory.PhotographPath = newUsersAccount1.PhotographPath;
                        AccountHistory.VehiclePhotoPath = newUsersAccount1.VehiclePhotoPath;
                        AccountHistory.IsPrivateVehicle = newUsersAccount1.IsPrivateVehicle;
                        AccountHistory.GroupID = newUsersAccount1.GroupID;
                        // Source and target fields have different names: MTTTPassTypeID fills
                        // MTTTCActTypeID and PassTypeID fills AccountTypeID.
                        AccountHistory.MTTTCActTypeID = newUsersAccount1.MTTTPassTypeID;
                        AccountHistory.AccountTypeID = newUsersAccount1.PassTypeID;
                        AccountHistory.CardID = newUsersAccount1.CardID;
                        AccountHistory.ClassID = newUsersAccount1.ClassID;
                        AccountHistory.SubClassID = newUsersAccount1.SubClassID;
                        AccountHistory.PaymentMeansTypeID = newUsersAccount1.PaymentMeansTypeID;
                        AccountHistory.IsDoc = newUsersAccount1.IsDoc;
                        AccountHistory.CardIssueDate = newUsersAccount1.CardIssueDate;
                        AccountHistory.CardStatusID = newUsersAccount1.CardStatusID;
                        AccountHistory.ExemptionID = newUsersAccount1.ExemptionID;
                        AccountHistory.MTTTCPOSActBlkID = newUsersAccount1.MTTTCPOSActBlkID;
                        AccountHistory.AccntBlackListID = newUsersAccount1.AccntBlackListID;
                        AccountHistory.BlackListRemarks = newUsersAccount1.BlackListRemarks;
                        AccountHistory.CurrentBalance = newUsersAccount1.CurrentBalance;
                        AccountHistory.ReasonForClose = newUsersAccount1.ReasonForClose;
                        AccountHistory.Active = newUsersAccount1.Active;
                        // AddedBy and AddedDate record who wrote the history row and when, not
                        // when the account was created.
                        AccountHistory.AddedBy = loginInfo.UserID;
                        AccountHistory.AddedDate = System.DateTime.Now;
                        session.SaveOrUpdate(AccountHistory);
                        Trans.Commit();
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Add, "POS Users Account History", HttpContext.Session.GetString("UserInfo"), "User created " + newUsersAccount1.UserName, 1);
                    }
                }

            }
            catch (Exception ex)
            {
                result = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Add, "POS Users Account History", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
            }
            return result;
        }

        /// <summary>
        /// Writes one AccountVehicleListHistory row per entry in the submitted vehicle JSON, all in
        /// one transaction that commits after the loop. A failure in any entry stops the commit for
        /// the whole list and returns an alert string.
        /// </summary>
        [HttpPost]
        public string InsertVehicleList_history(string userVehicleList, int id)
        {
            string result = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

            try
            {
                using (ISession session = NHibernateHelper.OpenSession())
                {
                    using (NHibernate.ITransaction Trans = session.BeginTransaction())
                    {
                        List<AccountVehicleList> accountVehicleList = JsonConvert.DeserializeObject<List<AccountVehicleList>>(userVehicleList.Replace("\"", ""));
                        foreach (AccountVehicleList AVHList in accountVehicleList)
                        {
                            AccountVehicleListHistory AccountVehListHistory = new AccountVehicleListHistory();

                            // History IDs are counted per account, plaza and project. For example,
                            // with existing IDs 1 to 3 for this account the next is 4, and an
                            // account with no history starts at 1.
                            var maxNumber = session.Query<AccountVehicleListHistory>().Where(x => x.AccountID == id && x.PlazaID.Equals(loginInfo.PlazaID) && x.ProjectID.Equals(loginInfo.ProjectID)).Max(x => (int?)x.ID);
                            maxNumber = (maxNumber == 0 ? 1 : Convert.ToInt32(maxNumber) + 1);

                            AccountVehListHistory.ID = (int)maxNumber;
                            AccountVehListHistory.AccountID = id;
                            AccountVehListHistory.PlazaID = loginInfo.PlazaID;
                            AccountVehListHistory.AddedDate = System.DateTime.Now;
                            AccountVehListHistory.AddedBy = loginInfo.UserID;
                            AccountVehListHistory.ProjectID = loginInfo.ProjectID;
                            // Every history row is written as active, whatever the submitted entry
                            // holds.
                            AccountVehListHistory.Active = 1;

                            AccountVehListHistory.ClassID = AVHList.ClassID;
                            AccountVehListHistory.SubClassID = AVHList.SubClassID;
                            AccountVehListHistory.VehiclePlateNumber = AVHList.VehiclePlateNumber;
                            AccountVehListHistory.ColorID = AVHList.ColorID;
                            AccountVehListHistory.MakeID = AVHList.MakeID;
                            AccountVehListHistory.ModelID = AVHList.ModelID;
                            AccountVehListHistory.DepotID = AVHList.DepotID;
                            AccountVehListHistory.ChesesNo = AVHList.ChesesNo;
                            AccountVehListHistory.ManfYear = AVHList.ManfYear;

                            session.SaveOrUpdate(AccountVehListHistory);
                            // The log names the AccountID read from the submitted entry, not the
                            // id argument.
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Add, "POS Account Vehicle List History", HttpContext.Session.GetString("UserInfo"), "POS Account Vehicle List History inserted of " + AVHList.AccountID, 1);
                        }
                        Trans.Commit();
                    }
                }

            }
            catch (Exception ex)
            {
                result = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Add, "POS Account Vehicle List History", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
            }
            return result;
        }

        /// <summary>
        /// Returns {"UserDate": "yyyy-MM-dd"}: today plus the number of days held in general
        /// parameter 64 of the session login. Any failure, such as a missing parameter or a value
        /// that isn't a number, gives an empty string after logging.
        /// </summary>
        [HttpPost]
        public string CheckUserValidity()
        {
            DateTime UserDate;
            string result = string.Empty;
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    // Reads the parameter from the cached list in LoginInfo; no database query is
                    // made.
                    GeneralParam generalParam = loginInfo.GeneralParamList.Where(x => x.ID == 64).FirstOrDefault();
                    DateTime UD = System.DateTime.Now;
                    // DefaultValue is parsed as a day count, so "30" gives the date 30 days from
                    // now, and a negative value gives a past date.
                    UD = UD.AddDays(Convert.ToInt32(generalParam.DefaultValue));
                    // Date drops the time of day, so the result is just the calendar day.
                    UserDate = UD.Date;
                    result = "{\"UserDate\": \"" + UserDate.ToString("yyyy-MM-dd") + "\"}";
                    result = result.Replace("T00:00:00", "");
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Infromational, "Failed to check POS User Account Validity date.", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                    result = "";
                }
                finally
                {
                    // Closes the session explicitly, before the using block disposes it.
                    session.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// A card number is valid when, trimmed, it is 12 characters long and exactly one
        /// PlazaCardList row carries it. An empty string, a wrong length, zero rows, several rows
        /// or a query failure all give false.
        /// </summary>
        private bool CardNumberCheck(string CardNo)
        {
            if (CardNo.Equals("")) { return false; }
            // Length is tested after trimming, but the database lookup below compares the
            // untrimmed value.
            if (CardNo.Trim().Length != 12) { return false; }
            if (CardNo.Trim().Length == 12)
            {
                try
                {
                    using (ISession session = NHibernateHelper.OpenSession())
                    {
                        List<PlazaCardList> accountVehicleLst = session.Query<PlazaCardList>().Where(x => x.CardNo == CardNo).ToList();
                        // A card listed twice counts as invalid as well as one not listed.
                        if (accountVehicleLst.Count == 1)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Failures are logged and reported as invalid, so SaveUserAccInfo answers
                    // "Invalid Card number" rather than an error.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Infromational, "Failed to Validate Card No CardNumberCheck()", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Receives the host environment through ASP.NET Core dependency injection.
        /// </summary>
        public UsersAccountController(IHostingEnvironment hostingEnvironment)
        {
            this.hostingEnvironment = hostingEnvironment;
        }

        /// <summary>
        /// Creates folderPath when it is missing and returns true, or true when it already exists.
        /// Any exception is swallowed and gives false.
        /// </summary>
        public static bool CreateFolder(string folderPath)
        {
            bool returnVal = false;
            try
            {
                string PhotosPath = System.Environment.CurrentDirectory + "\\wwwroot\\Upload\\POSUserAccount\\";
                if (!Directory.Exists(folderPath))
                {
                    Directory.CreateDirectory(folderPath);
                }
                returnVal = true;
            }
            catch
            {
            }
            return returnVal;
        }

        /// <summary>
        /// Saves uploaded photos into wwwroot/Temp, and only when the session login has PageWrite
        /// and HelperController.CreateUserDefineFolder succeeds. filecontrolId selects which
        /// session key receives the name: 1 for the user photo, 2 for the vehicle photo, anything
        /// else for both. Errors are swallowed, and the CreateUsersAccount view is returned in
        /// every case.
        /// </summary>
        [HttpPost]
        public async Task<IActionResult> Uploader(IList<IFormFile> files, int filecontrolId)
        {
            try
            {
                string FolderName = "POSUserAccount";
                if (HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite) && HelperController.CreateUserDefineFolder(FolderName) == true)
                {
                    foreach (IFormFile file in files)
                    {
                        // The name comes from the multipart Content-Disposition header; Trim
                        // removes the surrounding quotes that the header value keeps.
                        string fileName = ContentDispositionHeaderValue.Parse(file.ContentDisposition).FileName.ToString().Trim('"');
                        fileName = this.EnsureCorrectFilename(fileName);
                        // HelperController.UniqueImageName may return null; such files are skipped
                        // and nothing is written for them.
                        fileName = HelperController.UniqueImageName(fileName);
                        if (fileName == null)
                            continue;
                        // Also stores the name in the session, so with several files for the same
                        // control the last one wins.
                        string path = GetPathAndFilename(fileName, filecontrolId);
                        // File.Create overwrites an existing file of the same name in Temp.
                        using (FileStream output = System.IO.File.Create(path))
                            await file.CopyToAsync(output);
                    }
                }
            }
            catch (Exception)
            {
            }
            return View("CreateUsersAccount");
        }

        /// <summary>
        /// Cuts a Windows-style client path after its last backslash before Path.GetFileName. On a
        /// host where '/' is the only separator, GetFileName alone would leave "C:\\dir\\a.png"
        /// whole.
        /// </summary>
        private string EnsureCorrectFilename(string filename)
        {
            if (filename.Contains("\\"))
                filename = filename.Substring(filename.LastIndexOf("\\") + 1);

            return Path.GetFileName(filename);
        }

        /// <summary>
        /// Returns wwwroot/Temp/ plus the name, creating Temp if needed, and records the name for
        /// SaveUserAccInfo. For example, filecontrolId 2 with "car.png" sets VehicleImageUrl to
        /// "car.png", and 0 sets both keys to it.
        /// </summary>
        private string GetPathAndFilename(string filename, int filecontrolId)
        {
            string path = System.Environment.CurrentDirectory + "/wwwroot/Temp/";
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            string pathToWriteFile = path + filename;
            if (filecontrolId == 1)
            {
                HttpContext.Session.SetString("UserImageUrl", filename);
            }
            else if (filecontrolId == 2)
            {
                HttpContext.Session.SetString("VehicleImageUrl", filename);
            }
            else
            {
                HttpContext.Session.SetString("UserImageUrl", filename);
                HttpContext.Session.SetString("VehicleImageUrl", filename);
            }
            return pathToWriteFile;
        }

        /// <summary>
        /// Saves uploaded documents into wwwroot/Temp under their client names. No session key is
        /// set; the name comes back inside documentInfoJson, where SaveUserAccInfo looks for it in
        /// Temp using the text after its last underscore.
        /// </summary>
        [HttpPost]
        public async Task<IActionResult> UploadDocument(IList<IFormFile> files)
        {
            try
            {
                if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
                {
                    // Without PageWrite the caller gets 401 and no file is written.
                    return Unauthorized();
                }
                foreach (IFormFile file in files)
                {
                    string fileName = ContentDispositionHeaderValue.Parse(file.ContentDisposition).FileName.ToString().Trim('"');
                    fileName = this.EnsureCorrectDocumentName(fileName);
                    // Names that HelperController.IsServedAsPage reports as true are skipped.
                    if (HelperController.IsServedAsPage(fileName))
                        continue;
                    string path = GetPathDocument(fileName);
                    // An existing Temp file of the same name is overwritten; errors are swallowed
                    // and the same view is returned.
                    using (FileStream output = System.IO.File.Create(path))
                        await file.CopyToAsync(output);
                }
            }
            catch (Exception)
            {
            }
            return View("CreateUsersAccount");
        }

        /// <summary>
        /// Same backslash-then-GetFileName reduction as EnsureCorrectFilename, applied to document
        /// names.
        /// </summary>
        private string EnsureCorrectDocumentName(string filename)
        {
            if (filename.Contains("\\"))
                filename = filename.Substring(filename.LastIndexOf("\\") + 1);

            return Path.GetFileName(filename);
        }

        /// <summary>
        /// Variant without a control ID: returns the Temp path and stores the name under the
        /// session key "imageUrl", a key the photo logic in SaveUserAccInfo does not read.
        /// </summary>
        private string GetPathAndFilename(string filename)
        {
            string path = System.Environment.CurrentDirectory + "/wwwroot/Temp/";
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            string pathToWriteFile = path + filename;
            HttpContext.Session.SetString("imageUrl", filename);
            return pathToWriteFile;
        }

        /// <summary>
        /// Returns wwwroot/Temp/ plus the name, creating the folder first when it is missing, and
        /// leaves the session untouched.
        /// </summary>
        private string GetPathDocument(string filename)
        {
            string path = System.Environment.CurrentDirectory + "/wwwroot/Temp/";
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            return path + filename;
        }
    }
}
