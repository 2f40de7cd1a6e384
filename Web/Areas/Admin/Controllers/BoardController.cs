/*
 * Serves the admin board page and its JSON endpoints: the page itself, a board list, and create,
 * edit and deactivate actions, all backed by NHibernate sessions. Create, Edit, GetList and Delete
 * each open their own session, close it in a finally block, and log through WriteLog under the
 * name "Board". The write actions and SaveUpdateBoard read LoginInfo from the HTTP session and
 * require the PageWrite right. They answer with a JSON array string carrying a status and message
 * instead of a view. SaveUpdateBoard turns a JSON string into a Board and passes it to Create or
 * Edit by operation code.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using NHibernate;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.Web.Controllers;
using static RalleLor.TMS.CommonLibrary.CommonLibrary;
namespace RalleLor.TMS.Web.Areas.Admin.Controllers
{
    public class BoardController : Controller
    {
        public IActionResult Index()
        {
            // OpenPage gets the session's LoginInfo and the request path and decides which result
            // to return.
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult result = new HelperController().OpenPage(View(), loginInfo, Request.Path.ToString());
            // Stores loginInfo back into the session after OpenPage, so any change OpenPage made
            // to the object carries over to later requests.
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            return result;
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Create(Board newBoard)
        {
            // Starting value; the branches below replace it with CommonMessage.SaveMessage,
            // CommonMessage.DuplicateMessage or the alert payload.
            string result = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
            // Runs before any session is opened, so a caller without PageWrite gets status noright
            // and nothing is read or written.
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // Uniqueness is an exact BoardName match across all rows, active or not; any
                    // match sends the request to the DuplicateMessage branch without writing.
                    List<Board> CList = session.Query<Board>().Where(x => x.BoardName == newBoard.BoardName).ToList();
                    if (CList.Count == 0)
                    {
                        LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        // IsApprovalRequired is copied straight into the new row's IsApproved, and
                        // a value of 1 also stamps ApprovedBy and ApprovedDate below.
                        int IsApproved = Convert.ToInt32(loginInfo.IsApprovalRequired);
                        int UserID = Convert.ToInt32(loginInfo.UserID);
                        using (ITransaction InvTransaction = session.BeginTransaction())
                        {
                            // The new ID is the current maximum plus one, read inside the
                            // transaction; the cast to int? makes Max yield null on an empty table
                            // instead of throwing.
                            int? MaxID = session.Query<Board>().Max(x => (int?)x.ID);
                            // Example: an empty table gives null, so ID 1; a maximum of 7 gives 8;
                            // a maximum of 0 also gives 1.
                            MaxID = MaxID == 0 || MaxID == null ? 1 : Convert.ToInt32(MaxID) + 1;
                            newBoard.ID = Convert.ToInt32(MaxID);
                            newBoard.IsApproved = IsApproved;
                            if (loginInfo.IsApprovalRequired == 1)
                            {
                                newBoard.ApprovedBy = loginInfo.UserID;
                                newBoard.ApprovedDate = System.DateTime.Now;
                            }

                            newBoard.AddedDate = System.DateTime.Now;
                            newBoard.AddedBy = UserID;
                            // The object already carries the computed ID, and the insert becomes
                            // permanent only at the Commit on the next line.
                            session.SaveOrUpdate(newBoard);
                            InvTransaction.Commit();
                        }

                        result = CommonMessage.SaveMessage;
                    }
                    else
                    {
                        result = CommonMessage.DuplicateMessage;
                    }

                    // Sits after the if/else, so INSERT is logged for both a saved board and a
                    // rejected duplicate.
                    CommonLibrary.CommonLibrary.WriteLog(LogType.INSERT, "Board", HttpContext.Session.GetString("UserInfo"),"", 1);
                }
                catch (Exception e)
                {
                    // Covers failures in the duplicate query, ID lookup or commit; the exception
                    // text goes to the log, not to the caller.
                    result = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(LogType.ERROR, "Board", HttpContext.Session.GetString("UserInfo"), e.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }

            return result;
        }

        /// <summary>
        /// Copies StateID, BoardName, BoardShortName and Active from boardData onto the stored
        /// board and stamps ModifyBy and ModifyDate. With checkDupli false the update is
        /// unconditional. With checkDupli true it runs only when no board, the edited one included,
        /// already has that BoardName, so resubmitting an unchanged name returns DuplicateMessage.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Edit(int id, Board boardData, bool checkDupli)
        {
            string result = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    // The rights check is inside the try, so the noright return still passes
                    // through the finally that closes the session.
                    if (!HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                    {
                        return "[{\"status\": \"noright\"}]";
                    }
                    int ModifyBy = Convert.ToInt32(loginInfo.UserID);
                    if (checkDupli == false)
                    {
                        // NHibernate's Get returns null for an unknown id, so the next assignment
                        // throws and the caller gets the Not Update alert.
                        Board board = session.Get<Board>(id);
                        board.StateID = boardData.StateID;
                        board.BoardName = boardData.BoardName;
                        board.BoardShortName = boardData.BoardShortName;
                        board.Active = boardData.Active;
                        board.ModifyBy = ModifyBy;
                        board.ModifyDate = System.DateTime.Now;
                        using (ITransaction InvTransaction = session.BeginTransaction())
                        {
                            // The board is already tracked by this session, so the changed fields
                            // are written when the transaction commits.
                            session.Save(board);
                            InvTransaction.Commit();
                            result = CommonMessage.UpdateMessage;
                        }
                    }
                    else
                    {
                        List<Board> BoardNameCList = session.Query<Board>().Where(x => x.BoardName == boardData.BoardName ).ToList();

                        if (BoardNameCList.Count == 0)
                        {
                            Board board = session.Get<Board>(id);
                            board.StateID = boardData.StateID;
                            board.BoardName = boardData.BoardName;
                            board.BoardShortName = boardData.BoardShortName;
                            board.Active = boardData.Active;
                            board.ModifyBy = ModifyBy;
                            board.ModifyDate = System.DateTime.Now;
                            using (ITransaction InvTransaction = session.BeginTransaction())
                            {
                                session.Save(board);
                                InvTransaction.Commit();
                            }

                            result = CommonMessage.UpdateMessage;
                        }
                        else
                        {
                            result = CommonMessage.DuplicateMessage;
                        }
                    }

                    // Reached on both the updated and the duplicate outcome, so both are logged as
                    // UPDATE.
                    CommonLibrary.CommonLibrary.WriteLog(LogType.UPDATE, "Board",
                HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception e)
                {
                    result = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(LogType.UPDATEERROR, "Board",
               HttpContext.Session.GetString("UserInfo"), e.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// Takes the record as a JSON string. operationType 1 goes to Create, 2 goes to Edit using
        /// the ID inside the JSON, and any other value returns an empty string. The PageWrite check
        /// here is repeated inside Create and Edit.
        /// </summary>
        [HttpPost]
        public string SaveUpdateBoard(int operationType, string jsonData, bool checkDupli)
        {
            string result = String.Empty;
            try
            {
                LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                {
                    // Malformed JSON throws here and is turned into the warning payload below.
                    var Data = JsonConvert.DeserializeObject<Board>(jsonData);

                    switch (operationType)
                    {
                        case 1:
                            result = Create(Data);
                            break;
                        case 2:
                            result = Edit(Data.ID, Data, checkDupli);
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
                // Unlike the other catches, this one puts the exception message into the returned
                // payload.
                result = "[{\"status\": \"warning\", \"Message\":\"Error  " + ex.Message + "\"}]";
                CommonLibrary.CommonLibrary.WriteLog(LogType.ERROR, "Board", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
            }
            return result;
        }


        #region Get Board list

        /// <summary>
        /// Returns every board row as a JSON array via raw SQL, with inactive rows included. The
        /// BoardID column holds the board's own name and StateID holds the state name, not numeric
        /// keys. Act reads 'Yes' for Active = 1 and 'No' otherwise. On failure it logs under SELECT
        /// and returns an empty string.
        /// </summary>
        [HttpPost]
        public string GetList()
        {
            string List = "";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    string query = @"SELECT
                        st.ID as ID,
                        (SELECT BoardName FROM tms_mst_board tmb WHERE tmb.ID = st.ID) as BoardID,
                        (SELECT Name FROM tms_mst_state tmst WHERE tmst.ID = st.StateID) as StateID,
                        BoardName as BoardName,
                        BoardShortName as BoardShortName,
            CASE WHEN st.Active=1 THEN 'Yes' else 'No' End as Act
                FROM tms_mst_board st";
                    // AddEntity binds the columns selected under alias st to ShowBoard, so the
                    // column aliases in the query must match that type's mapped properties.
                    IList ListArrayList = session.CreateSQLQuery(query).AddEntity("st", typeof(ShowBoard)).List();
                    List = JsonConvert.SerializeObject(ListArrayList);
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(LogType.SELECT, "Board",
                   HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }

            return List;
        }

        #endregion

        /// <summary>
        /// Soft delete: it sets Active to 0 and stamps the modifier, so the row stays in the table
        /// and GetList still shows it with Act 'No'.
        /// </summary>
        [HttpPost]
        public string Delete(int id)
        {
            using (var session = NHibernateHelper.OpenSession())
            {
                string result = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";
                try
                {

                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                    {
                        int ModifyBy = Convert.ToInt32(loginInfo.UserID);
                        // An unknown id yields null here, which throws on the next line and
                        // returns the No delete alert.
                        Board board = session.Get<Board>(id);
                        board.Active = 0;
                        board.ModifyBy = ModifyBy;
                        board.ModifyDate = System.DateTime.Now;
                        using (ITransaction InvTransaction = session.BeginTransaction())
                        {
                            session.Save(board);
                            InvTransaction.Commit();
                            result = CommonMessage.DeleteSatus;
                        }
                        // Logged only after a successful commit; the noright branch writes no log
                        // entry.
                        CommonLibrary.CommonLibrary.WriteLog(LogType.DELETE, "Board", HttpContext.Session.GetString("UserInfo"), "", 1);
                    }
                    else
                    {
                        result = "[{\"status\": \"noright\"}]";
                    }
                }
                catch (Exception e)
                {
                    result = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                    CommonLibrary.CommonLibrary.WriteLog(LogType.DELETEERROR, "Board", HttpContext.Session.GetString("UserInfo"), e.Message, 1);
                }
                finally
                {
                    session.Close();
                }


                return result;
            }
        }
    }
}
