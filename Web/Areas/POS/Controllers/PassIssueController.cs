/*
 * Serves the point-of-sale pass issue screen: it lists issued passes for the logged-in plaza,
 * returns pass parameters, documents and sundry lists for editing, accepts document uploads and
 * records a new pass issue. Actions read the LoginInfo object from the HTTP session, and most
 * queries are limited to its ProjectID and PlazaID, with each data action opening its own
 * NHibernate session. InsertTransactions runs a chain of stages inside one transaction and commits
 * only after the last stage has run. Documents are first written by UploadDocument into
 * wwwroot/Temp and are moved to wwwroot/Upload/POSUserAccount when the pass is saved. Results go
 * back as JSON strings, and on errors most actions log and return an empty string or an alert
 * message.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using NHibernate;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.POS;
using RalleLor.TMS.Web.Controllers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace RalleLor.TMS.Web.Areas.POS.Controllers
{
    using ISession = NHibernate.ISession;
    using CommonLibrary = RalleLor.TMS.CommonLibrary.CommonLibrary;

    public class PassIssueController : Controller
    {
        public IActionResult Index()
        {
            // Login info is read from the session, handed to OpenPage together with the request
            // path, and then written back, so the object is stored again as OpenPage leaves it.
            var loginfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            var result = new HelperController().OpenPage(View(), loginfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginfo);
            return result;
        }

        [HttpPost]
        public string GetList()
        {
            var result = "";
            LoginInfo loginfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            try
            {
                using (ISession session = NHibernateHelper.OpenSession())
                {
                    // The plaza ID is appended straight onto the end of the stored query text, so
                    // POSQuery.PassIssue.GetList must end where a plaza value is expected. Rows
                    // with CardStatusID 2 are excluded in SQL.
                    var sQuery = POSQuery.PassIssue.GetList + loginfo.PlazaID.ToString() + " and PUA.CardStatusID!=2 ";

                    IQuery mlobj = session.CreateSQLQuery(sQuery).SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean<ShowPassIssueDtl>());
                    // A second filter runs in memory after the SQL rows are mapped onto
                    // ShowPassIssueDtl by column alias, dropping rows whose TransactionTypeid is
                    // 2.
                    IEnumerable<ShowPassIssueDtl> iP = mlobj.List<ShowPassIssueDtl>().Where(x => x.TransactionTypeid != 2);
                    List<ShowPassIssueDtl> LP = iP.ToList();
                    result = JsonConvert.SerializeObject(LP);
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a missing LoginInfo in the session, is only logged, so
                // the caller receives an empty string rather than JSON.
                CommonLibrary.WriteLog(CommonLibrary.LogType.Ex, "POS Pass Issue", HttpContext.Session.GetString("UserInfo"), ex.Message);
            }
            return result;
        }

        [HttpPost]
        public string InsertTransactions(string jsonData, string passChargeInfoJson, string sundryAmtInfoJson, string documentInfoJson, string CardNo, int CardStatusId)
        {
            // This default success text is overwritten on every path that reaches the end: by
            // SaveMessage after commit, DuplicateMessage, or an alert.
            string result = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
            DateTime date = DateTime.Now;
            // One timestamp string is taken here and reused as ModifyDate for every update in the
            // transaction, so all stages carry the same modify time.
            string formattedDateTime = date.ToString("yyyy-MM-dd HH:mm:ss");
            int Result = 0;
            try
            {
                using (ISession session = NHibernateHelper.OpenSession())
                {
                    // Every double-quote character is removed before parsing, so the client
                    // payload must still parse once they are gone. The other JSON arguments are
                    // treated the same way below.
                    PassIssue objpassissue = JsonConvert.DeserializeObject<PassIssue>(jsonData.Replace("\"", ""));
                    var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    var objProj = loginInfo.ProjectID;
                    var objProjectCode = objProj.ToString().Substring(0, 1);
                    var objPlaza = loginInfo.PlazaID;
                    var objPlazaCode = objPlaza.ToString().Substring(0, 1);
                    var objMachineCode = "00";
                    date = DateTime.Now;
                    // The transaction ID is built from the first digit of ProjectID and of
                    // PlazaID, a fixed "00", then the year without century followed by month, day,
                    // hour, minute and second. With project 3 and plaza 15 it starts "3100". Two
                    // saves in the same second for the same leading digits produce the same ID.
                    var TxnID = objProjectCode + objPlazaCode + objMachineCode + date.ToString("yMMddHHmmss");
                    objpassissue.TransactionID = Convert.ToInt64(TxnID);

                    List<PassIssue> checkTransactionID = session.Query<PassIssue>().Where(x => x.TransactionID == objpassissue.TransactionID).ToList();
                    // An existing row with this ID makes the whole save return DuplicateMessage
                    // without writing anything.
                    if (checkTransactionID.Count == 0)
                    {
                        List<int> chkCardNo = session.Query<PlazaCardList>().Where(x => x.CardNo == CardNo).Select(x => x.CardNoStatus).ToList();
                        // A card found with status 0 is rejected here. A card not found at all
                        // passes this test and is rejected by CardNumberCheck, which needs exactly
                        // one match.
                        if (chkCardNo.Count != 0 && chkCardNo[0] == 0)
                        {
                            result = "[{\"status\": \"alert\", \"Message\":\"Card number not Initialized.\"}]";
                            return result;
                        }
                        if (!(CardNumberCheck(CardNo)))
                        {
                            result = "[{\"status\": \"alert\", \"Message\":\"Invalid Card number.\"}]";
                            return result;
                        }
                        // Both card checks return before this point, so a rejected card never
                        // opens a transaction. Disposing the transaction without Commit, as
                        // happens when an exception escapes a stage, leaves none of the stage
                        // writes saved.
                        using (ITransaction transaction = session.BeginTransaction())
                        {
                            objpassissue.ProjectID = loginInfo.ProjectID;
                            objpassissue.PlazaID = loginInfo.PlazaID;
                            objpassissue.OperationShiftNumber = Convert.ToInt64(HttpContext.Session.GetString("POSOperationShiftNo"));
                            objpassissue.TransactionDate = DateTime.Now;
                            objpassissue.AddedDate = DateTime.Now;
                            objpassissue.AddedBy = loginInfo.UserID;
                            session.Merge(objpassissue);
                            // Result acts as a stage counter. Each block runs only if the previous
                            // one set its value, and Commit happens only when it reaches 7.
                            Result = 1;

                            if (Result == 1)
                            {
                                CommonLibrary.WriteLog(CommonLibrary.LogType.Add, "POS Pass Issue", HttpContext.Session.GetString("UserInfo"),
                                    "POS Transaction inserted successfully in POSTransactions Table For TransactionID " + TxnID +
                                    " And OperationShiftNumber " + objpassissue.OperationShiftNumber.ToString());

                                List<TransParameter> pcharge = JsonConvert.DeserializeObject<List<TransParameter>>(passChargeInfoJson.Replace("\"", ""));
                                foreach (TransParameter dr in pcharge)
                                {
                                    // The next ID is the current maximum for this project and
                                    // plaza plus one. No rows gives null, which Convert.ToInt32
                                    // turns into 0 and then 1. A maximum of 0 also gives 1, and 41
                                    // gives 42. The maximum is queried again for each item.
                                    int? intID = session.Query<TransParameter>().Where(x => x.ProjectID == loginInfo.ProjectID &&
                                        x.PlazaID == loginInfo.PlazaID).Max(x => (int?)x.ID);
                                    dr.ID = (int)(intID = intID == 0 ? 1 : Convert.ToInt32(intID) + 1);
                                    // Charge parameters store the account ID in their
                                    // TransactionID field, while payment details below store the
                                    // generated transaction ID.
                                    dr.TransactionID = Convert.ToInt32(objpassissue.AccountID);
                                    dr.PlazaID = loginInfo.PlazaID; dr.ProjectID = loginInfo.ProjectID;
                                    TransParameter objTransParameter = session.Merge<TransParameter>(dr);
                                }
                                Result = 2;

                                CommonLibrary.WriteLog(CommonLibrary.LogType.Add, "POS Transaction Parameter",
                                    HttpContext.Session.GetString("UserInfo"), "POS Transaction Parameter inserted successfully in POSTransParameter Table For AccountID "
                                   + objpassissue.AccountID.ToString());


                            }
                            if (Result == 2)
                            {
                                List<TranPaymentDetails> samt = JsonConvert.DeserializeObject<List<TranPaymentDetails>>(sundryAmtInfoJson.Replace("\"", ""));
                                foreach (TranPaymentDetails dr in samt)
                                {
                                    long? lngID = session.Query<TranPaymentDetails>().Where(x => x.ProjectID == loginInfo.ProjectID &&
                                        x.PlazaID == loginInfo.PlazaID).Max(x => (long?)x.ID);
                                    // The long maximum passes through Convert.ToInt32 before the
                                    // increment, so it must fit in an int. Null or 0 yields 1, as
                                    // for the charge parameters.
                                    dr.ID = (long)(lngID = lngID == 0 ? 1 : Convert.ToInt32(lngID) + 1);
                                    dr.PlazaID = loginInfo.PlazaID; dr.ProjectID = loginInfo.ProjectID;
                                    dr.TransactionID = Convert.ToInt64(TxnID);
                                    dr.AccountID = Convert.ToInt32(objpassissue.AccountID);

                                    TranPaymentDetails objPDP = session.Merge<TranPaymentDetails>(dr);
                                }
                                Result = 3;

                                CommonLibrary.WriteLog(CommonLibrary.LogType.Add, "POS Transaction Payment Details", HttpContext.Session.GetString("UserInfo"),
                                        "POS Transaction Payment Details inserted successfully in POSTranPaymentDetails Table For AccountID "
                                       + objpassissue.AccountID.ToString());
                            }

                            if (Result == 3)
                            {
                                // Indexing [0] relies on CardNumberCheck having already confirmed
                                // that exactly one row exists for this card.
                                List<int> intcardsts = session.Query<PlazaCardList>().Where(x => x.CardNo == CardNo).Select(x => x.CardNoStatus).ToList();
                                // The card status is set to 1 only when it is not 1 already.
                                // Either way the stage advances to 4.
                                if (intcardsts[0] != 1)
                                {
                                    var sqlq = "Update plazacardlist set CardNoStatus=1, ModifyBy=:modifyBy, ModifyDate=:modifyDate where CardNo=:cardNo ";
                                    int len = session.CreateSQLQuery(sqlq)
                                        .SetParameter("modifyBy", loginInfo.UserID)
                                        .SetParameter("modifyDate", formattedDateTime)
                                        .SetParameter("cardNo", CardNo)
                                        .ExecuteUpdate();
                                    CommonLibrary.WriteLog(CommonLibrary.LogType.Edit, "Plaza Card List", HttpContext.Session.GetString("UserInfo"),
                                        "Card No Status updated successfully in PlazaCardList Table For CardNo "
                                           + CardNo);
                                }
                                Result = 4;
                            }

                            if (Result == 4)
                            {
                                // The account's current balance is read here and written back
                                // through the stored UpdateTotalAmount statement. Its placeholders
                                // take, in order, balance, user, timestamp, account, card number
                                // and the requested CardStatusId.
                                List<decimal> currentBalance = session.Query<UsersAccount>().Where(x => x.ID == objpassissue.AccountID && x.ProjectID.Equals(loginInfo.ProjectID) && x.PlazaID.Equals(loginInfo.PlazaID)).Select(x => x.CurrentBalance).ToList();
                                decimal totamt = Convert.ToDecimal(currentBalance[0]);
                                var sqlq1 = string.Format(POSQuery.UpdateTotalAmount.Update, totamt, loginInfo.UserID, formattedDateTime, objpassissue.AccountID, CardNo, CardStatusId);
                                int len1 = session.CreateSQLQuery(sqlq1).ExecuteUpdate();
                                Result = 5;

                                CommonLibrary.WriteLog(CommonLibrary.LogType.Edit, "POS Users Account", HttpContext.Session.GetString("UserInfo"),
                                        "Current Balance updated successfully in POSUsersAccount Table For AccountID "
                                       + objpassissue.AccountID.ToString());
                            }
                            if (Result == 5)
                            {
                                // The sundry JSON is parsed again rather than reusing the objects
                                // merged in stage 3, so this loop works on fresh instances with
                                // the same amounts.
                                List<TranPaymentDetails> lstsundry = JsonConvert.DeserializeObject<List<TranPaymentDetails>>(sundryAmtInfoJson.Replace("\"", ""));
                                foreach (TranPaymentDetails itemsQ in lstsundry)
                                {
                                    List<decimal> balanceamt = session.Query<SundryList>().Where(x => x.ID == itemsQ.SuandryID && x.ProjectID.Equals(loginInfo.ProjectID) && x.PlazaID.Equals(loginInfo.PlazaID)).Select(x => x.BalanceAmt).ToList();
                                    // The new sundry balance is the stored balance minus this
                                    // item's amount. For example, 500 minus 120 gives 380. A
                                    // missing sundry row makes [0] throw and stops the save before
                                    // commit.
                                    decimal result3 = Convert.ToDecimal(balanceamt[0] - itemsQ.Amount);
                                    var sqlq3 = string.Format("Update possundrylist set BalanceAmt='{0}', ModifyBy={1}, ModifyDate='{2}' where SundryID={3} ",
                                        result3, loginInfo.UserID, formattedDateTime, itemsQ.SuandryID);
                                    int len3 = session.CreateSQLQuery(sqlq3).ExecuteUpdate();

                                    CommonLibrary.WriteLog(CommonLibrary.LogType.Edit, "POS Sundry List", HttpContext.Session.GetString("UserInfo"),
                                            "Balance Amount updated successfully in POSSundryList Table For SundryID "
                                           + itemsQ.SuandryID);
                                }
                                Result = 6;
                            }
                            if (Result == 6)
                            {
                                List<PosUserDocuments> posUserDocumentslst = JsonConvert.DeserializeObject<List<PosUserDocuments>>(documentInfoJson.Replace("\"", ""));

                                // The account is looked up once for all documents. Its UserName is
                                // read for file names and again for the log line after the loop,
                                // so the account must exist.
                                UsersAccount usersAccount = session.Query<UsersAccount>().Where(x => x.ProjectID == loginInfo.ProjectID
                                    && x.PlazaID == loginInfo.PlazaID && x.ID == objpassissue.AccountID).FirstOrDefault();

                                foreach (PosUserDocuments dr in posUserDocumentslst)
                                {
                                    // Entries with DocumentTypeID 0 are skipped and get no row.
                                    if (dr.DocumentTypeID != 0)
                                    {
                                        int? intID = session.Query<PosUserDocuments>().Where(x => x.ProjectID == loginInfo.ProjectID &&
                                        x.PlazaID == loginInfo.PlazaID).Max(x => (int?)x.ID);
                                        dr.ID = (int)(intID = intID == 0 ? 1 : Convert.ToInt32(intID) + 1);
                                        dr.AccountID = Convert.ToInt32(objpassissue.AccountID); dr.PlazaID = loginInfo.PlazaID;
                                        dr.ProjectID = loginInfo.ProjectID; dr.CPlazaID = loginInfo.PlazaID;
                                        dr.AddedBy = loginInfo.UserID; dr.AddedDate = DateTime.Now; dr.Active = 1;
                                        // Only the last path segment is kept, and then only the
                                        // part after its last underscore. "C:\docs\abc_scan.pdf"
                                        // becomes "scan.pdf", stored as
                                        // "/Upload/POSUserAccount/user1_scan.pdf" for user name
                                        // user1.
                                        string byPath = dr.FilePath.Split('\\', '/').Last();
                                        if (byPath != "")
                                        {
                                            dr.FilePath = "/Upload/POSUserAccount/" + usersAccount.UserName + "_" + byPath.Split("_").Last();
                                            string sourcePath = Environment.CurrentDirectory + "\\wwwroot\\Temp\\" + byPath.Split("_").Last();
                                            string targetPath = Environment.CurrentDirectory + "\\wwwroot\\Upload\\POSUserAccount\\" + usersAccount.UserName + "_" + byPath.Split("_").Last();
                                            // The temp file is moved only if it exists and the
                                            // target does not. Otherwise the row is still saved
                                            // with the new path and the temp file is left where it
                                            // is.
                                            if (System.IO.File.Exists(sourcePath) == true)
                                            {
                                                if (System.IO.File.Exists(targetPath) == false)
                                                    System.IO.File.Move(sourcePath, targetPath);
                                            }
                                        }
                                        else
                                            dr.FilePath = byPath;
                                        // An empty last segment, from an empty path or one ending
                                        // in a separator, is stored as an empty FilePath with no
                                        // file moved.
                                        PosUserDocuments objPDP = session.Merge<PosUserDocuments>(dr);
                                    }
                                }
                                Result = 7;
                                CommonLibrary.WriteLog(CommonLibrary.LogType.Add, "POS User Documents", HttpContext.Session.GetString("UserInfo"),
                                       "POS User Documents inserted of " + usersAccount.UserName + " in Posuserdocuments table");
                            }
                            if (Result == 7)
                            {
                                // All staged writes become permanent together here. The log and
                                // DTSLTablesList call below run only after a successful commit,
                                // using the same session.
                                transaction.Commit();
                                result = CommonMessage.SaveMessage;

                                CommonLibrary.WriteLog(CommonLibrary.LogType.Add, "POS Pass Issue", HttpContext.Session.GetString("UserInfo"), "");
                                HomeController.DTSLTablesList(28, session, 0, loginInfo.PlazaID);

                            }
                        }
                    }
                    else
                        result = CommonMessage.DuplicateMessage;
                }
            }
            catch (Exception ex)
            {
                // Any exception from any stage, including parsing, ends here with an alert.
                // Because the commit was not reached, earlier stage writes are not kept.
                result = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                CommonLibrary.WriteLog(CommonLibrary.LogType.Add, "POS Pass Issue", HttpContext.Session.GetString("UserInfo"), ex.Message);
            }
            return result;
        }

        [HttpPost]
        public string GetEditDetails(int PassId, int AccountId)
        {
            using (ISession session = NHibernateHelper.OpenSession())
            {
                string result = string.Empty;
                EditPassInfo oEditPassInfo = new EditPassInfo();
                LoginInfo o = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                try
                {
                    // Pass parameters are filtered by pass type, MTTPASID 4 and Active 1 only, not
                    // by project or plaza.
                    oEditPassInfo.PassParametersDetail = session.Query<PassParameters>().Where(x => x.PassTypeID == PassId &&
                            x.MTTPASID == 4 && x.Active == 1).ToList();

                    // The account ID, project ID and plaza ID are concatenated onto the stored
                    // query text, which must end where the account value belongs.
                    IQuery qlQuery2 = session.CreateSQLQuery(POSQuery.PassQuery.GetAccountDetails + AccountId.ToString() + " And PUD.ProjectID=" + o.ProjectID.ToString() + " And PUD.PlazaID=" + o.PlazaID.ToString() + " ").SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean<DocumentList>());
                    var filename2 = qlQuery2.List<DocumentList>();
                    oEditPassInfo.DocumentDetail = filename2.ToList();
                    result = JsonConvert.SerializeObject(oEditPassInfo);
                    // Removing "T00:00:00" turns midnight DateTime values into plain dates in the
                    // JSON. Values with any other time keep their time part.
                    result = result.Replace("T00:00:00", "");
                }
                catch (Exception ex)
                {
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Ex, "POS Pass Issue Get Edit Details GetEditDetails()", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                return result;
            }
        }

        [HttpPost]
        public string GetSundryDetails(int groupId)
        {
            using (ISession session = NHibernateHelper.OpenSession())
            {
                string result = string.Empty;
                LoginInfo o = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                try
                {
                    // The group ID is appended to the stored query followed by "; ", so the
                    // statement ends right after it.
                    var sQuery = POSQuery.PassQuery.GetSundryList + groupId.ToString() + "; ";
                    IQuery mlobj = session.CreateSQLQuery(sQuery).SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean<GetSundryList>());
                    IList<GetSundryList> IP = mlobj.List<GetSundryList>();
                    List<GetSundryList> LP = IP.ToList();
                    result = JsonConvert.SerializeObject(LP);
                }
                catch (Exception ex)
                {
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Ex, "POS Pass Issue Get Sundry Details GetSundryDetails()", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                return result;
            }
        }

        [HttpPost]
        public async Task<IActionResult> UploadDocument(IList<IFormFile> files)
        {
            try
            {
                // Uploads need page-write rights from the session's login info, and without them
                // the request gets 401 Unauthorized before any file is read.
                if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
                {
                    return Unauthorized();
                }
                foreach (IFormFile source in files)
                {
                    // The file name comes from the Content-Disposition header with surrounding
                    // quotes trimmed, then is reduced to its last path segment.
                    string filename = ContentDispositionHeaderValue.Parse(source.ContentDisposition).FileName.ToString().Trim('"');

                    filename = EnsureCorrectDocumentName(filename);
                    // Names that HelperController treats as served pages are skipped and not
                    // written.
                    if (HelperController.IsServedAsPage(filename))
                        continue;

                    // File.Create overwrites any file of the same name in Temp. InsertTransactions
                    // later looks in this folder by the part of the name after the last
                    // underscore.
                    using (FileStream output = System.IO.File.Create(GetPathDocument(filename)))
                        await source.CopyToAsync(output);

                }

            }
            catch (Exception)
            {
            }
            // Exceptions are swallowed, and the CreateUsersAccount view is returned whether or not
            // every file was saved.
            return View("CreateUsersAccount");
        }

        /// <summary>
        /// Strips everything up to the last backslash, then up to the last slash. "a\b/c.pdf"
        /// becomes "b/c.pdf" and then "c.pdf".
        /// </summary>
        private string EnsureCorrectDocumentName(string filename)
        {
            if (filename.Contains("\\"))
                filename = filename.Substring(filename.LastIndexOf("\\") + 1);
            if (filename.Contains("/"))
                filename = filename.Substring(filename.LastIndexOf("/") + 1);

            return filename;
        }
        /// <summary>
        /// Builds a path under wwwroot/Temp, creating the folder if needed, and also stores the
        /// bare file name in the session under "imageUrl".
        /// </summary>
        private string GetPathAndFilename(string filename)
        {
            string tempPath = Environment.CurrentDirectory + "/wwwroot/Temp/";
            if (!System.IO.Directory.Exists(tempPath))
            {
                System.IO.Directory.CreateDirectory(tempPath);
            }
            string path = tempPath + filename;
            HttpContext.Session.SetString("imageUrl", filename);
            return path;
        }

        /// <summary>
        /// Same folder logic as GetPathAndFilename, but it leaves the session untouched.
        /// </summary>
        private string GetPathDocument(string filename)
        {
            string tempPath = Environment.CurrentDirectory + "/wwwroot/Temp/";
            if (!System.IO.Directory.Exists(tempPath))
            {
                System.IO.Directory.CreateDirectory(tempPath);
            }
            return tempPath + filename;
        }

        /// <summary>
        /// A card number is valid only when it is non-empty, exactly 12 characters after trimming,
        /// and matches exactly one PlazaCardList row. A null value throws before the try block, so
        /// the exception reaches the caller.
        /// </summary>
        private bool CardNumberCheck(string CardNo)
        {
            if (CardNo.Equals(""))
                return false;
            if (CardNo.Trim().Length != 12)
                return false;

            if (CardNo.Trim().Length == 12)
            {
                try
                {
                    using (ISession session = NHibernateHelper.OpenSession())
                    {
                        // The length test uses the trimmed value, but this lookup uses CardNo as
                        // given, so surrounding spaces make the match fail.
                        List<PlazaCardList> plazacategory = session.Query<PlazaCardList>().Where(x => x.CardNo == CardNo).ToList();
                        if (plazacategory.Count == 1)
                            return true;
                        else
                            return false;
                    }
                }
                catch (Exception ex)
                {
                    // A lookup failure is logged at Debug level and treated as an invalid card
                    // rather than rethrown.
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Debug, "Failed to Validate Card No CardNumberCheck()",
                       HttpContext.Session.GetString("UserInfo"), ex.Message);
                    return false;
                }
            }
            return false;
        }
    }
}
