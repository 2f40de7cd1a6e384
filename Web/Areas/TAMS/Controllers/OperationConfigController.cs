/*
 * Serves the TAMS operation configuration page and its AJAX endpoints, all driven by the LoginInfo
 * object kept as JSON in the HTTP session. GetList seeds role rows in moperationconfig for each
 * source toll plaza that has none yet for the current project, committing them in one transaction,
 * then opens a second session to read the approved rows for the chosen plaza and return them as
 * JSON. GetUserRole and GetEditDetails build raw SQL that pairs roles with a plaza's lane count
 * and return the rows as JSON. SaveOperation deserializes posted rows and inserts or updates
 * OperationConfig entities depending on the project type, then writes an audit log after the
 * commit. Each endpoint opens its own NHibernate session and catches its exceptions instead of
 * rethrowing, and two plain DTO classes follow the controller.
 */
using FluentNHibernate.Utils;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Options;
using NHibernate;
using NHibernate.Transform;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.Web.Controllers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.TAMS.Models;
using ISession = NHibernate.ISession;

namespace RalleLor.TMS.Web.Areas.TAMS.Controllers
{
    /// <summary>
    /// MVC controller whose POST actions return raw strings (JSON or message text) rather than
    /// action results; every action reads its user and project context from the session key
    /// "LoginInfo".
    /// </summary>
    public class OperationConfigController : Controller
    {
        /// <summary>
        /// HelperController.OpenPage decides what to return for this view, login and path; the same
        /// LoginInfo object is then written back to the session, so whatever state it holds after
        /// OpenPage stays in the session.
        /// </summary>
        public IActionResult Index()
        {
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult toReturn = new HelperController().OpenPage(View(), loginInfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            return toReturn;
        }

        [HttpPost]
        public string GetList(int plazaID = 0)
        {
            string toReturn = "";
            string query = string.Empty;
            // Starts one second in the past because each seeded row adds one second before use. If
            // now is 10:00:00, the first row gets 10:00:00, the next 10:00:01, and so on, so rows
            // created in one call get distinct, ordered AddedDate values.
            DateTime dtAddedDate = DateTime.Now.AddSeconds(-1);

            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

            int projectTypeID = loginInfo.ProjectTypeID;

            using (ISession session = NHibernateHelper.OpenSession())
            {
                using (ITransaction transaction = session.BeginTransaction())
                {
                    {
                        try
                        {
                            // Only source plazas of type "T" are candidates for seeding.
                            List<Plaza> lstPlaza = session.Query<Plaza>().Where(x => x.IsSource == 1 && x.PlazaType == "T").ToList();
                            // The commit sits inside this check. With no candidate plazas nothing
                            // is written, and the transaction is disposed uncommitted.
                            if (lstPlaza.Count > 0)
                            {
                                foreach (Plaza itemPlaza in lstPlaza)
                                {
                                    // Seeding happens only for plazas that have no row at all for
                                    // the login's project; plazas that already have one are left
                                    // as they are.
                                    OperationConfig operationConfig = session.Query<OperationConfig>().Where(x => x.PlazaID == itemPlaza.ID && x.ProjectID == loginInfo.ProjectID).FirstOrDefault();
                                    if (operationConfig == null)
                                    {
                                        // The filter matches the one on the line above, which just
                                        // found no row. So this maximum comes back null, and the
                                        // IDs handed out below for this plaza run 1, 2, 3 and so
                                        // on.
                                        int? intMax = session.Query<OperationConfig>().Where(x => x.ProjectID.Equals(loginInfo.ProjectID) && x.PlazaID == itemPlaza.ID).Max(x => (int?)x.ID);

                                        // The statement is assembled from three fixed pieces and
                                        // the plaza ID. It takes roles of project type 1 other
                                        // than role 7, pairs them with the plaza's TotalDownLanes,
                                        // and uses approved existing rows of this plaza. GROUP BY
                                        // leaves one row per plaza, project and role.
                                        string strSaveQueryBegin = "INSERT INTO  " +
                                        "moperationconfig (ID,UserRoleID,PlazaID,ProjectID,CPlazaID,TotalLane,DayTotal,Active,AddedBy,AddedDate,ModifyBy, " +
                                        "ModifyDate,Description,OCOrder,FloatStatus,VaultStatus) SELECT " +
                                        "(SELECT IFNULL(MAX(ID), 0) FROM moperationconfig) + (@rn := @rn + 1) AS ID, " +
                                        "ro.roleID,p.PlazaID,oc.ProjectID,oc.CPlazaID,TotalDownLanes as TotalLane, " +
                                        "0 AS DayTotal,0 as Active,oc.AddedBy,oc.AddedDate, " +
                                        "oc.ModifyBy,oc.ModifyDate,ro.roleName as Description, 0 AS OCOrder, 0 AS FloatStatus, 0 AS VaultStatus FROM " +
                                        "moperationconfig oc " +
                                        "JOIN mroles ro ON ro.projectTypeID = 1 AND " +
                                        "   ro.roleID <> 7 "+
                                        "JOIN (SELECT PlazaID, TotalDownLanes FROM MPlazas WHERE PlazaID =";

                                        // UNION, unlike UNION ALL, drops duplicate rows, so the
                                        // two identical halves of the derived table give a single
                                        // plaza row.
                                        string strSaveQueryFinal = " UNION SELECT PlazaID, TotalDownLanes FROM MPlazas WHERE PlazaID =";
                                        string strSaveQueryEnd = " AND IsActive = 1) p (PlazaID, TotalDownLanes) " +
                                        "WHERE oc.PlazaID = " + itemPlaza.ID.ToString() + " AND oc.isApproved = 1 " +
                                        "GROUP BY p.PlazaID, p.TotalDownLanes, oc.ProjectID, oc.CPlazaID, ro.roleID, ro.roleName order by ro.roleName desc";

                                        // The plaza ID is spliced in four times: into both halves
                                        // of the UNION, into the scalar sub-select, and into the
                                        // outer WHERE on oc.PlazaID.
                                        string strSaveQuery = strSaveQueryBegin + itemPlaza.ID.ToString() + strSaveQueryFinal
                                                            + itemPlaza.ID.ToString() + ") AS TotalUPLanes, (select TotalDownLanes from MPlazas WHERE PlazaID = "
                                                            + itemPlaza.ID.ToString() + strSaveQueryEnd;

                                        // AliasToBean fills ShowOperationConfigDetail properties
                                        // by matching column aliases. Only UserRoleID and RoleName
                                        // from each row are used below.
                                        IQuery queryFinal = session.CreateSQLQuery(strSaveQuery).SetResultTransformer(Transformers.AliasToBean<ShowOperationConfigDetail>());
                                        IList<ShowOperationConfigDetail> lstShowConfigDetail = queryFinal.List<ShowOperationConfigDetail>();
                                        if (lstShowConfigDetail.Count > 0)
                                        {
                                            foreach (var rows in lstShowConfigDetail)
                                            {
                                                OperationConfig objVariable = new OperationConfig();

                                                // ID and timestamp both advance before being
                                                // assigned. With intMax null and three roles, the
                                                // rows get IDs 1, 2, 3 and AddedDate now, now+1s,
                                                // now+2s.
                                                intMax = (intMax ?? 0) + 1; dtAddedDate = dtAddedDate.AddSeconds(1);
                                                objVariable.ID = intMax.Value;
                                                objVariable.AddedBy = loginInfo.UserID;
                                                objVariable.AddedDate = dtAddedDate;
                                                // IsApproved copies the login's flag, and approver
                                                // and approval time are stamped only when that flag
                                                // is 1.
                                                objVariable.IsApproved = loginInfo.IsApprovalRequired;
                                                if (loginInfo.IsApprovalRequired == 1)
                                                {
                                                    objVariable.ApprovedBy = loginInfo.UserID;
                                                    objVariable.ApprovedDate = DateTime.Now;
                                                }

                                                objVariable.PlazaID = itemPlaza.ID;
                                                objVariable.ProjectID = loginInfo.ProjectID;
                                                // CPlazaID records the logged-in user's plaza, while
                                                // PlazaID is the plaza being seeded; the two differ
                                                // when seeding other plazas.
                                                objVariable.CPlazaID = loginInfo.PlazaID;
                                                // The lane count comes from the Plaza entity, not
                                                // from the TotalLane column of the query row.
                                                objVariable.TotalLane = itemPlaza.TotalLanes;
                                                objVariable.DayTotal = 0;
                                                objVariable.OCOrder = 0;
                                                objVariable.FloatStatus = 0;
                                                objVariable.VaultStatus = 0;
                                                objVariable.UserRoleID = rows.UserRoleID;
                                                objVariable.Description = rows.RoleName;

                                                // Merge copies the object's state onto a
                                                // session-managed instance that is inserted at
                                                // flush; objVariable itself is not attached to the
                                                // session.
                                                session.Merge(objVariable);
                                            }

                                        }

                                    }
                                }

                                // One commit covers every plaza. An exception anywhere skips it,
                                // so none of the seeded rows persist.
                                transaction.Commit();
                            }
                        }
                        catch (Exception eAll)
                        {
                            // The error is logged and swallowed, and the method still goes on to
                            // the read phase below.
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.SYSTEM, "Operation Configuration", HttpContext.Session.GetString("UserInfo"), eAll.ToString(), 1);
                        }
                        finally
                        {
                            session.Close();
                        }
                    }
                }

            }


            // A fresh session, so the read sees the rows just committed by the seeding phase.
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // Single-plaza projects are always filtered by the login's own project and
                    // plaza; the plazaID argument is not used in this branch.
                    if (loginInfo.ProjectTypeID == (int)ProjectType.SinglePlaza)
                    {
                        query = @"SELECT oc.*, p.Description AS StationName FROM moperationconfig oc JOIN appconfigmysql.mplazas p ON 
                                    oc.PlazaID = p.PlazaID AND p.PlazaType = 'T' and p.IsActive = 1 AND oc.IsApproved = 1 WHERE 
                                    oc.ProjectID = " + loginInfo.ProjectID.ToString() +
                                    " AND oc.PlazaID = " + loginInfo.PlazaID.ToString() +
                                    "   AND oc.isApproved = 1 GROUP BY p.PlazaID, p.Description";
                    }
                    else if (loginInfo.ProjectTypeID == (int)ProjectType.MultiPlaza)
                    {
                        // The fallback changes the local plazaID, so the debug log below shows the
                        // plaza actually queried.
                        if (plazaID == 0)
                        {
                            plazaID = loginInfo.PlazaID;
                        }

                        // For a project type that is neither single- nor multi-plaza, query keeps
                        // the empty string set at the top of the method.
                        query = string.Empty;

                        query = @"SELECT oc.*, p.Description AS StationName FROM moperationconfig oc JOIN appconfigmysql.mplazas p ON 
                                            oc.PlazaID = p.PlazaID AND p.PlazaType = 'T' and p.IsActive = 1 AND oc.isApproved = 1 WHERE oc.isApproved = 1 
                                            AND oc.PlazaID = " + loginInfo.ProjectID.ToString() +
                                            " AND oc.isApproved = 1 AND oc.PlazaID = " + plazaID.ToString() +
                                            " AND oc.ProjectID = " + loginInfo.ProjectID.ToString() +
                                            " GROUP BY p.PlazaID, p.Description";
                    }

                    // ShowOperation receives the oc.* columns plus StationName, the plaza
                    // description.
                    IQuery queryM = session.CreateSQLQuery(query).SetResultTransformer(Transformers.AliasToBean<ShowOperation>());
                    IList<ShowOperation> lstData = queryM.List<ShowOperation>();

                    var result = lstData.ToList();

                    if (result.Count > 0)
                    {
                        toReturn = Newtonsoft.Json.JsonConvert.SerializeObject(result);
                    }
                    else
                    {
                        // With no rows, a single placeholder is sent instead of an empty array,
                        // with ID and PlazaID set to 0.
                        List<ShowOperation> lstShowOperations = new List<ShowOperation>();
                        ShowOperation SO = new ShowOperation();
                        SO.PlazaID = 0;
                        SO.ID = 0;
                        lstShowOperations.Add(SO);
                        toReturn = Newtonsoft.Json.JsonConvert.SerializeObject(lstShowOperations);
                        // The replace works on the serialized text, so every "0" character becomes
                        // null and zero-valued numbers reach the client as JSON null. A value
                        // written as 0.0 first turns into null.null, which the next line folds
                        // back to null.
                        toReturn = toReturn.Replace("0", "null");
                        toReturn = toReturn.Replace("null.null", "null");
                    }

                    // The debug entry is written only after a successful read, and it shows the
                    // plaza after the fallback.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DEBUG, "Operation Configuration", HttpContext.Session.GetString("UserInfo"), "Get list for plaza = " + plazaID.ToString() + " project type = " + loginInfo.ProjectTypeID.ToString(), 1);

                }
                catch (Exception eAll)
                {
                    // On failure toReturn keeps whatever it held, normally the empty string from
                    // the top.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.SYSTEM, "Operation Configuration", HttpContext.Session.GetString("UserInfo"), eAll.ToString(), 1);
                }
                finally
                {
                    session.Close();
                }
            }


            return toReturn;
        }

        /// <summary>
        /// Lists the roles that can be configured for a plaza, each with the plaza's lane count.
        /// DayTotal, ShiftTotal and Active come back as zero, so the client gets blank counters to
        /// fill in.
        /// </summary>
        [HttpPost]
        public string GetUserRole(int plazaID)
        {
            string returnToClient = string.Empty;
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            using (ISession session = NHibernateHelper.OpenSession())
            {
                using (ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        // 0 falls back to the login's plaza, as in GetList.
                        plazaID = plazaID == 0 ? loginInfo.PlazaID : plazaID;
                        // UNION ALL keeps two identical plaza rows, and the GROUP BY at the end
                        // collapses the duplicates so each role appears once per plaza. Rows are
                        // returned only when the plaza already has approved configuration rows.
                        string query = @"SELECT ro.roleID AS UserRoleID, ro.roleName AS RoleName, p.PlazaID AS PlazaID,
                                            p.TotalDownLanes AS TotalLane,0 DayTotal,0 AS ShiftTotal, 0 AS Active FROM
                                            moperationconfig oc
                                            JOIN mroles ro ON ro.projectTypeID = 1 AND ro.roleID <> 7
                                            JOIN (SELECT PlazaID, TotalDownLanes FROM MPlazas WHERE PlazaID = " + plazaID.ToString() +
                                            " UNION ALL" +
                                            " SELECT PlazaID, TotalDownLanes FROM MPlazas WHERE PlazaID = " + plazaID.ToString() +
                                            ") AS TotalUPLanes, (select TotalDownLanes from MPlazas WHERE PlazaID = " + plazaID.ToString() +
                                            " AND IsActive = 1) p (PlazaID, TotalDownLanes)" +
                                            " WHERE oc.PlazaID = " + plazaID.ToString() + " AND oc.isApproved = 1" +
                                            " GROUP BY p.PlazaID, p.TotalDownLanes, ro.roleID, ro.roleName order by ro.roleName desc";



                        // Column aliases such as UserRoleID, RoleName and TotalLane are what
                        // AliasToBean maps onto ShowOperationConfigDetail.
                        IQuery queryM = session.CreateSQLQuery(query).SetResultTransformer(Transformers.AliasToBean<ShowOperationConfigDetail>());
                        IList<ShowOperationConfigDetail> lstUserRole = queryM.List<ShowOperationConfigDetail>();
                        List<ShowOperationConfigDetail> result = lstUserRole.ToList();
                        returnToClient = Newtonsoft.Json.JsonConvert.SerializeObject(result);

                    }
                    catch (Exception eAll)
                    {
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.SYSTEM, "User role for operation config", HttpContext.Session.GetString("UserInfo"), eAll.ToString(), 1);
                        // The transaction only reads, but it is rolled back here on error.
                        // returnToClient stays empty, so the caller gets an empty string.
                        transaction.Rollback();
                    }
                    finally
                    {
                        session.Close();
                    }
                }
            }
            return returnToClient;
        }

        /// <summary>
        /// Only operationType 1 does any work. Any other value goes straight to the commit with an
        /// empty audit, and the method returns SaveMessage.
        /// </summary>
        [HttpPost]
        public string SaveOperation(int operationType, string jsonData, bool checkDupli, string jsonDataPlaza)
        {
            // SaveMessage is the default; the branches below overwrite it, and the value set for
            // the last item processed is the one returned.
            string returnToClient = CommonMessage.SaveMessage;
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            int currentPlazaID = Convert.ToInt32(loginInfo.PlazaID);
            int projectID = loginInfo.ProjectID;
            int userID = Convert.ToInt32(loginInfo.UserID);
            // Same offset pattern as GetList: each new row adds one second first, so AddedDate
            // values come out distinct and ascending.
            DateTime dtDate = DateTime.Now.AddSeconds(-1);
            string sbData = string.Empty;
            // Collects one line per change. The whole text is written as a single CHANGE log entry
            // after a successful commit.
            StringBuilder strAudit = new StringBuilder();
            using (ISession session = NHibernateHelper.OpenSession())
            {
                using (ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        // Every double-quote character is stripped from the payload before
                        // parsing. A null jsonData throws here and ends in the catch, returning
                        // Failed.
                        List<OperationConfig> objBinding = Newtonsoft.Json.JsonConvert.DeserializeObject<List<OperationConfig>>(jsonData.Replace("\"", ""));


                        switch (operationType)
                        {
                            case 1:

                                #region [[ Add Project Wise Operational Configuration ]]

                                // The multi-plaza path runs in steps: find plazas lacking
                                // configuration, create rows for them, then apply the posted
                                // values to matching rows.
                                if (loginInfo.ProjectTypeID == (int)ProjectType.MultiPlaza)
                                {
                                    // The LEFT JOIN with "r.PlazaID IS NULL" keeps active toll
                                    // plazas that have no active configuration row for this
                                    // project.
                                    sbData = @"SELECT p.PlazaID FROM appconfigmysql.mplazas p 
                                                LEFT JOIN moperationConfig r ON p.PlazaID = r.PlazaID AND r.IsActive=1 and r.ProjectID = " + loginInfo.ProjectID.ToString() +
                                                " WHERE p.PlazaType = 'T' AND p.IsActive = 1 AND r.PlazaID IS NULL";

                                    IQuery newQuery = session.CreateSQLQuery(sbData).SetResultTransformer(Transformers.AliasToBean<ShowOperation>());
                                    IList<ShowOperation> lstAddBlankPlaza = newQuery.List<ShowOperation>();


                                    ////Step 2 - Add operational Plaza

                                    if (lstAddBlankPlaza.Count > 0)
                                    {
                                        dtDate = DateTime.Now.AddSeconds(-1);
                                        foreach (var rows in lstAddBlankPlaza)
                                        {
                                            // This second check ignores IsActive. A plaza whose
                                            // rows for the project are all inactive passes the SQL
                                            // filter above but is skipped here.
                                            OperationConfig objVariable = session.Query<OperationConfig>().Where(x => x.PlazaID == rows.PlazaID && x.ProjectID == loginInfo.ProjectID).FirstOrDefault();
                                            if (objVariable == null)
                                            {
                                                // A new plaza gets one row per posted item, each
                                                // carrying that item's role and description.
                                                foreach (OperationConfig items in objBinding)
                                                {
                                                    objVariable = new OperationConfig();
                                                    // Each ID is one past the highest stored for this
                                                    // plaza and project, and 1 when there are none.
                                                    int? maxID = session.Query<OperationConfig>().Where(x => x.ProjectID.Equals(loginInfo.ProjectID) &&
                                                                    x.PlazaID == rows.PlazaID).Max(x => (int?)x.ID);

                                                    maxID = (maxID ?? 0) + 1; dtDate = dtDate.AddSeconds(1);
                                                    objVariable.ID = maxID.Value;
                                                    objVariable.AddedBy = loginInfo.UserID;
                                                    objVariable.AddedDate = dtDate;
                                                    objVariable.IsApproved = loginInfo.IsApprovalRequired;
                                                    if (loginInfo.IsApprovalRequired == 1)
                                                    {
                                                        objVariable.ApprovedBy = loginInfo.UserID;
                                                        objVariable.ApprovedDate = DateTime.Now;
                                                    }

                                                    objVariable.PlazaID = rows.PlazaID;
                                                    objVariable.ProjectID = loginInfo.ProjectID;
                                                    objVariable.CPlazaID = loginInfo.PlazaID;
                                                    // New rows start with zero lanes and zero counters.
                                                    // The posted DayTotal, ShiftTotal and Active appear
                                                    // in the audit line but are not copied onto these
                                                    // rows.
                                                    objVariable.TotalLane = 0;
                                                    objVariable.DayTotal = 0;
                                                    objVariable.OCOrder = 0;
                                                    objVariable.FloatStatus = 0;
                                                    objVariable.VaultStatus = 0;
                                                    objVariable.UserRoleID = items.UserRoleID;
                                                    objVariable.Description = items.Description;
                                                    session.Merge(objVariable);
                                                    // Placeholder {4} is a millisecond timestamp, placed
                                                    // at the start of the audit line.
                                                    strAudit.AppendLine().AppendFormat("{4} [add new configuration with day total {0}, shift total {1}, active {2} for {3}]", items.DayTotal, items.ShiftTotal, items.Active, objVariable.Description, (DateTime.Now).ToString("HH:mm:ss.fff"));
                                                }
                                            }
                                        }
                                    }

                                    ////End Step 2 - Add operational Plaza




                                    ////Step 3 - Edit operational Plaza

                                    foreach (OperationConfig items in objBinding)
                                    {
                                        // A posted PlazaID of 0 marks the item as new (1), and its
                                        // plaza is taken from the login; any other PlazaID marks
                                        // an edit (2).
                                        int operationType1 = items.PlazaID == 0 ? 1 : 2;

                                        int editPlazaID = items.PlazaID == 0 ? loginInfo.PlazaID : items.PlazaID;
                                        // Lookup is by plaza, role and project. With duplicates
                                        // only the first match is updated, and items with no match
                                        // are skipped without a message.
                                        OperationConfig objVariable = session.Query<OperationConfig>().Where(x => x.PlazaID == editPlazaID &&
                                                                x.UserRoleID == items.UserRoleID && x.ProjectID == loginInfo.ProjectID).FirstOrDefault();

                                        if (objVariable != null)
                                        {
                                            objVariable.DayTotal = items.DayTotal;
                                            objVariable.ShiftTotal = items.ShiftTotal;
                                            objVariable.Active = items.Active;
                                            objVariable.OCOrder = items.OCOrder;
                                            objVariable.CPlazaID = loginInfo.PlazaID;
                                            objVariable.TotalLane = items.TotalLane;
                                            objVariable.FloatStatus = items.FloatStatus;
                                            objVariable.VaultStatus = items.VaultStatus;
                                            objVariable.Active = items.Active;
                                            //Modifying
                                            if (operationType1 == 2)
                                            {
                                                objVariable.ModifyBy = loginInfo.UserID;
                                                objVariable.ModifyDate = DateTime.Now;
                                                returnToClient = CommonMessage.UpdateMessage;
                                            }
                                            else
                                            {
                                                returnToClient = CommonMessage.SaveMessage;
                                            }
                                            // Update attaches the loaded entity and schedules an
                                            // UPDATE; the changes are written at flush or commit.
                                            session.Update(objVariable);
                                            strAudit.AppendLine().AppendFormat("{4} [update configuration with day total {0}, shift total {1}, active {2} for {3}", items.DayTotal, items.ShiftTotal, items.Active, objVariable.Description, (DateTime.Now).ToString("HH:mm:ss.fff"));
                                        }
                                    }


                                    //////End Step 3 - Edit operational Plaza

                                }

                                #endregion

                                else if (loginInfo.ProjectTypeID == (int)ProjectType.SinglePlaza)
                                {
                                    strAudit.AppendLine().AppendFormat("[ {0} ][Process operation configuration in tams ]", DateTime.Now);
                                    // The statement has no project or plaza filter, so it sets
                                    // Active to 0 on every active row of moperationconfig. Posted
                                    // items then set Active again on the rows they match. It runs
                                    // inside the transaction, so a later failure undoes it
                                    // together with everything else.
                                    sbData = @" UPDATE moperationconfig SET Active = 0  WHERE Active = 1 ";
                                    IQuery queryActivate = session.CreateSQLQuery(sbData);
                                    queryActivate.ExecuteUpdate();
                                    foreach (OperationConfig items in objBinding)
                                    {
                                        // SingleOrDefault throws when more than one row matches,
                                        // which sends the whole save to the catch and returns
                                        // Failed.
                                        OperationConfig operationConfig = session.Query<OperationConfig>().Where(x => x.PlazaID == items.PlazaID &&
                                        x.UserRoleID == items.UserRoleID && x.ProjectID == loginInfo.ProjectID).SingleOrDefault();

                                        if (operationConfig != null)
                                        {
                                            operationConfig.DayTotal = items.DayTotal;
                                            operationConfig.ShiftTotal = items.ShiftTotal;
                                            operationConfig.Active = items.Active;
                                            operationConfig.OCOrder = items.OCOrder;
                                            operationConfig.ModifyBy = loginInfo.UserID;
                                            operationConfig.ModifyDate = DateTime.Now;
                                            session.Update(operationConfig);
                                            returnToClient = CommonMessage.UpdateMessage;
                                            strAudit.AppendLine().AppendFormat("[ update configuration with day total {0}, shift total {1}, active {2} for {3}]", items.DayTotal, items.ShiftTotal, items.Active, operationConfig.Description);
                                        }
                                        else
                                        {
                                            // The new ID is based on the login's plaza, because
                                            // the row is stored under that plaza below even when
                                            // the lookup above used a different items.PlazaID.
                                            int? intMax = session.Query<OperationConfig>().Where(x => x.ProjectID.Equals(loginInfo.ProjectID) &&
                                            x.PlazaID == loginInfo.PlazaID).Max(x => (int?)x.ID);
                                            // The date is reset for each new item, so each one
                                            // gets roughly the current time rather than a running
                                            // sequence.
                                            dtDate = DateTime.Now.AddSeconds(-1); ;
                                            intMax = (intMax ?? 0) + 1; dtDate = dtDate.AddSeconds(1);
                                            items.ID = intMax.Value;
                                            items.AddedBy = loginInfo.UserID;
                                            items.AddedDate = dtDate;
                                            items.IsApproved = loginInfo.IsApprovalRequired;
                                            if (loginInfo.IsApprovalRequired == 1)
                                            {
                                                items.ApprovedBy = loginInfo.UserID;
                                                items.ApprovedDate = DateTime.Now;
                                            }

                                            items.PlazaID = loginInfo.PlazaID;
                                            items.ProjectID = loginInfo.ProjectID;
                                            items.CPlazaID = loginInfo.PlazaID;

                                            // The posted object itself is merged, so any fields
                                            // the client sent that are not set here are saved as
                                            // received.
                                            session.Merge(items);
                                            returnToClient = CommonMessage.UpdateMessage;
                                            strAudit.AppendLine().AppendFormat("[ added configuration with day total {0}, shift total {1}, active {2} for {3}]", items.DayTotal, items.ShiftTotal, items.Active, items.Description);
                                        }
                                    }
                                }
                                break;
                        }

                        // The commit comes before the CHANGE log, so the audit text is logged only
                        // for saves that actually committed.
                        transaction.Commit();
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.CHANGE, "Tams operation configuration", HttpContext.Session.GetString("UserInfo"), strAudit.ToString(), 1);
                    }
                    catch (Exception eAll)
                    {
                        // Failed replaces any message set earlier. The transaction is disposed
                        // uncommitted, so nothing from this call persists.
                        returnToClient = CommonMessage.Failed;
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ERROR, "Tams operation configuration", HttpContext.Session.GetString("UserInfo"), eAll.ToString(), 1);

                    }
                    finally
                    {
                        session.Close();
                    }
                }
            }
            return returnToClient;
        }

        /// <summary>
        /// Builds a role and lane query for plazaId and returns its rows as JSON. Any exception is
        /// caught without logging, so the caller then gets an empty string.
        /// </summary>
        [HttpPost]
        public string GetEditDetails(int id, int plazaId)
        {

            using (ISession session = NHibernateHelper.OpenSession())
            {
                string returnToClient = string.Empty;
                CommonLibrary.CommonLibrary commonLibary = new CommonLibrary.CommonLibrary();

                try
                {
                    string query = @"SELECT ro.roleID AS UserRoleID, ro.roleName AS RoleName, p.PlazaID AS PlazaID,
                                            p.TotalDownLanes AS TotalLane,0 DayTotal,0 AS ShiftTotal, 0 AS Active FROM
                                            moperationconfig oc
                                            JOIN mroles ro ON ro.projectTypeID = 1 AND ro.roleID <> 7
                                            JOIN (SELECT PlazaID, TotalDownLanes FROM MPlazas WHERE PlazaID = " + plazaId.ToString() +
                                           " UNION ALL" +
                                            " SELECT PlazaID, TotalDownLanes FROM MPlazas WHERE PlazaID = " + plazaId.ToString() +
                                            " where t1.Active=1 and t1.isApproved=1 AND t1.IsRequiredRoster =1";

                    // Results are mapped onto the same ShowOperationConfigDetail shape that
                    // GetUserRole returns.
                    IQuery queryM = session.CreateSQLQuery(query).SetResultTransformer(Transformers.AliasToBean<ShowOperationConfigDetail>());
                    IList<ShowOperationConfigDetail> lstValue = queryM.List<ShowOperationConfigDetail>();
                    List<ShowOperationConfigDetail> result = lstValue.ToList();
                    returnToClient = Newtonsoft.Json.JsonConvert.SerializeObject(result);
                }
                catch (Exception)
                {

                }
                finally
                {
                    session.Close();
                }

                return returnToClient;
            }
        }
    }

    /// <summary>
    /// Summary row with a nullable Date, so a missing date maps to null; ShiftTokenNo is a 64-bit
    /// number while TokenNo is text.
    /// </summary>
    public class ShowManualCashupPendingSummary
    {
        public virtual string UserId { get; set; }
        public virtual Nullable<DateTime> Date { get; set; }
        public virtual string Shift { get; set; }
        public virtual Int64 ShiftTokenNo { get; set; }
        public virtual string TokenNo { get; set; }
    }

    /// <summary>
    /// Counts and a title for a pending-work summary; every property is a plain auto-property with
    /// no logic.
    /// </summary>
    public class ShowPendingSummaryClient
    {
        public int ShiftCloseCount { get; set; }
        public string ShiftCloseTitle { get; set; }
        public int TokenReturnCount { get; set; }
        public int TokenAcceptCount { get; set; }

        public int TokenCashupCount{ get; set; }
    }
}
