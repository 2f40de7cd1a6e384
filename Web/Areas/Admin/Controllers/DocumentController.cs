/*
 * Serves the admin document page and answers its AJAX posts with JSON status strings instead of
 * views. Each write handler reads LoginInfo from the HTTP session, checks the PageWrite right
 * through HelperController, opens its own NHibernate session, saves any change inside a
 * transaction and records the outcome through CommonLibrary.WriteLog. SaveUpdateDocument is a
 * combined entry point: it deserializes posted JSON into a Document and routes it to Create or
 * Edit, which repeat the right check themselves. Deletion is a soft delete that clears Active and
 * keeps the row.
 */
#pragma warning disable CS1591

namespace RalleLor.TMS.Web.Areas.Admin.Controllers
{
    using ISession = NHibernate.ISession;
    using CommonLibrary = RalleLor.TMS.CommonLibrary.CommonLibrary;
    using FluentNHibernate.Data;
    using Microsoft.AspNetCore.Http;
    using Microsoft.AspNetCore.Mvc;
    using NHibernate;
    using Newtonsoft.Json;
    using RalleLor.TMS.CommonLibrary;
    using RalleLor.TMS.CommonLibrary.Admin.Models;
    using RalleLor.TMS.Web.Controllers;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;

    public class DocumentController : Controller
    {
        /// <summary>
        /// Action to open document page
        /// </summary>
        /// <returns></returns>
        public IActionResult Index()
        {
            // LoginInfo is read from the session, passed to OpenPage and written back, so whatever
            // state OpenPage leaves on the object is stored again for later requests.
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult actionResult = new HelperController().OpenPage(View(), loginInfo, this.Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            return actionResult;
        }

        /// <summary>
        /// Add data to database
        /// </summary>
        /// <param name="newDocument">new document</param>
        /// <returns></returns>
        [HttpPost]
        public string Create(Document newDocument)
        {
            // This default is replaced on every path that reaches the try block, by the saved,
            // duplicate or error message.
            string resultMessage = "[{\"status\": \"success\", \"Message\":\"Saved successfully\"}]";
            LoginInfo rightInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            // Without the PageWrite right the method returns before opening any database session.
            if (!HelperController.HasRight(rightInfo, HelperController.RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    //it checks the existing record
                    List<Document> linkItems = session.Query<Document>().Where(x => x.DocumentName == newDocument.DocumentName).ToList();
                    // The name match has no Active filter, so an existing row with the same
                    // DocumentName makes the create a duplicate even if that row was soft deleted.
                    if (linkItems.Count == 0)
                    {
                        LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        // IsApprovalRequired is stored directly as the new record's IsApproved
                        // value.
                        int isApproved = Convert.ToInt32(loginInfo.IsApprovalRequired);
                        int userId = Convert.ToInt32(loginInfo.UserID);
                        //getting max for PK
                        using (var transaction = session.BeginTransaction())
                        {
                            //getting max for PK
                            int? maxID = session.Query<Document>().Max(x => (int?)x.ID);
                            // The key is max plus one, not generated by the database. Max returns
                            // null on an empty table; null == 0 is false and Convert.ToInt32(null)
                            // gives 0, so the first ID is 1. With a current max of 41 the new ID
                            // is 42.
                            maxID = (maxID) == 0 ? 1 : Convert.ToInt32(maxID) + 1;
                            newDocument.ID = (int)maxID;
                            newDocument.IsApproved = isApproved;
                            // When the flag is 1 the record is stored as approved by the adding
                            // user at the current time; otherwise ApprovedBy and ApprovedDate keep
                            // whatever the posted object held.
                            if (loginInfo.IsApprovalRequired == 1)
                            {
                                newDocument.ApprovedBy = loginInfo.UserID;
                                newDocument.ApprovedDate = DateTime.Now;
                            }
                            newDocument.AddedDate = DateTime.Now;
                            newDocument.AddedBy = userId;
                            session.SaveOrUpdate(newDocument);
                            transaction.Commit();
                        }
                        resultMessage = CommonMessage.SaveMessage;
                    }
                    else
                    {
                        resultMessage = CommonMessage.DuplicateMessage;
                    }
                    // The Add log entry is written for both the saved and the duplicate outcome;
                    // only exceptions are logged as Error.
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Add, "Document", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    // Any exception, from the query or the commit, ends in this generic alert, and
                    // the exception text goes only to the log.
                    resultMessage = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Error, "Document", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return resultMessage;
        }

        /// <summary>
        /// Edit data to database
        /// </summary>
        /// <param name="id">key</param>
        /// <param name="documentData">new document details</param>
        /// <param name="checkDupli">edit duplicate check </param>
        /// <returns></returns>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Edit(int id, Document documentData, bool checkDupli)
        {
            // Overwritten below on the update, duplicate and failure paths.
            string resultMessage = "[{\"status\": \"success\", \"Message\":\"Update successfully\"}]";
            LoginInfo rightInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            if (!HelperController.HasRight(rightInfo, HelperController.RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    int userId = Convert.ToInt32(loginInfo.UserID);
                    //Document Name no change in current data
                    if (checkDupli == false)
                    {
                        // NHibernate Get returns null for an unknown id, so the next assignment
                        // throws and the request ends with the Not Update reply.
                        Document actual = session.Get<Document>(id);
                        // Only these fields come from the posted data; the added and approval
                        // fields of the loaded record stay as stored.
                        actual.ID = documentData.ID;
                        actual.DocumentName = documentData.DocumentName;
                        actual.ShortName = documentData.ShortName;
                        actual.Active = documentData.Active;
                        actual.ModifyBy = userId;
                        actual.ModifyDate = DateTime.Now;

                        using (var transaction = session.BeginTransaction())
                        {
                            session.Save(actual);
                            transaction.Commit();
                            resultMessage = CommonMessage.UpdateMessage;
                        }
                    }
                    else
                    {
                        //Duplicate check
                        List<Document> linkItems = session.Query<Document>().Where(x => x.DocumentName == documentData.DocumentName).ToList();
                        if (linkItems.Count == 0)
                        {
                            Document actual = session.Get<Document>(id);
                            actual.ID = documentData.ID;
                            actual.DocumentName = documentData.DocumentName;
                            actual.ShortName = documentData.ShortName;
                            actual.Active = documentData.Active;
                            actual.ModifyBy = userId;
                            actual.ModifyDate = DateTime.Now;

                            using (var transaction = session.BeginTransaction())
                            {
                                session.Save(actual);
                                transaction.Commit();
                            }
                            resultMessage = CommonMessage.UpdateMessage;
                        }
                        else
                        {
                            resultMessage = CommonMessage.DuplicateMessage;
                        }
                    }
                    // Logged as Edit for both the update and the duplicate outcome.
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Edit, "Document", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    resultMessage = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                    CommonLibrary.WriteLog(CommonLibrary.LogType.EditError, "Document", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return resultMessage;
        }

        /// <summary>
        /// Create or Edit with right access
        /// </summary>
        /// <param name="OperationType">Operation</param>
        /// <param name="JsonData">document data</param>
        /// <param name="checkDupli">duplciate check</param>
        /// <returns></returns>
        [HttpPost]
        public string SaveUpdateDocument(int OperationType, string JsonData, Boolean checkDupli)
        {
            string result = string.Empty;
            try
            {
                //check for the right
                LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                // This check is repeated inside Create and Edit, which read the same session
                // LoginInfo.
                if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                {
                    // A JsonData string that Json.NET cannot parse falls to the catch below and
                    // returns a warning.
                    Document newData = JsonConvert.DeserializeObject<Document>(JsonData);

                    // 1 creates and 2 edits using the ID carried inside the JSON; any other value
                    // leaves result as the empty string.
                    switch (OperationType)
                    {
                        case 1:
                            result = Create(newData);
                            break;

                        case 2:
                            // Create and Edit are called here as plain methods, so they run within
                            // this request and use the same HttpContext session.
                            result = Edit(newData.ID, newData, checkDupli);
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
                // Unlike the other handlers, this reply includes the exception message text.
                result = "[{\"status\": \"warning\", \"Message\":\"Error  " + ex.Message + "\"}]";
                CommonLibrary.WriteLog(CommonLibrary.LogType.Error, "Document", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
            }
            return result;
        }

        /// <summary>
        /// Read data from data
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public string GetList()
        {
            // On a query failure this empty string is returned and the error is only logged.
            string result = "";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    //It Get All Documents List.
                    List<Document> linkItems = session.Query<Document>().ToList();
                    result = (JsonConvert.SerializeObject(linkItems));
                }
                catch (Exception ex)
                {
                    CommonLibrary.WriteLog(CommonLibrary.LogType.GetError, "Document", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// delete with the given id
        /// </summary>
        /// <param name="id">delete id</param>
        /// <returns>delete status</returns>
        [HttpPost]
        public string Delete(int id)
        {
            using (ISession session = NHibernateHelper.OpenSession())
            {
                // Replaced by the delete status, the no-right reply or the failure reply.
                var resultMessage = "[{\"status\": \"success\", \"Message\":\"Record deleted \"}]";
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                    {
                        int userId = Convert.ToInt32(loginInfo.UserID);
                        // An unknown id makes Get return null, and the resulting exception gives
                        // the No delete reply.
                        Document actual = session.Get<Document>(id);
                        // The row is kept and only marked inactive with modifier stamps, so it
                        // still appears in GetList and still counts in Create's name check.
                        actual.Active = 0;
                        actual.ModifyBy = userId;
                        actual.ModifyDate = DateTime.Now;
                        using (var transaction = session.BeginTransaction())
                        {
                            session.Save(actual);
                            transaction.Commit();
                            resultMessage = CommonMessage.DeleteSatus;
                        }
                        CommonLibrary.WriteLog(CommonLibrary.LogType.Delete, "Document", HttpContext.Session.GetString("UserInfo"), "", 1);
                    }
                    else
                    {
                        resultMessage = "[{\"status\": \"noright\"}]";
                    }
                }
                catch (Exception ex)
                {
                    resultMessage = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                    CommonLibrary.WriteLog(CommonLibrary.LogType.DeleteError, "Document", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
                return resultMessage;
            }
        }
    }
}
#pragma warning restore CS1591
