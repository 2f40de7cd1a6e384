/*
 * Serves the lane configuration screens of a toll system. It lists lanes, creates and edits lane
 * rows, stores per-lane parameter rows, marks lanes inactive and returns single records as JSON
 * text. Most actions read the LoginInfo object that the HTTP session keeps as JSON under the key
 * LoginInfo. Its ProjectTypeID chooses between a single-plaza path (1) and a multi-plaza path (2),
 * which the code labels closed toll. Each action opens its own NHibernate session, and the writes
 * run inside one transaction. Creating a lane also calls CreateLaneFastagProcess,
 * SaveRecordsDTSLTable and CreateLaneReceiptMessage on that same session, so all of their rows
 * commit or roll back together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.Configuration.Models;
using RalleLor.TMS.Web.Controllers;
using NHibernate;
using NHibernate.Transform;
using Microsoft.AspNetCore.SignalR;
using RalleLor.TMS.Web.Hubs;
using ISession = NHibernate.ISession;

namespace RalleLor.TMS.Web.Areas.Configuration.Controllers
{
    /// <summary>
    /// Apart from Index, the HttpPost actions return a plain string: JSON data, an empty string
    /// when a read action catches an error, or a status text. The literal status texts written here
    /// are JSON arrays holding a status and a Message field. The write actions check
    /// HelperController.HasRight for PageWrite before touching data. Every catch block logs through
    /// CommonLibrary.WriteLog, passing the UserInfo string held in the session.
    /// </summary>
    public class LaneConfigController : Controller
    {
        /// <summary>
        /// SignalR hub context for LaneConfigHub, kept from the constructor for the lifetime of
        /// this controller instance.
        /// </summary>
        IHubContext<LaneConfigHub> LaneConfigContext;

        /// <summary>
        /// ASP.NET Core builds a controller for each request and resolves the IHubContext from
        /// dependency injection, so the field is set before any action runs.
        /// </summary>
        public LaneConfigController(IHubContext<LaneConfigHub> hub)
        {
            LaneConfigContext = hub;
        }

        /// <summary>
        /// Renders the lane configuration page. Page access is decided by
        /// HelperController.OpenPage, and each visit is logged at Info level.
        /// </summary>
        public IActionResult Index()
        {
            // The login details live in the session as JSON and are rebuilt into an object on each
            // request; they are not cached on the controller.
            LoginInfo loginform = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            // OpenPage receives the view, the login details and the request path and returns the
            // result that is sent back. Whether the page or something else is shown is therefore
            // decided there, not here.
            IActionResult op = new HelperController().OpenPage(View(), loginform, Request.Path.ToString());
            // The same login object is serialized back under the same key after OpenPage has used
            // it, so the session entry matches the object OpenPage saw.
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginform);
            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Info, "Lane configuration", HttpContext.Session.GetString("UserInfo"), "", 1);
            return op;
        }

        /// <summary>
        /// Returns the lanes of one plaza as a JSON array of ShowLaneConfig. For ProjectTypeID 1
        /// the plaza comes from the login and the argument is ignored. For ProjectTypeID 2 the
        /// argument is used, and 0 means the plaza is looked up for the user.
        /// </summary>
        [HttpPost]
        public string GetList(int plazaID = 0)
        {
            // Stays empty if anything throws, so the client receives an empty string rather than
            // an error response.
            string datalist = "";
            string _strQuery = string.Empty;
            using (ISession session = CommonLibrary.Admin.Models.NHibernateHelper.OpenSession())
            {
                try
                {
                    // If the session holds no LoginInfo, the property reads below throw. The catch
                    // then logs the error, and the caller gets an empty string.
                    LoginInfo loginform = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    // Single-plaza projects list only the plaza stored in the login: the SQL text
                    // from Queries.plr is followed by that plaza ID.
                    if (loginform.ProjectTypeID == 1)
                    {
                        _strQuery = Queries.plr.s + loginform.PlazaID;
                    }
                    else if (loginform.ProjectTypeID == 2)//close toll
                    {
                        // A caller that passes no plaza gets a default plaza chosen from the
                        // user's permissions instead.
                        if (plazaID == 0)
                        {
                            _strQuery = Queries.pnb.s + loginform.UserID;
                            // Runs the Queries.pnb text with the user ID appended. The first
                            // column of the first row becomes the plaza to show. With no rows,
                            // plazaID stays 0, and the next query is built with 0.
                            System.Collections.IList datalanepermission = session.CreateSQLQuery(_strQuery).List();
                            if (datalanepermission.Count > 0)
                            {
                                plazaID = Convert.ToInt32(((object[])datalanepermission[0])[0]);
                            }
                        }
                        // Rebuilt so the next query uses the resolved plaza; for example, plazaID
                        // 3 gives the Queries.pls text followed by 3.
                        _strQuery = string.Empty;
                        _strQuery = Queries.pls.s + plazaID;
                    }
                    // For any other ProjectTypeID the query text is still empty at this point.
                    // AliasToBean fills each ShowLaneConfig by matching column aliases to property
                    // names, so the SQL aliases must match those property names exactly.
                    IQuery q = session.CreateSQLQuery(_strQuery)
                        .SetResultTransformer(Transformers.AliasToBean<ShowLaneConfig>());
                    IList<ShowLaneConfig> laneDetail = q.List<ShowLaneConfig>();

                    // The list is copied into a List before serializing, so Json.NET writes a
                    // plain array.
                    List<ShowLaneConfig> data = laneDetail.ToList();
                    datalist = JsonConvert.SerializeObject(data);
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Info, "Lane Detail", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ae)
                {
                    // The full exception text is logged at Error level, and datalist stays empty
                    // for the caller.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Lane Detail", HttpContext.Session.GetString("UserInfo"), ae.ToString(), 1);
                }
                finally
                {
                    // Close ends the session here; the using block then disposes it when it exits.
                    session.Close();
                }
            }
            return datalist;
        }

        /// <summary>
        /// Creates or edits lane rows from the posted LaneConfig JSON. An ID of 0 or less means
        /// create, a positive ID means edit. operationType 5 fills each plaza up to its configured
        /// lane counts; any other value adds only the one posted lane. jsonDataPlaza lists target
        /// plazas for ProjectTypeID 2. checkDupli asks the edit paths to refuse names already in
        /// use. The reply is the last message set by whichever branch ran.
        /// </summary>
        [HttpPost]
        public string SaveLaneConfig(int operationType, string jsonData, bool checkDupli, string jsonDataPlaza)
        {
            // Returned unchanged when no branch replaces it, for example an HO edit whose stored
            // lane row is not found.
            string message = CommonMessage.SaveMessage;
            // Collects a timestamped trace of each step. It is written as a single Debug log
            // entry, and only after the commit succeeds.
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            using (ISession session = CommonLibrary.Admin.Models.NHibernateHelper.OpenSession())
            {
                // One transaction covers every lane, fastag row, DTSL copy and receipt message
                // this call creates. An exception anywhere undoes the whole batch, even for plazas
                // already handled.
                using (ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        // Without the PageWrite right nothing is written and the Norights message
                        // is returned.
                        if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                        {
                            // Every double-quote character is removed from jsonData before
                            // Json.NET parses it into a LaneConfig.
                            LaneConfig laneConfig = JsonConvert.DeserializeObject<LaneConfig>(jsonData.Replace("\"", ""));
                            int incr = Convert.ToInt32(laneConfig.LaneIP.Split(".").Last());
                            // Parse needs a valid address. For IPv4, GetAddressBytes returns four
                            // bytes, and only byte 3 is rewritten below to step through
                            // consecutive addresses on the same network.
                            byte[] ipBytes = System.Net.IPAddress.Parse(laneConfig.LaneIP).GetAddressBytes();
                            // A direction of 0 is treated as up (1), so the bulk branches below
                            // start with up lanes.
                            if (laneConfig.LaneDirectionID == 0)
                            {
                                laneConfig.LaneDirectionID = 1;
                            }
                            // Running number for SWB lane names. The closed-toll loop resets it
                            // per plaza, and both paths then add the count of SWB lanes the plaza
                            // already has.
                            int recountswb = 1;
                            // Offset added to incr for every lane the closed-toll path creates. It
                            // is set to 0 once before the plaza loop and not reset inside it, so
                            // addresses keep climbing across plazas. With incr 20, three lanes on
                            // the first plaza and two on the second get .20 to .24.
                            int upintial = 0;
                            // Address offset for the single-plaza bulk path. It starts at 0, so
                            // the first lane created there gets exactly incr as its last octet.
                            int dwintial = 0;
                            // Keeps the requested direction, because the lane loops overwrite
                            // laneConfig.LaneDirectionID with 1 or 2 as they go.
                            int optionlanedirection = laneConfig.LaneDirectionID;

                            // Receipt message rows with LaneID 0 are templates. They are loaded
                            // once for the whole request, and CreateLaneReceiptMessage copies the
                            // ones matching each new lane's direction.
                            var receiptMessages = session.Query<LaneReceiptMessage>()
                                .Where(x => x.LaneID == 0).ToList();

                            // CLOSED TOLL PROCESS.
                            if (loginInfo.ProjectTypeID == 2)
                            {
                                // ProjectTypeID 2 spans several plazas, each listed in
                                // jsonDataPlaza. Creation and editing split on laneConfig.ID just
                                // below.
                                builder.AppendLine().Append(@"" + DateTime.Now.ToString("HH:mm:ss.fff") + " | Create lane in closetoll process. process start ");
                                // An ID of 0 or less means a new lane; a positive ID is an edit,
                                // handled in the else branch further down.
                                if (laneConfig.ID <= 0)
                                {
                                    // laneConfig is rebuilt from the same JSON, giving a fresh
                                    // object. The direction default above lives on in
                                    // optionlanedirection and is reapplied inside the loop.
                                    laneConfig = new LaneConfig();
                                    laneConfig = JsonConvert.DeserializeObject<LaneConfig>(jsonData.Replace("\"", ""));
                                    // Each HoPlaza names a target plaza (DPlazaID), a type string
                                    // and the Active status its lanes should get. The plaza JSON
                                    // gets the same quote stripping as the lane JSON.
                                    List<HoPlaza> itemPlazas = JsonConvert.DeserializeObject<List<HoPlaza>>(jsonDataPlaza.Replace("\"", ""));
                                    // New rows get AddedDate values one second apart, starting one
                                    // second before now, so rows from one request can be ordered
                                    // by when they were added.
                                    DateTime addeddate = DateTime.Now.AddSeconds(-1);
                                    // The base name and alias are captured before the loops,
                                    // because the loops overwrite LaneName and AliasName with
                                    // numbered values.
                                    string lanename = laneConfig.LaneName;
                                    // An empty alias falls back to the lane name, so generated
                                    // aliases then match the generated names.
                                    string aliasname = laneConfig.AliasName == "" ? lanename : laneConfig.AliasName;
                                    upintial = 0;
                                    foreach (HoPlaza item in itemPlazas)
                                    {
                                        // PlazaType is split on underscores and its third part
                                        // compared with h, ignoring case; such plazas are skipped.
                                        // A type with fewer than three parts throws, and the whole
                                        // request rolls back.
                                        if (item.PlazaType.Split("_")[2].ToString().ToLower() != "h")
                                        {
                                            // Each plaza starts again from the requested direction
                                            // and a fresh SWB counter, since the previous plaza's
                                            // loops changed both.
                                            laneConfig.LaneDirectionID = optionlanedirection;
                                            recountswb = 1;
                                            dwintial = 0;
                                            // operationType 5 creates every lane this plaza still
                                            // lacks. Any other value goes to the else branch,
                                            // which adds the single posted lane to each listed
                                            // plaza.
                                            if (operationType == 5)
                                            {
                                                // Loads every lane of this plaza and project,
                                                // whatever its type, to count how many exist in each
                                                // direction.
                                                List<LaneConfig> plazaLanes = session.Query<LaneConfig>().Where(x => x.PlazaID == item.DPlazaID && x.ProjectID.Equals(loginInfo.ProjectID)).ToList();
                                                // SingleOrDefault throws if more than one plaza row
                                                // matches this ID and project, which rolls the
                                                // request back.
                                                Plaza plaza = session.Query<Plaza>().Where(x => x.ID == item.DPlazaID && x.ProjectID == loginInfo.ProjectID).SingleOrDefault();
                                                int upcount = 0, downcount = 0;
                                                // Direction 1 counts as up; any other direction
                                                // value, including 0, is counted as down.
                                                foreach (LaneConfig lane in plazaLanes)
                                                {
                                                    if (lane.LaneDirectionID == 1)
                                                    { upcount = upcount + 1; }
                                                    else
                                                    { downcount = downcount + 1; }
                                                }
                                                if (plaza != null)
                                                {
                                                    // Highest lane ID in this plaza, or null when the
                                                    // plaza has none. New IDs continue from it: a plaza
                                                    // whose highest ID is 8 gets 9, 10 and so on, and an
                                                    // empty plaza starts at 1.
                                                    int? maxid = session.Query<LaneConfig>().Where(x => x.PlazaID == item.DPlazaID && x.ProjectID == loginInfo.ProjectID).Max(x => (int?)x.ID);
                                                    int plazaavailabitylane = 0;
                                                    plazaavailabitylane = laneConfig.LaneTypeID == 5 && laneConfig.MTTIDLT == 19 ? plaza.SWBUP + plaza.SWBDown : plaza.TotalLanes;
                                                    // Regular lanes are created only while the plaza's
                                                    // total lane count, SWB lanes included, is below
                                                    // TotalLanes.
                                                    if (plazaLanes.Count < plaza.TotalLanes)
                                                    {
                                                        // IsApproved copies the login's IsApprovalRequired
                                                        // flag. When that flag is 1, the current user and
                                                        // time are stamped as the approval at once.
                                                        laneConfig.IsApproved = loginInfo.IsApprovalRequired;
                                                        if (loginInfo.IsApprovalRequired == 1)
                                                        {
                                                            laneConfig.ApprovedBy = loginInfo.UserID;
                                                            laneConfig.ApprovedDate = DateTime.Now;
                                                        }

                                                        // The direction only decides the order. The up
                                                        // branch builds missing up lanes and then missing
                                                        // down lanes; the down branch does the reverse, so
                                                        // the first direction gets the lower IDs and
                                                        // addresses. A direction other than 1 or 2 creates
                                                        // no regular lanes here.
                                                        laneConfig.LaneDirectionID = optionlanedirection;
                                                        if (laneConfig.LaneDirectionID == 1)
                                                        {
                                                            // Creates the up lanes the plaza lacks. With
                                                            // TotalUPLanes 4 and upcount 1 the loop runs for i =
                                                            // 2, 3 and 4, making three lanes; with upcount
                                                            // already at 4 it does not run.
                                                            for (int i = upcount + 1; i <= plaza.TotalUPLanes; i++)
                                                            {
                                                                // maxid advances even when the name check below
                                                                // skips the lane, so a skipped name leaves a gap in
                                                                // both IDs and addresses.
                                                                maxid = maxid == null ? 1 : maxid + 1;
                                                                laneConfig.ID = (int)maxid;
                                                                // The last octet is incr plus the running offset.
                                                                // Convert.ToByte throws above 255: incr 250 leaves
                                                                // room for six lanes in the whole request (.250 to
                                                                // .255), and a seventh rolls everything back.
                                                                ipBytes[3] = Convert.ToByte(incr + upintial++);
                                                                System.Net.IPAddress localAddr = new System.Net.IPAddress(ipBytes);
                                                                laneConfig.LaneIP = localAddr.ToString();
                                                                laneConfig.ProjectID = loginInfo.ProjectID;
                                                                laneConfig.PlazaID = item.DPlazaID;
                                                                laneConfig.CPlazaID = loginInfo.PlazaID;
                                                                laneConfig.AddedBy = loginInfo.UserID;
                                                                laneConfig.LaneDirectionID = 1;
                                                                // Names carry the new lane ID: base name Lane with
                                                                // ID 9 gives Lane 9, and the alias gets the same
                                                                // number.
                                                                laneConfig.LaneName = lanename + " " + maxid;
                                                                laneConfig.AliasName = aliasname + " " + maxid;
                                                                // This row takes the current timestamp, and the
                                                                // counter then moves one second ahead for the next
                                                                // row.
                                                                laneConfig.AddedDate = addeddate;
                                                                addeddate = addeddate.AddSeconds(1);
                                                                // Lanes take the Active status given for their plaza
                                                                // in jsonDataPlaza, and LaneTypeID 1 whatever type
                                                                // was posted.
                                                                laneConfig.Active = item.Status;
                                                                laneConfig.LaneTypeID = 1;
                                                                // A lane whose generated name already exists in this
                                                                // plaza and project is not written. Only its ID and
                                                                // address slot are used up.
                                                                var res = session.Query<LaneConfig>().Where(x => x.PlazaID == item.DPlazaID && x.ProjectID.Equals(loginInfo.ProjectID) && x.LaneName == laneConfig.LaneName).ToList();
                                                                if (res.Count == 0)
                                                                {
                                                                    // The same laneConfig object is reused for every
                                                                    // lane. Merge copies its current values into a
                                                                    // session instance for this ID, so the next
                                                                    // iteration can change the ID and merge again as a
                                                                    // separate row.
                                                                    session.Merge(laneConfig);
                                                                    builder.AppendLine().AppendFormat(@"{0} -Lane {1} created for plaza {2}", DateTime.Now.ToString("HH:mm:ss.fff"), laneConfig.LaneName, item.DPlazaID);

                                                                    // The fastag row gets the lane ID and the
                                                                    // already-advanced addeddate, so its AddedDate is
                                                                    // one second after the lane's.
                                                                    CreateLaneFastagProcess(laneConfig, session, Convert.ToInt32(maxid), addeddate);
                                                                    builder.AppendLine().AppendFormat(@"{0} -Lane {1} fastag process for plaza {2}", DateTime.Now.ToString("HH:mm:ss.fff"), laneConfig.LaneName, item.DPlazaID);

                                                                    //set data move process
                                                                    SaveRecordsDTSLTable(laneConfig.ID, laneConfig.IsDataMove, laneConfig.ProjectID, laneConfig.PlazaID, session);
                                                                    builder.AppendLine().Append(@"" + DateTime.Now.ToString("HH:mm:ss.fff") + " | Lane " + laneConfig.LaneName + " created in DTSL table for plaza " + item.DPlazaID);

                                                                    // Receipt message templates for direction 1 are
                                                                    // copied to this lane in this plaza.
                                                                    CreateLaneReceiptMessage(receiptMessages, session, (int)maxid, 1, item.DPlazaID);

                                                                    // Any lane written sets the success text. An alert
                                                                    // for a later plaza in the loop can still replace
                                                                    // it.
                                                                    message = "[{\"status\": \"success\", \"Message\":\"Lane created successfully in all plaza.\"}]";
                                                                }
                                                            }
                                                            // After the up lanes, the missing down lanes are
                                                            // created the same way, continuing the same ID and
                                                            // address counters. One request therefore fills both
                                                            // directions of the plaza.
                                                            for (int j = downcount + 1; j <= plaza.TotalDownLanes; j++)
                                                            {
                                                                maxid = maxid == null ? 1 : maxid + 1;
                                                                ipBytes[3] = Convert.ToByte(incr + upintial++);
                                                                System.Net.IPAddress IPAddr1 = new System.Net.IPAddress(ipBytes);
                                                                laneConfig.LaneIP = IPAddr1.ToString();

                                                                laneConfig.ID = (int)maxid;
                                                                laneConfig.ProjectID = loginInfo.ProjectID;
                                                                laneConfig.PlazaID = item.DPlazaID;
                                                                laneConfig.CPlazaID = loginInfo.PlazaID;
                                                                laneConfig.AddedBy = loginInfo.UserID;
                                                                laneConfig.AddedDate = addeddate;
                                                                addeddate = addeddate.AddSeconds(1);
                                                                // Down lanes get direction 2, and further below the
                                                                // down receipt-message templates.
                                                                laneConfig.LaneDirectionID = 2;
                                                                laneConfig.LaneName = lanename + " " + maxid;
                                                                laneConfig.AliasName = aliasname + " " + maxid;
                                                                laneConfig.Active = item.Status;
                                                                laneConfig.LaneTypeID = 1;
                                                                var res = session.Query<LaneConfig>()
                                                                  .Where(x => x.PlazaID == item.DPlazaID && x.ProjectID.Equals(loginInfo.ProjectID) && x.LaneName == laneConfig.LaneName)
                                                                  .ToList();
                                                                if (res.Count == 0)
                                                                {
                                                                    session.Merge(laneConfig);
                                                                    builder.AppendLine().Append(@"" + DateTime.Now.ToString("HH:mm:ss.fff") + " -Lane " + laneConfig.LaneName + " created for plaza " + item.DPlazaID);
                                                                    CreateLaneFastagProcess(laneConfig, session, Convert.ToInt32(maxid), addeddate);
                                                                    builder.AppendLine().Append(@"" + DateTime.Now.ToString("HH:mm:ss.fff") + " -Lane " + laneConfig.LaneName + " created for fastag process. for plaza " + item.DPlazaID);
                                                                    //set data move process
                                                                    SaveRecordsDTSLTable(laneConfig.ID, laneConfig.IsDataMove, laneConfig.ProjectID, laneConfig.PlazaID, session);
                                                                    builder.AppendLine().Append(@"" + DateTime.Now.ToString("HH:mm:ss.fff") + " -Lane " + laneConfig.LaneName + " created in DTSL table for plaza " + item.DPlazaID);
                                                                    CreateLaneReceiptMessage(receiptMessages, session, (int)maxid, 2, item.DPlazaID);
                                                                    message = "[{\"status\": \"success\", \"Message\":\"Lane created successfully in all plaza.\"}]";
                                                                }
                                                            }
                                                        }
                                                        else if (laneConfig.LaneDirectionID == 2)
                                                        {
                                                            // Down-first order: the missing down lanes take the
                                                            // lower IDs and addresses, then the up lanes follow.
                                                            for (int j = downcount + 1; j <= plaza.TotalDownLanes; j++)
                                                            {
                                                                maxid = maxid == null ? 1 : maxid + 1;
                                                                laneConfig.ID = (int)maxid;
                                                                ipBytes[3] = Convert.ToByte(incr + upintial++);
                                                                System.Net.IPAddress locAdd2 = new System.Net.IPAddress(ipBytes);
                                                                laneConfig.LaneIP = locAdd2.ToString();
                                                                laneConfig.ProjectID = loginInfo.ProjectID;
                                                                laneConfig.PlazaID = item.DPlazaID;
                                                                laneConfig.CPlazaID = loginInfo.PlazaID;
                                                                laneConfig.AddedBy = loginInfo.UserID;
                                                                laneConfig.AddedDate = addeddate;
                                                                addeddate = addeddate.AddSeconds(1);
                                                                laneConfig.LaneDirectionID = 2;
                                                                laneConfig.LaneName = lanename + " " + maxid;
                                                                laneConfig.AliasName = aliasname + " " + maxid;
                                                                laneConfig.Active = item.Status;
                                                                laneConfig.LaneTypeID = 1;

                                                                var res = session.Query<LaneConfig>().Where(x => x.PlazaID == item.DPlazaID && x.ProjectID.Equals(loginInfo.ProjectID) && x.LaneName == laneConfig.LaneName).ToList();
                                                                if (res.Count == 0)
                                                                {
                                                                    session.Merge(laneConfig);
                                                                    builder.AppendLine().Append(@"" + DateTime.Now.ToString("HH:mm:ss.fff") + " -Lane: " + laneConfig.LaneName + " created for plaza: " + item.DPlazaID);
                                                                    CreateLaneFastagProcess(laneConfig, session, Convert.ToInt32(maxid), addeddate);
                                                                    builder.AppendLine().Append(@"" + DateTime.Now.ToString("HH:mm:ss.fff") + " -Lane: " + laneConfig.LaneName + " created for fastag process in plaza: " + item.DPlazaID);
                                                                    //set data move process
                                                                    SaveRecordsDTSLTable(laneConfig.ID, laneConfig.IsDataMove, laneConfig.ProjectID, laneConfig.PlazaID, session);
                                                                    builder.AppendLine().Append(@"" + DateTime.Now.ToString("HH:mm:ss.fff") + " -Lane " + laneConfig.LaneName + " created in DTSL table  for plaza " + item.DPlazaID);
                                                                    CreateLaneReceiptMessage(receiptMessages, session, (int)maxid, 2, item.DPlazaID);
                                                                    message = "[{\"status\": \"success\", \"Message\":\"Lane created successfully in all plaza.\"}]";
                                                                }
                                                            }
                                                            // Up lanes come after the down lanes, continuing the
                                                            // counters where the loop above stopped.
                                                            for (int i = upcount + 1; i <= plaza.TotalUPLanes; i++)
                                                            {
                                                                maxid = maxid == null ? 1 : maxid + 1;
                                                                laneConfig.ID = (int)maxid;
                                                                ipBytes[3] = Convert.ToByte(incr + upintial++);
                                                                System.Net.IPAddress locAdd1 = new System.Net.IPAddress(ipBytes);
                                                                laneConfig.LaneIP = locAdd1.ToString();
                                                                laneConfig.ProjectID = loginInfo.ProjectID;
                                                                laneConfig.PlazaID = item.DPlazaID;
                                                                laneConfig.CPlazaID = loginInfo.PlazaID;
                                                                laneConfig.AddedBy = loginInfo.UserID;
                                                                laneConfig.AddedDate = addeddate;
                                                                addeddate = addeddate.AddSeconds(1);
                                                                laneConfig.LaneDirectionID = 1;
                                                                laneConfig.LaneName = lanename + " " + maxid;
                                                                laneConfig.AliasName = aliasname + " " + maxid;
                                                                laneConfig.Active = item.Status;
                                                                laneConfig.LaneTypeID = 1;
                                                                var res = session.Query<LaneConfig>()
                                                                    .Where(x => x.PlazaID == item.DPlazaID && x.ProjectID.Equals(loginInfo.ProjectID) && x.LaneName == laneConfig.LaneName)
                                                                    .ToList();
                                                                if (res.Count == 0)
                                                                {
                                                                    session.Merge(laneConfig);
                                                                    builder.AppendLine().Append(@"" + DateTime.Now.ToString("HH:mm:ss.fff") + " -Lane " + laneConfig.LaneName + " created for plaza " + item.DPlazaID);
                                                                    CreateLaneFastagProcess(laneConfig, session, Convert.ToInt32(maxid), addeddate);
                                                                    builder.AppendLine().Append(@"" + DateTime.Now.ToString("HH:mm:ss.fff") + " -Lane: " + laneConfig.LaneName + " created for fastag process in plaza: " + item.DPlazaID);
                                                                    //set data move process
                                                                    SaveRecordsDTSLTable(laneConfig.ID, laneConfig.IsDataMove, laneConfig.ProjectID, laneConfig.PlazaID, session);
                                                                    builder.AppendLine().Append(@"" + DateTime.Now.ToString("HH:mm:ss.fff") + " -Lane: " + laneConfig.LaneName + " is created in DTSL table. for plaza: " + item.DPlazaID);

                                                                    CreateLaneReceiptMessage(receiptMessages, session, (int)maxid, 1, item.DPlazaID);
                                                                    message = "[{\"status\": \"success\", \"Message\":\"Lane created successfully in all plaza.\"}]";
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // The plaza is already at TotalLanes: regular lanes
                                                        // are skipped with an alert, but the SWB section
                                                        // below still runs for this plaza.
                                                        message = "[{\"status\": \"alert\", \"Message\":\"Can not create more lane for this plaza.\"}]";
                                                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Warning, "Lane Configuration", HttpContext.Session.GetString("UserInfo"), "Can not create more lane", 1);
                                                    }
                                                    // SWB lanes are those with LaneTypeID 5. They are
                                                    // counted per direction and filled against SWBUP and
                                                    // SWBDown, apart from the regular lane limits.
                                                    var listswbup = session.Query<LaneConfig>().Where(x => x.PlazaID == item.DPlazaID && x.ProjectID.Equals(loginInfo.ProjectID) && x.LaneTypeID == 5 && x.LaneDirectionID == 1).ToList();
                                                    var listswbdn = session.Query<LaneConfig>().Where(x => x.PlazaID == item.DPlazaID && x.ProjectID.Equals(loginInfo.ProjectID) && x.LaneTypeID == 5 && x.LaneDirectionID == 2).ToList();
                                                    // The counter continues past existing SWB lanes:
                                                    // with two already present it becomes 3, so the
                                                    // first new SWB lane's name ends in 3.
                                                    recountswb = recountswb + listswbup.Count + listswbdn.Count;

                                                    //---------------SWB Lane create------------------                                                
                                                    for (int i = 0; i < (plaza.SWBUP - listswbup.Count); i++)
                                                    {
                                                        maxid = maxid == null ? 1 : maxid + 1;
                                                        laneConfig.ID = (int)maxid;
                                                        ipBytes[3] = Convert.ToByte(incr + upintial++);
                                                        System.Net.IPAddress swbUpAddr = new System.Net.IPAddress(ipBytes);
                                                        laneConfig.LaneIP = swbUpAddr.ToString();
                                                        laneConfig.ProjectID = loginInfo.ProjectID;
                                                        laneConfig.PlazaID = item.DPlazaID;
                                                        laneConfig.CPlazaID = loginInfo.PlazaID;
                                                        laneConfig.AddedBy = loginInfo.UserID;
                                                        laneConfig.LaneDirectionID = 1;
                                                        // SWB names put SWB in front of the base name and
                                                        // use the running counter rather than the lane ID,
                                                        // for example SWB Lane 3.
                                                        laneConfig.LaneName = "SWB " + lanename + " " + recountswb++;
                                                        laneConfig.AliasName = "SWB " + aliasname + " " + recountswb;
                                                        laneConfig.AddedDate = addeddate;
                                                        laneConfig.CPlazaID = loginInfo.PlazaID;
                                                        addeddate = addeddate.AddSeconds(1);

                                                        // These two values mark the row as SWB. They stay on
                                                        // the reused laneConfig object while the down SWB
                                                        // loop runs.
                                                        laneConfig.MTTIDLT = 19;
                                                        laneConfig.LaneTypeID = 5;

                                                        var res = session.Query<LaneConfig>()
                                                            .Where(x => x.PlazaID == item.DPlazaID && x.ProjectID.Equals(loginInfo.ProjectID) && x.LaneName == laneConfig.LaneName)
                                                            .ToList();
                                                        if (res.Count == 0)
                                                        {
                                                            session.Merge(laneConfig);
                                                            builder.AppendLine().Append(@"" + DateTime.Now.ToString("HH:mm:ss.fff") + " | SWB Lane: " + laneConfig.LaneName + " created for plaza: " + item.DPlazaID);
                                                            CreateLaneFastagProcess(laneConfig, session, Convert.ToInt32(maxid), addeddate);
                                                            builder.AppendLine().Append(@"" + DateTime.Now.ToString("HH:mm:ss.fff") + " | SWB Lane: " + laneConfig.LaneName + " created for plaza: " + item.DPlazaID);
                                                            //set data move process
                                                            SaveRecordsDTSLTable(laneConfig.ID, laneConfig.IsDataMove, laneConfig.ProjectID, laneConfig.PlazaID, session);
                                                            builder.AppendLine().Append(@"" + DateTime.Now.ToString("HH:mm:ss.fff") + " | SWB Lane: " + laneConfig.LaneName + " created in DTSL table  for plaza: " + item.DPlazaID);
                                                            // laneConfig.ID equals maxid at this point, so this
                                                            // passes the same lane ID the regular loops pass.
                                                            CreateLaneReceiptMessage(receiptMessages, session, laneConfig.ID, 1, item.DPlazaID);
                                                            message = "[{\"status\": \"success\", \"Message\":\"Lane created successfully in all plaza.\"}]";
                                                        }
                                                    }
                                                    // Down SWB lanes follow the same pattern with
                                                    // direction 2, continuing the ID, address and name
                                                    // counters from the up SWB loop.
                                                    for (int i = 0; i < (plaza.SWBDown - listswbdn.Count); i++)
                                                    {
                                                        maxid = maxid == null ? 1 : maxid + 1;
                                                        laneConfig.ID = (int)maxid;
                                                        laneConfig.ProjectID = loginInfo.ProjectID;
                                                        laneConfig.PlazaID = item.DPlazaID;
                                                        laneConfig.CPlazaID = loginInfo.PlazaID;
                                                        laneConfig.AddedBy = loginInfo.UserID;
                                                        laneConfig.LaneDirectionID = 2;
                                                        laneConfig.LaneName = "SWB " + lanename + " " + recountswb++;
                                                        laneConfig.AliasName = "SWB " + aliasname + " " + recountswb;
                                                        laneConfig.AddedDate = addeddate;
                                                        laneConfig.CPlazaID = loginInfo.PlazaID;
                                                        addeddate = addeddate.AddSeconds(1);
                                                        ipBytes[3] = Convert.ToByte(incr + upintial++);
                                                        System.Net.IPAddress locAdd1 = new System.Net.IPAddress(ipBytes);
                                                        laneConfig.LaneIP = locAdd1.ToString();
                                                        laneConfig.MTTIDLT = 19;
                                                        laneConfig.LaneTypeID = 5;
                                                        var res = session.Query<LaneConfig>()
                                                            .Where(x => x.PlazaID == item.DPlazaID && x.ProjectID.Equals(loginInfo.ProjectID) && x.LaneName == laneConfig.LaneName)
                                                            .ToList();
                                                        if (res.Count == 0)
                                                        {
                                                            session.Merge(laneConfig);
                                                            builder.AppendLine().Append(@"" + DateTime.Now.ToString("HH:mm:ss.fff") + " | SWB Lane: " + laneConfig.LaneName + " created for plaza: " + item.DPlazaID);
                                                            CreateLaneFastagProcess(laneConfig, session, Convert.ToInt32(maxid), addeddate);
                                                            builder.AppendLine().Append(@"" + DateTime.Now.ToString("HH:mm:ss.fff") + " |  Lane: " + laneConfig.LaneName + " created for fastag process for plaza: " + item.DPlazaID);
                                                            //set data move process
                                                            SaveRecordsDTSLTable(laneConfig.ID, laneConfig.IsDataMove, laneConfig.ProjectID, laneConfig.PlazaID, session);
                                                            builder.AppendLine().Append(@"" + DateTime.Now.ToString("HH:mm:ss.fff") + " | SWB Lane: " + laneConfig.LaneName + " created in DTSL table  for plaza: " + item.DPlazaID);
                                                            CreateLaneReceiptMessage(receiptMessages, session, laneConfig.ID, 2, item.DPlazaID);
                                                            message = "[{\"status\": \"success\", \"Message\":\"Lane created successfully in all plaza.\"}]";
                                                        }
                                                    }
                                                    //-------------End---------------                        
                                                }
                                                else
                                                {
                                                    // No plaza row for this ID and project: nothing is
                                                    // created for it, the alert is logged, and the loop
                                                    // moves on to the next listed plaza.
                                                    message = "[{\"status\": \"alert\", \"Message\":\"Plaza not available.\"}]";
                                                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Warning, "Lane Configuration", HttpContext.Session.GetString("UserInfo"), "Plaza not available", 1);
                                                }
                                            }
                                            else
                                            {
                                                // Single-lane creation. The posted lane is added to
                                                // every plaza in jsonDataPlaza, including any whose
                                                // type the h check above would skip. The break below
                                                // then stops the outer loop, so this runs once per
                                                // request, and not at all if every listed plaza is
                                                // of type h.
                                                foreach (HoPlaza itemPlaza in itemPlazas)
                                                {
                                                    // All lanes of the plaza count against the limit
                                                    // below, whatever their type.
                                                    var plazaLanes = session.Query<LaneConfig>()
                                                        .Where(x => x.PlazaID == itemPlaza.DPlazaID && x.ProjectID.Equals(loginInfo.ProjectID))
                                                        .ToList();

                                                    Plaza plaza = session.Query<Plaza>()
                                                        .Where(x => x.ID == itemPlaza.DPlazaID && x.ProjectID == loginInfo.ProjectID)
                                                        .FirstOrDefault();
                                                    int upcount = 0, downcount = 0;
                                                    foreach (LaneConfig itemlane in plazaLanes)
                                                    {
                                                        if (itemlane.LaneDirectionID == 1)
                                                        { upcount = upcount + 1; }
                                                        else
                                                        { downcount = downcount + 1; }
                                                    }

                                                    if (plaza != null)
                                                    {
                                                        int plazaavailabitylane = 0;
                                                        // A lane posted as SWB (LaneTypeID 5 with MTTIDLT
                                                        // 19) is limited by SWBUP + SWBDown; any other by
                                                        // TotalLanes. Either limit is compared with the
                                                        // count of every lane in the plaza.
                                                        plazaavailabitylane = laneConfig.LaneTypeID == 5 && laneConfig.MTTIDLT == 19 ? plaza.SWBUP + plaza.SWBDown : plaza.TotalLanes;
                                                        // With TotalLanes 6 and six lanes already present,
                                                        // the plaza gets the cannot-create alert and no row
                                                        // is added.
                                                        if (plazaLanes.Count < plazaavailabitylane)
                                                        {
                                                            // Lane names must be unique within one plaza and
                                                            // project; a clash gives the name-exists alert for
                                                            // that plaza only.
                                                            LaneConfig checklane = session.Query<LaneConfig>()
                                                                .Where(x => x.LaneName == laneConfig.LaneName && x.PlazaID == itemPlaza.DPlazaID && x.ProjectID == loginInfo.ProjectID)
                                                                .FirstOrDefault();
                                                            if (checklane == null)
                                                            {
                                                                // Clear detaches every entity the session tracks,
                                                                // including laneConfig if it was saved for an
                                                                // earlier plaza in this loop. The same object can
                                                                // then take a new ID and be saved again as a new
                                                                // row.
                                                                session.Clear();
                                                                // The next ID is the plaza's highest lane ID plus
                                                                // one, or 1 for an empty plaza, so IDs are numbered
                                                                // per plaza.
                                                                int? maxId = session.Query<LaneConfig>().Where(x => x.PlazaID == itemPlaza.DPlazaID && x.ProjectID == loginInfo.ProjectID).Max(x => (int?)x.ID);
                                                                maxId = maxId == null ? 1 : maxId + 1;
                                                                laneConfig.ID = (int)maxId;
                                                                laneConfig.PlazaID = itemPlaza.DPlazaID;
                                                                laneConfig.ProjectID = loginInfo.ProjectID;
                                                                laneConfig.CPlazaID = loginInfo.PlazaID;
                                                                laneConfig.AddedBy = loginInfo.UserID;
                                                                laneConfig.AddedDate = addeddate;
                                                                laneConfig.IsApproved = loginInfo.IsApprovalRequired;
                                                                if (loginInfo.IsApprovalRequired == 1)
                                                                {
                                                                    laneConfig.ApprovedBy = loginInfo.UserID;
                                                                    laneConfig.ApprovedDate = DateTime.Now;
                                                                }
                                                                addeddate = addeddate.AddSeconds(1);
                                                                // Save inserts the posted lane with its own name,
                                                                // type, direction and address. Unlike the bulk path,
                                                                // no number is appended to the name and no address
                                                                // is generated.
                                                                session.Save(laneConfig);

                                                                // create Fast Tag Parameter by default values
                                                                CreateLaneFastagProcess(laneConfig, session, Convert.ToInt32(maxId), addeddate);

                                                                //set data move process
                                                                SaveRecordsDTSLTable(laneConfig.ID, laneConfig.IsDataMove, laneConfig.ProjectID, laneConfig.PlazaID, session);

                                                                // Transaction field for closetoll process
                                                                CreateLaneReceiptMessage(receiptMessages, session, Convert.ToInt32(maxId), 1, itemPlaza.DPlazaID);
                                                                // Each plaza overwrites message, so the reply
                                                                // reflects only the last plaza in the list.
                                                                message = CommonMessage.SaveMessage;
                                                            }
                                                            else
                                                            {
                                                                message = "[{\"status\": \"alert\", \"Message\":\"Lane name already exist.\"}]";
                                                                builder.AppendLine().Append(@"" + DateTime.Now.ToString("HH:mm:ss.fff") + " | Lane: " + laneConfig.LaneName + " name already exist for plaza: " + itemPlaza.DPlazaID);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            builder.AppendLine().Append(@"" + DateTime.Now.ToString("HH:mm:ss.fff") + " | Can not create more lane  for plaza: " + itemPlaza.DPlazaID);
                                                            message = "[{\"status\": \"alert\", \"Message\":\"Can not create more lane for this plaza.\"}]";
                                                        }

                                                    }
                                                    else
                                                    {
                                                        message = "[{\"status\": \"alert\", \"Message\":\"Plaza not available\"}]";
                                                    }

                                                }
                                                // Leaves the outer plaza loop, because the inner
                                                // loop has already handled every listed plaza.
                                                break;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Editing. A login with IsHO 1 edits a lane in the plaza named
                                    // by the posted data; other logins edit only within the plaza
                                    // stored in their session.
                                    if (loginInfo.IsHO == 1)
                                    {
                                        // The creation start line is discarded, so the log for an
                                        // edit holds only edit steps.
                                        builder.Clear();
                                        builder.AppendLine().Append(@"" + DateTime.Now.ToString("HH:mm:ss.fff") + " -Edit lane in closetoll process. process start ");

                                        List<HoPlaza> itemPlazas = JsonConvert.DeserializeObject<List<HoPlaza>>(jsonDataPlaza.Replace("\"", ""));
                                        foreach (HoPlaza item in itemPlazas)
                                        {
                                            // Every lane row with that PlazaID gets the plaza's
                                            // Active status. This runs before the duplicate check,
                                            // and the commit below runs even when that check
                                            // fails, so the status change is kept either way.
                                            string sql = @"UPDATE mlaneconfiguration SET Active = " + item.Status + " WHERE PlazaID =  " + item.DPlazaID + "";
                                            IQuery query1 = session.CreateSQLQuery(sql);
                                            query1.ExecuteUpdate();
                                            builder.AppendLine().Append(@"All Lane in plaza - " + item.DPlazaID + " is updated with active status = " + item.Status);
                                        }

                                        bool lanenameexist = false;
                                        // With checkDupli, the name is looked up in the lane's own
                                        // plaza and project. The edited lane's own row matches
                                        // too, so keeping the current name with checkDupli true is
                                        // refused.
                                        if (checkDupli)
                                        {
                                            List<LaneConfig> hoPlazaData = session.Query<LaneConfig>()
                                                            .Where(x => x.PlazaID == laneConfig.PlazaID && x.ProjectID == loginInfo.ProjectID && x.LaneName == laneConfig.LaneName)
                                                            .ToList();
                                            lanenameexist = hoPlazaData.Count == 0 ? false : true;
                                        }
                                        if (lanenameexist == false)
                                        {
                                            // The stored row is found by plaza, project and ID.
                                            // When none matches, nothing further is written and
                                            // the default save message is returned.
                                            var laneData = session.Query<LaneConfig>()
                                                            .Where(x => x.PlazaID == laneConfig.PlazaID && x.ProjectID == loginInfo.ProjectID && x.ID == laneConfig.ID)
                                                            .FirstOrDefault();
                                            if (laneData != null)
                                            {
                                                // Audit and approval fields come from the stored
                                                // row, so the client cannot change who added or
                                                // approved the lane. The edit itself is stamped with
                                                // the current user and time.
                                                laneConfig.ProjectID = loginInfo.ProjectID;
                                                laneConfig.CPlazaID = loginInfo.PlazaID;
                                                laneConfig.AddedBy = laneData.AddedBy;
                                                laneConfig.AddedDate = laneData.AddedDate;
                                                laneConfig.ModifyBy = loginInfo.UserID;
                                                laneConfig.ModifyDate = DateTime.Now;
                                                laneConfig.PlazaID = laneData.PlazaID;
                                                laneConfig.IsApproved = laneData.IsApproved;
                                                laneConfig.ApprovedBy = laneData.ApprovedBy;
                                                laneConfig.ApprovedDate = laneData.ApprovedDate;
                                                laneConfig.ID = laneData.ID;

                                                // Merge rather than Update: laneData, loaded above
                                                // with the same ID, is already tracked by the
                                                // session. Merge copies the posted values onto that
                                                // instance instead of attaching a second one.
                                                session.Merge(laneConfig);
                                                builder.AppendLine().AppendFormat(@"{0} Lane name : {1} in plaza: {2} is updated.", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), laneConfig.LaneName, laneConfig.PlazaID);

                                                // HomeController.DTSLTablesList is called with 7,
                                                // this session, lane 0 and the lane's plaza, inside
                                                // the same transaction as the edit.
                                                RalleLor.TMS.Web.Controllers.HomeController.DTSLTablesList(7, session, 0, laneConfig.PlazaID, loginInfo);
                                                builder.AppendLine().AppendFormat(@"{0} Lane name : {1} in plaza: {2} is updated in DTSL table list.", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), laneConfig.LaneName, laneConfig.PlazaID);

                                                message = "[{\"status\": \"success\", \"Message\":\"Lane :" + laneConfig.LaneName + " is updated successfully.\"}]";
                                            }
                                        }
                                        else
                                        {
                                            message = "[{\"status\": \"alert\", \"Message\":\" Lane name-" + laneConfig.LaneName + " and plaza -" + laneConfig.PlazaID + " is already exists.\"}]";
                                            builder.AppendLine().AppendFormat(@"{0} Could not saved Lane name : {1} in plaza: {2} is already exist", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), laneConfig.LaneName, laneConfig.PlazaID);
                                        }
                                    }
                                    else
                                    {
                                        // Non-HO edit: the lane must belong to the plaza stored in
                                        // the login.
                                        builder.Clear();
                                        builder.AppendLine().Append("Lane update in single plaza. process start ----------------------------");
                                        if (checkDupli)
                                        {
                                            // This name check covers every lane row in every plaza
                                            // and project, a wider search than the HO check above.
                                            LaneConfig checklane = session.Query<LaneConfig>()
                                                                .Where(x => x.LaneName == laneConfig.LaneName)
                                                                .FirstOrDefault();
                                            if (checklane == null)
                                            {
                                                // Found by ID and the session plaza. With no such
                                                // row, laneData is null, the next line throws, and
                                                // the request rolls back with the failed message.
                                                var laneData = session.Query<LaneConfig>()
                                                    .Where(x => x.ID == laneConfig.ID && x.PlazaID == loginInfo.PlazaID)
                                                    .FirstOrDefault();
                                                laneConfig.PlazaID = laneData.PlazaID;
                                                laneConfig.AddedBy = laneData.AddedBy;
                                                laneConfig.AddedDate = laneData.AddedDate;
                                                laneConfig.IsApproved = laneData.IsApproved;
                                                laneConfig.ApprovedBy = laneData.ApprovedBy;
                                                laneConfig.ApprovedDate = laneData.ApprovedDate;
                                                laneConfig.ModifyBy = loginInfo.UserID;
                                                laneConfig.ModifyDate = DateTime.Now;

                                                // The posted object, carrying the stored audit and
                                                // approval values, replaces the row's other fields.
                                                session.Update(laneConfig);

                                                builder.AppendLine().Append("Lane name- " + laneConfig.LaneName + " in plaza - " + loginInfo.PlazaID + " is updated.");
                                                RalleLor.TMS.Web.Controllers.HomeController.DTSLTablesList(7, session, 0, laneConfig.PlazaID, loginInfo);
                                                builder.AppendLine().Append("Lane name- " + laneConfig.LaneName + " in plaza - " + loginInfo.PlazaID + " is updated in DTSL table.");

                                                // The fastag row repeats three of the lane's
                                                // settings, so they are copied over on every edit. A
                                                // lane without a fastag row throws here and rolls
                                                // the edit back.
                                                LaneFastagProcess laneFast = session.Query<LaneFastagProcess>()
                                                                    .Where(x => x.LaneID == laneConfig.ID && x.PlazaID == loginInfo.PlazaID)
                                                                    .FirstOrDefault();
                                                laneFast.IsBlackListReq = laneConfig.IsBlackListReq;
                                                laneFast.IsDataMove = laneConfig.IsDataMove;
                                                laneFast.IsActive = laneConfig.Active;
                                                session.Update(laneFast);
                                                builder.AppendLine().Append("Lane name- " + laneConfig.LaneName + " in plaza - " + loginInfo.PlazaID + " is updated for fastag process.");

                                                message = CommonMessage.UpdateMessage;
                                            }
                                            else
                                            {
                                                message = "[{\"status\": \"alert\", \"Message\":\"Lane name exists\"}]";
                                            }
                                        }
                                        else
                                        {
                                            // Same update as the branch above, without the name
                                            // check.
                                            var laneData = session.Query<LaneConfig>()
                                                .Where(x => x.ID == laneConfig.ID && x.PlazaID == loginInfo.PlazaID)
                                                .FirstOrDefault();
                                            laneConfig.PlazaID = laneData.PlazaID;
                                            laneConfig.AddedBy = laneData.AddedBy;
                                            laneConfig.AddedDate = laneData.AddedDate;
                                            laneConfig.IsApproved = laneData.IsApproved;
                                            laneConfig.ApprovedBy = laneData.ApprovedBy;
                                            laneConfig.ApprovedDate = laneData.ApprovedDate;
                                            laneConfig.ModifyBy = loginInfo.UserID;
                                            laneConfig.ModifyDate = DateTime.Now;

                                            session.Update(laneConfig);


                                            builder.AppendLine().Append("Lane name- " + laneConfig.LaneName + " in plaza - " + loginInfo.PlazaID + " is updated.");
                                            RalleLor.TMS.Web.Controllers.HomeController.DTSLTablesList(7, session, 0, laneConfig.PlazaID, loginInfo);
                                            builder.AppendLine().Append("Lane name- " + laneConfig.LaneName + " in plaza - " + loginInfo.PlazaID + " is updated in DTSL table");

                                            LaneFastagProcess laneFast = session.Query<LaneFastagProcess>()
                                                                    .Where(x => x.LaneID == laneConfig.ID && x.PlazaID == loginInfo.PlazaID)
                                                                    .FirstOrDefault();
                                            laneFast.IsBlackListReq = laneConfig.IsBlackListReq;
                                            laneFast.IsDataMove = laneConfig.IsDataMove;
                                            laneFast.IsActive = laneConfig.Active;
                                            session.Update(laneFast);
                                            builder.AppendLine().Append("Lane name- " + laneConfig.LaneName + " in plaza - " + loginInfo.PlazaID + " is updated for fastag process.");

                                            message = CommonMessage.UpdateMessage;
                                        }
                                    }
                                }
                            }
                            // NORMAL/SINGLE PLAZA PROCESS
                            else if (loginInfo.ProjectTypeID == 1)
                            {
                                // Single-plaza projects work only on the plaza stored in the
                                // login; jsonDataPlaza is not read on this path.
                                builder.AppendLine().AppendFormat(@"{0} -Create lane in normal plaza.", DateTime.Now.ToString("HH:mm:ss.fff"));
                                // Same one-second spacing of AddedDate values as in the
                                // closed-toll path.
                                DateTime addeddate = DateTime.Now.AddSeconds(-1);
                                if (laneConfig.ID <= 0)
                                {
                                    // Number appended to generated lane names. Unlike the
                                    // closed-toll path, names count up on their own instead of
                                    // copying the lane ID.
                                    int maxlaneid = 0;
                                    // The text before the first lane in the lower-cased name
                                    // decides the prefix. Lane 3 leaves an empty part, so the
                                    // prefix is Lane; a name without lane, such as Entry, is used
                                    // whole as the prefix.
                                    string prefix = laneConfig.LaneName.ToLower().Split("lane")[0];
                                    prefix = prefix == "" ? "Lane" : laneConfig.LaneName;
                                    if (operationType == 5)
                                    {
                                        // Only lanes of the posted LaneTypeID are counted, so each
                                        // lane type is filled against the plaza limits separately.
                                        List<LaneConfig> plazaLanes = session.Query<LaneConfig>()
                                        .Where(x => x.PlazaID == loginInfo.PlazaID && x.ProjectID.Equals(loginInfo.ProjectID) && x.LaneTypeID == laneConfig.LaneTypeID)
                                        .ToList();
                                        Plaza plaza = session.Query<Plaza>().Where(x => x.ID == loginInfo.PlazaID && x.ProjectID == loginInfo.ProjectID).FirstOrDefault();
                                        builder.AppendLine().AppendFormat(@"{0} -find available lane and available plaza.", DateTime.Now.ToString("HH:mm:ss.fff"));
                                        int upcount = 0, downcount = 0;
                                        foreach (LaneConfig itemlane in plazaLanes)
                                        {
                                            if (itemlane.LaneDirectionID == 1) { upcount = upcount + 1; }
                                            else { downcount = downcount + 1; }
                                        }
                                        // Text after the first lane in the lower-cased name. For
                                        // Lane 3 it is 3 once trimmed, so numbering starts at 3.
                                        // Otherwise numbering follows the existing lanes: two
                                        // present give 3, none give 1.
                                        string getUpdatedLaneName = laneConfig.LaneName.ToLower().Split("lane").ElementAtOrDefault(1) ?? "";
                                        if (getUpdatedLaneName != "")
                                        {
                                            bool isNum = int.TryParse(getUpdatedLaneName.Trim(), out int n);
                                            if (isNum)
                                            {
                                                maxlaneid = Convert.ToInt32(getUpdatedLaneName);
                                            }
                                            else { maxlaneid = (upcount + downcount) == 0 ? 1 : upcount + downcount + 1; }
                                        }
                                        else { maxlaneid = (upcount + downcount) == 0 ? 1 : upcount + downcount + 1; }

                                        if (plaza != null)
                                        {
                                            // Highest lane ID in the plaza across all types, or
                                            // null for an empty plaza; new IDs continue from it.
                                            int? maxid = session.Query<LaneConfig>().Where(x => x.PlazaID == loginInfo.PlazaID && x.ProjectID == loginInfo.ProjectID).Max(x => (int?)x.ID);

                                            int plazaavailabitylane = 0;
                                            plazaavailabitylane = laneConfig.LaneTypeID == 5 && laneConfig.MTTIDLT == 19 ? plaza.SWBUP + plaza.SWBDown : plaza.TotalLanes;
                                            // Compared against the count of lanes of the posted
                                            // type only, so a plaza can hold more lanes overall
                                            // than the limit of any one type.
                                            if (plazaLanes.Count < plazaavailabitylane)
                                            {
                                                laneConfig.IsApproved = loginInfo.IsApprovalRequired;
                                                if (loginInfo.IsApprovalRequired == 1)
                                                {
                                                    laneConfig.ApprovedBy = loginInfo.UserID;
                                                    laneConfig.ApprovedDate = DateTime.Now;
                                                }
                                                if (laneConfig.LaneDirectionID == 1)
                                                {
                                                    // Creates the missing up lanes. With TotalUPLanes 3
                                                    // and none present, i runs from 1 to 3. Each lane
                                                    // gets the next ID, the next name number and the
                                                    // next address.
                                                    for (int i = upcount + 1; i <= plaza.TotalUPLanes; i++)
                                                    {
                                                        maxid = maxid == null ? 1 : maxid + 1;
                                                        laneConfig.ID = (int)maxid;
                                                        laneConfig.ProjectID = loginInfo.ProjectID;
                                                        laneConfig.PlazaID = loginInfo.PlazaID;
                                                        laneConfig.CPlazaID = loginInfo.PlazaID;
                                                        laneConfig.AddedBy = loginInfo.UserID;
                                                        laneConfig.LaneDirectionID = 1;
                                                        // The name is the prefix plus the running number,
                                                        // such as Lane 3, then Lane 4. This path does not
                                                        // check whether the name is already used.
                                                        laneConfig.LaneName = prefix + " " + maxlaneid;
                                                        // The address is incr plus dwintial, and dwintial
                                                        // rises after each lane. With incr 20 the lanes get
                                                        // .20, .21, .22 in creation order, across both
                                                        // directions.
                                                        ipBytes[3] = Convert.ToByte(incr + dwintial);
                                                        System.Net.IPAddress locAdd1 = new System.Net.IPAddress(ipBytes);
                                                        laneConfig.LaneIP = locAdd1.ToString();
                                                        laneConfig.AddedDate = addeddate;
                                                        addeddate = addeddate.AddSeconds(1);
                                                        laneConfig.CPlazaID = loginInfo.PlazaID;
                                                        // Merge copies the reused object into a row for this
                                                        // ID, as in the closed-toll loops, so the next
                                                        // iteration can change it again.
                                                        session.Merge(laneConfig);
                                                        dwintial = dwintial + 1;
                                                        maxlaneid = maxlaneid + 1;
                                                        builder.AppendLine().AppendFormat(@"{0} -lane {1} created for up direction.", DateTime.Now.ToString("HH:mm:ss.fff"), laneConfig.ID);
                                                        CreateLaneFastagProcess(laneConfig, session, Convert.ToInt32(maxid), addeddate);
                                                        builder.AppendLine().AppendFormat(@"{0} -lane {1} created for fastag process in up direction.", DateTime.Now.ToString("HH:mm:ss.fff"), laneConfig.ID);
                                                        SaveRecordsDTSLTable(laneConfig.ID, laneConfig.IsDataMove, laneConfig.ProjectID, laneConfig.PlazaID, session);
                                                        builder.AppendLine().AppendFormat(@"{0} -lane {1} created for up direction.", DateTime.Now.ToString("HH:mm:ss.fff"), laneConfig.ID);
                                                        CreateLaneReceiptMessage(receiptMessages, session, (int)maxid, 1, loginInfo.PlazaID);
                                                        builder.AppendLine().AppendFormat(@"{0} -lane receipt message created for lane {1} in up direction.", DateTime.Now.ToString("HH:mm:ss.fff"), laneConfig.ID);
                                                    }
                                                    // After the up lanes, the missing down lanes follow
                                                    // with direction 2, continuing the ID, name and
                                                    // address counters.
                                                    for (int j = downcount + 1; j <= plaza.TotalDownLanes; j++)
                                                    {
                                                        maxid = maxid == null ? 1 : maxid + 1;
                                                        ipBytes[3] = Convert.ToByte(incr + dwintial);
                                                        System.Net.IPAddress IPAddr1 = new System.Net.IPAddress(ipBytes);
                                                        laneConfig.LaneIP = IPAddr1.ToString();

                                                        laneConfig.ID = (int)maxid;
                                                        laneConfig.ProjectID = loginInfo.ProjectID;
                                                        laneConfig.PlazaID = loginInfo.PlazaID;
                                                        laneConfig.CPlazaID = loginInfo.PlazaID;
                                                        laneConfig.AddedBy = loginInfo.UserID;
                                                        laneConfig.AddedDate = addeddate;
                                                        laneConfig.CPlazaID = loginInfo.PlazaID;
                                                        addeddate = addeddate.AddSeconds(1);
                                                        laneConfig.LaneDirectionID = 2;
                                                        laneConfig.LaneName = prefix + " " + maxlaneid;
                                                        dwintial = dwintial + 1;
                                                        maxlaneid = maxlaneid + 1;
                                                        session.Merge(laneConfig);
                                                        builder.AppendLine().AppendFormat(@"{0} -lane {1} created for down direction.", DateTime.Now.ToString("HH:mm:ss.fff"), laneConfig.ID);
                                                        CreateLaneFastagProcess(laneConfig, session, Convert.ToInt32(maxid), addeddate);
                                                        builder.AppendLine().AppendFormat(@"{0} -lane {1} created for lane fastag process in down direction.", DateTime.Now.ToString("HH:mm:ss.fff"), laneConfig.ID);
                                                        SaveRecordsDTSLTable(laneConfig.ID, laneConfig.IsDataMove, laneConfig.ProjectID, laneConfig.PlazaID, session);
                                                        builder.AppendLine().AppendFormat(@"{0} -lane {1} created in dtsl table.", DateTime.Now.ToString("HH:mm:ss.fff"), laneConfig.ID);
                                                        CreateLaneReceiptMessage(receiptMessages, session, (int)maxid, 2, loginInfo.PlazaID);
                                                        builder.AppendLine().AppendFormat(@"{0} -lane {1} created for lane receipt message in down direction.", DateTime.Now.ToString("HH:mm:ss.fff"), laneConfig.ID);
                                                    }
                                                }
                                                else if (laneConfig.LaneDirectionID == 2)
                                                {
                                                    // Down-first order: missing down lanes take the
                                                    // lower IDs, names and addresses, then up lanes
                                                    // follow.
                                                    for (int j = downcount + 1; j <= plaza.TotalDownLanes; j++)
                                                    {
                                                        maxid = maxid == null ? 1 : maxid + 1;
                                                        laneConfig.ID = (int)maxid;
                                                        laneConfig.ProjectID = loginInfo.ProjectID;
                                                        laneConfig.PlazaID = loginInfo.PlazaID;
                                                        laneConfig.CPlazaID = loginInfo.PlazaID;
                                                        laneConfig.AddedBy = loginInfo.UserID;
                                                        laneConfig.AddedDate = addeddate;
                                                        laneConfig.CPlazaID = loginInfo.PlazaID;
                                                        addeddate = addeddate.AddSeconds(1);
                                                        laneConfig.LaneDirectionID = 2;
                                                        laneConfig.LaneName = prefix + " " + maxlaneid;
                                                        ipBytes[3] = Convert.ToByte(incr + dwintial);
                                                        System.Net.IPAddress locAdd1 = new System.Net.IPAddress(ipBytes);
                                                        laneConfig.LaneIP = locAdd1.ToString();
                                                        dwintial = dwintial + 1;
                                                        maxlaneid = maxlaneid + 1;
                                                        session.Merge(laneConfig);
                                                        CreateLaneFastagProcess(laneConfig, session, Convert.ToInt32(maxid), addeddate);
                                                        SaveRecordsDTSLTable(laneConfig.ID, laneConfig.IsDataMove, laneConfig.ProjectID, laneConfig.PlazaID, session);
                                                        CreateLaneReceiptMessage(receiptMessages, session, (int)maxid, 2, loginInfo.PlazaID);
                                                        builder.AppendLine().AppendFormat(@"{0} -lane {1} created for down direction. lane fastag, dtsl table, lane receipt message is updated.", DateTime.Now.ToString("HH:mm:ss.fff"), laneConfig.ID);
                                                    }
                                                    // Up lanes after the down lanes, continuing every
                                                    // counter from the loop above.
                                                    for (int i = upcount + 1; i <= plaza.TotalUPLanes; i++)
                                                    {
                                                        maxid = maxid == null ? 1 : maxid + 1;
                                                        laneConfig.ID = (int)maxid;
                                                        laneConfig.ProjectID = loginInfo.ProjectID;
                                                        laneConfig.PlazaID = loginInfo.PlazaID;
                                                        laneConfig.CPlazaID = loginInfo.PlazaID;
                                                        laneConfig.AddedBy = loginInfo.UserID;
                                                        laneConfig.AddedDate = addeddate;
                                                        laneConfig.CPlazaID = loginInfo.PlazaID;
                                                        addeddate = addeddate.AddSeconds(1);
                                                        laneConfig.LaneDirectionID = 1;
                                                        laneConfig.LaneName = prefix + " " + maxlaneid;
                                                        ipBytes[3] = Convert.ToByte(incr + dwintial);
                                                        System.Net.IPAddress localAddr = new System.Net.IPAddress(ipBytes);
                                                        laneConfig.LaneIP = localAddr.ToString();
                                                        maxlaneid = maxlaneid + 1;
                                                        dwintial = dwintial + 1;
                                                        session.Merge(laneConfig);
                                                        CreateLaneFastagProcess(laneConfig, session, Convert.ToInt32(maxid), addeddate);
                                                        SaveRecordsDTSLTable(laneConfig.ID, laneConfig.IsDataMove, laneConfig.ProjectID, laneConfig.PlazaID, session);
                                                        CreateLaneReceiptMessage(receiptMessages, session, (int)maxid, 1, loginInfo.PlazaID);
                                                        builder.AppendLine().AppendFormat(@"{0} -lane {1} created for up direction. lane fastag, dtsl table, lane receipt message is updated.", DateTime.Now.ToString("HH:mm:ss.fff"), laneConfig.ID);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // The type limit is reached: regular lanes are
                                                // skipped with this alert, but the SWB section below
                                                // still runs.
                                                message = "[{\"status\": \"alert\", \"Message\":\"Can not create more lane for this plaza\"}]";
                                            }

                                            //---------------SWB Lane create------------------
                                            var listswbup = session.Query<LaneConfig>().Where(x => x.PlazaID == loginInfo.PlazaID && x.ProjectID.Equals(loginInfo.ProjectID) && x.LaneTypeID == 5 && x.LaneDirectionID == 1).ToList();
                                            var listswbdn = session.Query<LaneConfig>().Where(x => x.PlazaID == loginInfo.PlazaID && x.ProjectID.Equals(loginInfo.ProjectID) && x.LaneTypeID == 5 && x.LaneDirectionID == 2).ToList();
                                            // SWB names continue after existing SWB lanes. The
                                            // counter starts at 1, so with one SWB lane present
                                            // the next one is SWB Lane 2.
                                            recountswb = recountswb + listswbup.Count + listswbdn.Count;
                                            // Adds the up SWB lanes still missing. Neither the
                                            // regular-lane limit nor the posted lane type affects
                                            // this loop.
                                            for (int i = 0; i < (plaza.SWBUP - listswbup.Count); i++)
                                            {
                                                maxid = maxid == null ? 1 : maxid + 1;
                                                laneConfig.ID = (int)maxid;
                                                laneConfig.ProjectID = loginInfo.ProjectID;
                                                laneConfig.PlazaID = loginInfo.PlazaID;
                                                laneConfig.CPlazaID = loginInfo.PlazaID;
                                                laneConfig.AddedBy = loginInfo.UserID;
                                                laneConfig.LaneDirectionID = 1;
                                                laneConfig.LaneName = "SWB Lane " + recountswb++;
                                                laneConfig.AddedDate = addeddate;
                                                laneConfig.CPlazaID = loginInfo.PlazaID;
                                                addeddate = addeddate.AddSeconds(1);
                                                // SWB addresses use incr plus the lane ID rather
                                                // than the running offset: with incr 20 and lane ID
                                                // 9 the address ends in .29.
                                                ipBytes[3] = Convert.ToByte(incr + (int)maxid);
                                                System.Net.IPAddress locAdd1 = new System.Net.IPAddress(ipBytes);
                                                laneConfig.LaneIP = locAdd1.ToString();

                                                laneConfig.MTTIDLT = 19;
                                                laneConfig.LaneTypeID = 5;
                                                session.Merge(laneConfig);
                                                CreateLaneFastagProcess(laneConfig, session, Convert.ToInt32(maxid), addeddate);
                                                SaveRecordsDTSLTable(laneConfig.ID, laneConfig.IsDataMove, laneConfig.ProjectID, laneConfig.PlazaID, session);
                                                CreateLaneReceiptMessage(receiptMessages, session, (int)maxid, 1, loginInfo.PlazaID);
                                                // The trace format string comes from Queries.kbn and
                                                // is filled with the time and the lane ID.
                                                builder.AppendLine().AppendFormat(Queries.kbn.s, DateTime.Now.ToString("HH:mm:ss.fff"), laneConfig.ID);
                                            }
                                            // Down SWB lanes, continuing the ID and name counters
                                            // from the up SWB loop.
                                            for (int i = 0; i < (plaza.SWBDown - listswbdn.Count); i++)
                                            {
                                                maxid = maxid == null ? 1 : maxid + 1;
                                                laneConfig.ID = (int)maxid;
                                                laneConfig.ProjectID = loginInfo.ProjectID;
                                                laneConfig.PlazaID = loginInfo.PlazaID;
                                                laneConfig.CPlazaID = loginInfo.PlazaID;
                                                laneConfig.AddedBy = loginInfo.UserID;
                                                laneConfig.LaneDirectionID = 2;
                                                laneConfig.LaneName = "SWB Lane " + recountswb++;
                                                laneConfig.AddedDate = addeddate;
                                                laneConfig.CPlazaID = loginInfo.PlazaID;
                                                addeddate = addeddate.AddSeconds(1);
                                                ipBytes[3] = Convert.ToByte(incr + (int)maxid);
                                                System.Net.IPAddress locAdd1 = new System.Net.IPAddress(ipBytes);
                                                laneConfig.LaneIP = locAdd1.ToString();

                                                laneConfig.MTTIDLT = 19;
                                                laneConfig.LaneTypeID = 5;

                                                session.Merge(laneConfig);
                                                CreateLaneFastagProcess(laneConfig, session, Convert.ToInt32(maxid), addeddate);
                                                SaveRecordsDTSLTable(laneConfig.ID, laneConfig.IsDataMove, laneConfig.ProjectID, laneConfig.PlazaID, session);
                                                CreateLaneReceiptMessage(receiptMessages, session, (int)maxid, 2, loginInfo.PlazaID);
                                                builder.AppendLine().AppendFormat(Queries.kbm.s, DateTime.Now.ToString("HH:mm:ss.fff"), laneConfig.ID);
                                            }
                                            //-------------End---------------
                                        }
                                        else
                                        {
                                            // No plaza row for the login's plaza and project:
                                            // nothing is created and only this alert is returned.
                                            message = "[{\"status\": \"alert\", \"Message\":\"No more plaza available\"}]";
                                        }
                                    }
                                    else
                                    {
                                        // Adds the one posted lane to the login's plaza, keeping
                                        // the name, type, direction and address it was posted
                                        // with.
                                        builder.AppendLine().AppendFormat(@"{0} -process to configure single lane.", DateTime.Now.ToString("HH:mm:ss.fff"));
                                        // Only lanes of the posted type are counted toward the
                                        // limit below.
                                        List<LaneConfig> plazaLanes = session.Query<LaneConfig>()
                                                .Where(x => x.PlazaID == loginInfo.PlazaID && x.ProjectID.Equals(loginInfo.ProjectID) && x.LaneTypeID == laneConfig.LaneTypeID)
                                                .ToList();

                                        Plaza plaza = session.Query<Plaza>()
                                            .Where(x => x.ID == loginInfo.PlazaID && x.ProjectID == loginInfo.ProjectID)
                                            .FirstOrDefault();

                                        int upcount = 0, downcount = 0;
                                        foreach (LaneConfig itemlane in plazaLanes)
                                        {
                                            if (itemlane.LaneDirectionID == 1) { upcount = upcount + 1; }
                                            else { downcount = downcount + 1; }
                                        }
                                        if (plaza != null)
                                        {
                                            int plazaavailabitylane = 0;
                                            // A lane posted as SWB is limited by SWBUP + SWBDown,
                                            // any other by TotalLanes.
                                            plazaavailabitylane = laneConfig.LaneTypeID == 5 && laneConfig.MTTIDLT == 19 ? plaza.SWBUP + plaza.SWBDown : plaza.TotalLanes;

                                            if (plazaLanes.Count < plazaavailabitylane)
                                            {
                                                // The name is checked across the whole lane table.
                                                // SingleOrDefault throws if the name already appears
                                                // more than once, which rolls back with the failed
                                                // message.
                                                LaneConfig checklane = session.Query<LaneConfig>().Where(x => x.LaneName == laneConfig.LaneName).SingleOrDefault();
                                                if (checklane == null)
                                                {
                                                    // Clear detaches the rows loaded by the queries
                                                    // above before laneConfig, with its new ID, is
                                                    // saved.
                                                    session.Clear();
                                                    // The highest ID is taken within the session plaza
                                                    // across all projects, then raised by one, or set to
                                                    // 1 when the plaza has no lanes.
                                                    int? maxId = session.Query<LaneConfig>().Where(x => x.PlazaID == loginInfo.PlazaID).Max(x => (int?)x.ID);
                                                    maxId = maxId == null ? 1 : maxId + 1;
                                                    laneConfig.ID = (int)maxId;
                                                    laneConfig.ProjectID = loginInfo.ProjectID;
                                                    laneConfig.PlazaID = loginInfo.PlazaID;
                                                    laneConfig.AddedBy = loginInfo.UserID;
                                                    laneConfig.AddedDate = addeddate;
                                                    addeddate = addeddate.AddSeconds(1);
                                                    laneConfig.IsApproved = loginInfo.IsApprovalRequired;
                                                    if (loginInfo.IsApprovalRequired == 1)
                                                    {
                                                        laneConfig.ApprovedBy = loginInfo.UserID;
                                                        laneConfig.ApprovedDate = DateTime.Now;
                                                    }
                                                    laneConfig.CPlazaID = loginInfo.PlazaID;
                                                    // Save inserts the lane. The fastag row, DTSL copies
                                                    // and receipt messages follow in the same
                                                    // transaction, with receipt templates chosen by the
                                                    // lane's own direction.
                                                    session.Save(laneConfig);

                                                    // create Fast Tag Parameter by default values
                                                    CreateLaneFastagProcess(laneConfig, session, Convert.ToInt32(maxId), addeddate);

                                                    //set data move process
                                                    SaveRecordsDTSLTable(laneConfig.ID, laneConfig.IsDataMove, laneConfig.ProjectID, laneConfig.PlazaID, session);

                                                    // normal plaza transaction field
                                                    CreateLaneReceiptMessage(receiptMessages, session, Convert.ToInt32(maxId), laneConfig.LaneDirectionID, loginInfo.PlazaID);
                                                    message = CommonMessage.SaveMessage;
                                                    // The trace format string comes from Queries.kbh and
                                                    // is filled with the time, lane ID and direction.
                                                    builder.AppendLine().AppendFormat(Queries.kbh.s, DateTime.Now.ToString("HH:mm:ss.fff"), laneConfig.ID, laneConfig.LaneDirectionID);
                                                }
                                                else
                                                {
                                                    message = "[{\"status\": \"alert\", \"Message\":\"Lane name already exists\"}]";
                                                    builder.AppendLine().AppendFormat(@"{0} -lane {1} name is already exists.", DateTime.Now.ToString("HH:mm:ss.fff"), laneConfig.ID);
                                                }
                                            }
                                            else
                                            {
                                                message = "[{\"status\": \"alert\", \"Message\":\"Can not create more lane for this plaza\"}]";
                                                builder.AppendLine().AppendFormat(@"{0} -Can not create more lane for this plaza", DateTime.Now.ToString("HH:mm:ss.fff"));
                                            }
                                        }
                                        else
                                        {
                                            message = "[{\"status\": \"alert\", \"Message\":\"No more plaza available\"}]";
                                            builder.AppendLine().AppendFormat(@"{0} -No more plaza available", DateTime.Now.ToString("HH:mm:ss.fff"));
                                        }
                                    }
                                }
                                else
                                {
                                    // Normal edit. With checkDupli the new name must not exist
                                    // anywhere in the lane table; the edited lane's own row also
                                    // counts.
                                    if (checkDupli)
                                    {
                                        LaneConfig checklane = session.Query<LaneConfig>()
                                                .Where(x => x.LaneName == laneConfig.LaneName)
                                                .FirstOrDefault();
                                        if (checklane == null)
                                        {
                                            var laneData = session.Query<LaneConfig>()
                                                                    .Where(x => x.ID == laneConfig.ID && x.PlazaID == loginInfo.PlazaID)
                                                                    .FirstOrDefault();
                                            // A missing row skips the lane update, but the fastag
                                            // step below still runs for the posted ID.
                                            if (laneData != null)
                                            {
                                                laneConfig.PlazaID = laneData.PlazaID;
                                                laneConfig.AddedBy = laneData.AddedBy;
                                                laneConfig.AddedDate = laneData.AddedDate;
                                                laneConfig.IsApproved = laneData.IsApproved;
                                                laneConfig.ApprovedBy = laneData.ApprovedBy;
                                                laneConfig.ApprovedDate = laneData.ApprovedDate;
                                                laneConfig.ModifyBy = loginInfo.UserID;
                                                laneConfig.ModifyDate = DateTime.Now;
                                                laneConfig.ProjectID = laneData.ProjectID;
                                                laneConfig.CPlazaID = laneData.CPlazaID;
                                                // Clear drops laneData from the session before
                                                // Update attaches laneConfig with the same identity.
                                                // Without it the session would hold two instances of
                                                // one row.
                                                session.Clear();
                                                session.Update(laneConfig);
                                            }
                                            // Queried after the Clear, so the fastag row is loaded
                                            // fresh and tracked for the update below.
                                            var laneFastData = session.Query<LaneFastagProcess>()
                                                                    .Where(x => x.LaneID == laneConfig.ID && x.PlazaID == loginInfo.PlazaID)
                                                                    .FirstOrDefault();
                                            if (laneFastData != null)
                                            {
                                                laneFastData.IsBlackListReq = laneConfig.IsBlackListReq;
                                                laneFastData.IsDataMove = laneConfig.IsDataMove;
                                                laneFastData.IsActive = laneConfig.Active;
                                                session.Update(laneFastData);
                                            }
                                            // DTSLTablesList gets 7 and this lane's ID here, while
                                            // the branch without the name check passes 0.
                                            RalleLor.TMS.Web.Controllers.HomeController.DTSLTablesList(7, session, laneData.ID, loginInfo.PlazaID, loginInfo);
                                            message = CommonMessage.UpdateMessage;
                                        }
                                        else
                                        {
                                            message = "[{\"status\": \"alert\", \"Message\":\"Lane name already exists\"}]";
                                        }
                                    }
                                    else
                                    {
                                        var laneData = session.Query<LaneConfig>()
                                                                    .Where(x => x.ID == laneConfig.ID && x.PlazaID == loginInfo.PlazaID)
                                                                    .FirstOrDefault();
                                        if (laneData != null)
                                        {
                                            laneConfig.PlazaID = laneData.PlazaID;
                                            laneConfig.AddedBy = laneData.AddedBy;
                                            laneConfig.AddedDate = laneData.AddedDate;
                                            laneConfig.IsApproved = laneData.IsApproved;
                                            laneConfig.ApprovedBy = laneData.ApprovedBy;
                                            laneConfig.ApprovedDate = laneData.ApprovedDate;
                                            laneConfig.ModifyBy = loginInfo.UserID;
                                            laneConfig.ModifyDate = DateTime.Now;
                                            laneConfig.ProjectID = laneData.ProjectID;
                                            laneConfig.CPlazaID = laneData.CPlazaID;
                                            session.Clear();
                                            session.Update(laneConfig);
                                        }
                                        // SingleOrDefault here throws if the lane has more than
                                        // one fastag row in this plaza, where the name-check
                                        // branch takes the first one.
                                        var laneFastData = session.Query<LaneFastagProcess>()
                                                                .Where(x => x.LaneID == laneConfig.ID && x.PlazaID == loginInfo.PlazaID)
                                                                .SingleOrDefault();
                                        if (laneFastData != null)
                                        {
                                            laneFastData.IsBlackListReq = laneConfig.IsBlackListReq;
                                            laneFastData.IsDataMove = laneConfig.IsDataMove;
                                            laneFastData.IsActive = laneConfig.Active;
                                            session.Update(laneFastData);
                                        }

                                        RalleLor.TMS.Web.Controllers.HomeController.DTSLTablesList(7, session, 0, loginInfo.PlazaID, loginInfo);
                                        message = CommonMessage.UpdateMessage;
                                    }
                                }

                            }
                            // Commit runs in every branch under the rights check, including those
                            // that only set an alert. Anything written before that alert is kept,
                            // such as the Active update or lanes made for earlier plazas.
                            transaction.Commit();
                            // The trace is logged at Debug level only after a successful commit; a
                            // rolled-back request logs the exception instead.
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug, "Lane Configuration", HttpContext.Session.GetString("UserInfo"), builder.ToString(), 1);
                        }
                        else
                        {
                            // No rights: the transaction is never committed, and a Warning is
                            // logged.
                            message = CommonMessage.Norights;
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Warning, "Lane Configuration", HttpContext.Session.GetString("UserInfo"), "You have no rights to create lane", 1);
                        }
                    }
                    catch (Exception ae)
                    {
                        // Rollback undoes everything this request staged, so a failure on any
                        // plaza leaves no partial lanes.
                        transaction.Rollback();
                        message = CommonMessage.Failed;
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Warning, "Lane Configuration", HttpContext.Session.GetString("UserInfo"), ae.ToString(), 1);
                    }
                    finally
                    {
                        // Closes the session; the enclosing using blocks then dispose the
                        // transaction and session.
                        session.Close();
                    }
                }
            }
            return message;
        }

        /// <summary>
        /// Copies each DTSL template row (LaneNo 0) into a new row for one lane and plaza, with
        /// TFDStatus taken from the lane's IsDataMove flag. It uses the caller's session and
        /// transaction, so the copies commit or roll back with the lane. When no templates exist,
        /// nothing is created.
        /// </summary>
        public void SaveRecordsDTSLTable(int laneid, int tfdStatus, int projectID, int plazaID, ISession session)
        {
            List<DTSLTableAllRecords> _tablesfdata = session.Query<DTSLTableAllRecords>().Where(x => x.LaneNo == 0).ToList();
            int maxDTSLID = 0;
            if (_tablesfdata.Count > 0)
            {
                // New DTSLIDs continue from the highest in the whole table: with a maximum of 40
                // and three templates, the copies get 41, 42 and 43.
                maxDTSLID = session.Query<DTSLTableAllRecords>().Max(x => x.DTSLID);
                foreach (DTSLTableAllRecords item in _tablesfdata)
                {
                    DTSLTableAllRecords newTable = new DTSLTableAllRecords();
                    // The 0 case arises only when the highest stored DTSLID is 0; numbering then
                    // starts at 1.
                    maxDTSLID = maxDTSLID == 0 ? 1 : maxDTSLID + 1;
                    newTable.DTSLID = maxDTSLID;
                    newTable.ProjectID = projectID;
                    newTable.PlazaID = plazaID;
                    newTable.Description = item.Description;
                    newTable.LaneTableQuery = item.LaneTableQuery;
                    newTable.TableFieldsList = item.TableFieldsList;
                    newTable.TablesName = item.TablesName;
                    newTable.TableType = item.TableType;
                    newTable.TableValue = item.TableValue;
                    newTable.TFDStatus = tfdStatus;
                    newTable.LaneNo = laneid;
                    // Merge stages the copy with its assigned DTSLID in the caller's session; it
                    // is written when that session flushes.
                    session.Merge(newTable);
                }
            }
        }

        /// <summary>
        /// Posted entry point for saving lane detail parameters; the work is done in
        /// SaveLaneConfigDetails.
        /// </summary>
        [HttpPost]
        public string SaveConfigDetails(int operationType, string jsonData, bool checkDupli)
        {
            return SaveLaneConfigDetails(operationType, jsonData, checkDupli);
        }

        /// <summary>
        /// Stores lane detail parameters (SaveConfigDetails rows) posted as a JSON list.
        /// operationType 5 applies every posted parameter to every lane of the project. 6 applies
        /// non-R parameters to one lane and R parameters to every lane that already has detail
        /// rows. Any other value saves each posted row as given. Existing rows change only when the
        /// posted IsDataUpdate is 1.
        /// </summary>
        private string SaveLaneConfigDetails(int operationType, string jsonData, bool checkDupli)
        {
            string message = CommonMessage.SaveMessage;
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            // Parsing happens before the try block, so malformed JSON throws out of the action
            // instead of returning the failed message.
            List<SaveConfigDetails> laneConfigs = JsonConvert.DeserializeObject<List<SaveConfigDetails>>(jsonData.Replace("\"", ""));
            int totallane = 0, plazaId = 0;
            using (ISession session = CommonLibrary.Admin.Models.NHibernateHelper.OpenSession())
            {
                using (ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        // plazaId only feeds the DTSLTablesList calls. Type 1 takes it from the
                        // login, type 2 from the first posted row; an empty list makes
                        // laneConfigs[0] throw, and the catch returns the failed message.
                        if (loginInfo.ProjectTypeID == 1)
                        {
                            plazaId = loginInfo.PlazaID;
                        }
                        else if (loginInfo.ProjectTypeID == 2)
                        {
                            plazaId = laneConfigs[0].PlazaID;
                        }



                        System.Text.StringBuilder builder = new System.Text.StringBuilder();
                        // Starts the trace with a timestamp line; the trace is logged only by
                        // branches that commit.
                        builder.AppendLine().AppendFormat("{0} | ", DateTime.Now.ToString("HH:mm:ss.fff"));
                        if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                        {


                            builder.AppendLine().AppendFormat("{0} | Lane configuration detail :: process start.", DateTime.Now.ToString("HH:mm:ss.fff"));

                            // Every lane and every plaza of the project are loaded, across plazas,
                            // for the completeness check and the per-lane loops.
                            var allLanes = session.Query<LaneConfig>()
                                .Where(x => x.ProjectID == loginInfo.ProjectID)
                                .ToList();
                            var plazaData = session.Query<Plaza>()
                                .Where(x => x.ProjectID == loginInfo.ProjectID)
                                .ToList();
                            // Planned capacity for the whole project: plazas with TotalLanes,
                            // SWBUP and SWBDown of 6, 1, 1 and 4, 0, 0 give 12.
                            foreach (Plaza plaza in plazaData)
                            {
                                totallane = totallane + plaza.TotalLanes + plaza.SWBUP + plaza.SWBDown;
                            }

                            if (operationType == 5)
                            {
                                //LANE CONFIGURATION
                                if (totallane > allLanes.Count)
                                {
                                    // operationType 5 needs every planned lane to exist first.
                                    // With 12 planned and 11 present it returns this alert before
                                    // any write, and the transaction is never committed.
                                    builder.AppendLine().AppendFormat("{0} | All lane must be created for this plaza.", DateTime.Now.ToString("HH:mm:ss.fff"));
                                    message = "[{\"status\": \"alert\", \"Message\":\"All lane must be create for this plaza. \"}]";
                                    return message;
                                }

                                DateTime addeddate = DateTime.Now.AddSeconds(-1);
                                // Lane Config Detail Outer Loop

                                builder.AppendLine().AppendFormat("{0} | process :: configure all lane with hard ware and lane parameter.", DateTime.Now.ToString("HH:mm:ss.fff"));

                                // The outer loop runs over lanes and the inner over posted
                                // parameters. Each parameter is matched to this lane by plaza,
                                // lane, LaneConfigID and ID among the rows loaded for the lane.
                                foreach (var lane in allLanes)
                                {
                                    var actallLaneDetailConfigs = session.Query<SaveConfigDetails>()
                                    .Where(x => x.ProjectID == loginInfo.ProjectID && x.PlazaID == lane.PlazaID && x.TollLaneID == lane.ID)
                                    .ToList();

                                    foreach (var laneConfig in laneConfigs)
                                    {
                                        var laneConfigBD = actallLaneDetailConfigs
                                                    .Where(x => x.ProjectID == loginInfo.ProjectID && x.PlazaID == lane.PlazaID && x.TollLaneID == lane.ID && x.LaneConfigID == laneConfig.LaneConfigID && x.ID == laneConfig.ID)
                                                    .FirstOrDefault();
                                        if (laneConfigBD == null)
                                        {
                                            // Each new row gets its own AddedDate, one second
                                            // after the previous one.
                                            addeddate = addeddate.AddSeconds(1);
                                            SaveConfigDetails newParameter = new SaveConfigDetails();
                                            newParameter.ProjectID = loginInfo.ProjectID;
                                            newParameter.PlazaID = lane.PlazaID;
                                            newParameter.CPlazaID = loginInfo.PlazaID;
                                            // The new row is bound to the current lane, while
                                            // LaneConfigID, ID and values come from the posted
                                            // parameter.
                                            newParameter.TollLaneID = lane.ID;
                                            newParameter.LaneConfigID = laneConfig.LaneConfigID;
                                            newParameter.ID = laneConfig.ID;
                                            newParameter.ConfigType = laneConfig.ConfigType;
                                            newParameter.Description = laneConfig.Description;
                                            newParameter.DefaultValue1 = laneConfig.DefaultValue1;
                                            newParameter.DefaultValue2 = laneConfig.DefaultValue2;
                                            newParameter.UserID = laneConfig.UserID;
                                            newParameter.Password = laneConfig.Password;
                                            newParameter.IsDefault = laneConfig.IsDefault;
                                            newParameter.Active = laneConfig.Active;
                                            newParameter.AddedBy = loginInfo.UserID;
                                            newParameter.AddedDate = addeddate;

                                            session.Merge(newParameter);
                                        }
                                        else
                                        {
                                            // Existing rows change only when the client marks the
                                            // parameter with IsDataUpdate 1; otherwise they stay
                                            // as stored.
                                            if (laneConfig.IsDataUpdate == 1)
                                            {
                                                // For a radio control, every row of that
                                                // LaneConfigID for this lane first has Active and
                                                // IsDefault set to 0 by plain SQL. This row's own
                                                // flags are then applied by the entity update below.
                                                if (laneConfig.ControlName.ToLower() == "radio")
                                                {
                                                    string strsql = "UPDATE mlaneconfigurationdtl SET Active = 0 , IsDefault = 0 " +
                                                       "WHERE PlazaID = " + lane.PlazaID.ToString() + " AND TollLaneID = " + lane.ID.ToString() + " AND LaneConfigID = " + laneConfig.LaneConfigID.ToString() + "";
                                                    IQuery query = session.CreateSQLQuery(strsql);
                                                    query.ExecuteUpdate();
                                                }
                                                // Null DefaultValue1, DefaultValue2 and Password are
                                                // stored as empty strings.
                                                laneConfigBD.DefaultValue1 = laneConfig.DefaultValue1 == null ? "" : laneConfig.DefaultValue1;
                                                laneConfigBD.DefaultValue2 = laneConfig.DefaultValue2 == null ? "" : laneConfig.DefaultValue2;
                                                laneConfigBD.UserID = laneConfig.UserID == "" ? "" : laneConfig.UserID;
                                                laneConfigBD.Password = laneConfig.Password == null ? "" : laneConfig.Password;
                                                laneConfigBD.Active = laneConfig.Active;
                                                laneConfigBD.IsDefault = laneConfig.IsDefault;
                                                laneConfigBD.ModifyBy = loginInfo.UserID;
                                                laneConfigBD.ModifyDate = DateTime.Now;
                                                // Update on the row loaded earlier from the session;
                                                // the new values are written at flush.
                                                session.Update(laneConfigBD);
                                            }

                                        }
                                    }

                                    builder.AppendLine().AppendFormat("{0} | lane {1} on plaza {2} is configured.", DateTime.Now.ToString("HH:mm:ss.fff"), lane.ID, lane.PlazaID);
                                }

                                // DTSLTablesList gets 8 and the resolved plazaId. It runs with the
                                // same session before Commit.
                                RalleLor.TMS.Web.Controllers.HomeController.DTSLTablesList(8, session, 0, plazaId, loginInfo);
                                transaction.Commit();
                                builder.AppendLine().AppendFormat("{0} | process :: configure all lane with hard ware and lane parameter.", DateTime.Now.ToString("HH:mm:ss.fff"));
                                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug, "Lane configuration detail", HttpContext.Session.GetString("UserInfo"), builder.ToString(), 1);
                                message = "[{\"status\": \"success\", \"Message\":\"Updated successfully. \"}]";
                            }
                            else if (operationType == 6)
                            {
                                // operationType 6 handles non-R and R parameters in two passes.
                                DateTime addeddate = DateTime.Now.AddSeconds(-1);
                                // Stored detail rows are loaded only for the lane named by the
                                // first posted row; posted rows for other lanes find no match in
                                // this list and are inserted.
                                var lanedetailconfigs = session.Query<SaveConfigDetails>()
                                    .Where(x => x.ProjectID == loginInfo.ProjectID && x.PlazaID == laneConfigs[0].PlazaID && x.TollLaneID == laneConfigs[0].TollLaneID)
                                    .ToList();

                                foreach (SaveConfigDetails laneConfig in laneConfigs)
                                {
                                    // Non-R parameters are saved for the lane each row names; R
                                    // parameters are handled for all lanes after this loop.
                                    if (laneConfig.ConfigType != "R")
                                    {
                                        var laneConfigBD = lanedetailconfigs
                                                        .Where(x => x.ProjectID == loginInfo.ProjectID && x.PlazaID == laneConfig.PlazaID && x.TollLaneID == laneConfig.TollLaneID && x.LaneConfigID == laneConfig.LaneConfigID && x.ID == laneConfig.ID)
                                                        .SingleOrDefault();
                                        if (laneConfigBD == null)
                                        {
                                            addeddate = addeddate.AddSeconds(1);
                                            // The posted object itself is merged as the new row,
                                            // after its audit fields and null strings are filled
                                            // in.
                                            laneConfig.ProjectID = loginInfo.ProjectID;
                                            laneConfig.AddedDate = addeddate;
                                            laneConfig.AddedBy = loginInfo.UserID;
                                            laneConfig.DefaultValue1 = laneConfig.DefaultValue1 == null ? "" : laneConfig.DefaultValue1;
                                            laneConfig.DefaultValue2 = laneConfig.DefaultValue2 == null ? "" : laneConfig.DefaultValue2;
                                            laneConfig.UserID = laneConfig.UserID == "" ? "" : laneConfig.UserID;
                                            laneConfig.Password = laneConfig.Password == null ? "" : laneConfig.Password;
                                            laneConfig.Active = laneConfig.Active;
                                            laneConfig.IsDefault = laneConfig.IsDefault;
                                            laneConfig.CPlazaID = loginInfo.PlazaID;
                                            laneConfig.PlazaID = laneConfig.PlazaID;
                                            session.Merge(laneConfig);
                                        }
                                        else
                                        {
                                            if (laneConfig.IsDataUpdate == 1)
                                            {
                                                if (laneConfig.ControlName.ToLower() == "radio")
                                                {
                                                    string strsql = "UPDATE mlaneconfigurationdtl SET Active = 0 , IsDefault = 0 " +
                                                       "WHERE PlazaID = " + laneConfig.PlazaID.ToString() + " AND TollLaneID = " + laneConfig.TollLaneID.ToString() + " AND LaneConfigID = " + laneConfig.LaneConfigID.ToString() + "";
                                                    IQuery query = session.CreateSQLQuery(strsql);
                                                    query.ExecuteUpdate();
                                                }
                                                laneConfigBD.DefaultValue1 = laneConfig.DefaultValue1 == null ? "" : laneConfig.DefaultValue1;
                                                laneConfigBD.DefaultValue2 = laneConfig.DefaultValue2 == null ? "" : laneConfig.DefaultValue2;
                                                laneConfigBD.UserID = laneConfig.UserID == "" ? "" : laneConfig.UserID;
                                                laneConfigBD.Password = laneConfig.Password == null ? "" : laneConfig.Password;
                                                laneConfigBD.Active = laneConfig.Active;
                                                laneConfigBD.IsDefault = laneConfig.IsDefault;
                                                laneConfigBD.CPlazaID = loginInfo.PlazaID;
                                                laneConfigBD.ModifyBy = loginInfo.UserID;
                                                laneConfigBD.ModifyDate = DateTime.Now;
                                                session.Update(laneConfigBD);
                                            }
                                        }
                                    }
                                }




                                builder.AppendLine().AppendFormat("{0} | lane is configured.", DateTime.Now.ToString("HH:mm:ss.fff"));

                                // Each R parameter goes to every lane in the project that already
                                // has at least one detail row. Lanes with none are skipped.
                                foreach (LaneConfig lane in allLanes)
                                {
                                    var actallLaneDetailConfigs = session.Query<SaveConfigDetails>()
                                    .Where(x => x.ProjectID == loginInfo.ProjectID && x.PlazaID == lane.PlazaID && x.TollLaneID == lane.ID)
                                    .ToList();
                                    // Counts rows by TollLaneID alone, across plazas and projects.
                                    int cntruleData = session.Query<SaveConfigDetails>().Where(a => a.TollLaneID == lane.ID).Count();
                                    // if rule wise condition data available the lane configuration detail added else skip
                                    if (cntruleData > 0)
                                    {
                                        foreach (var laneConfig in laneConfigs)
                                        {
                                            if (laneConfig.ConfigType == "R")
                                            {
                                                var laneConfigBD = actallLaneDetailConfigs
                                                            .Where(x => x.ProjectID == loginInfo.ProjectID && x.PlazaID == lane.PlazaID && x.TollLaneID == lane.ID && x.LaneConfigID == laneConfig.LaneConfigID && x.ID == laneConfig.ID)
                                                            .FirstOrDefault();
                                                if (laneConfigBD == null)
                                                {
                                                    addeddate = addeddate.AddSeconds(1);
                                                    // The posted object is changed for each lane and
                                                    // merged again, so each lane gets its own row with
                                                    // its own PlazaID and TollLaneID.
                                                    laneConfig.ProjectID = loginInfo.ProjectID;
                                                    laneConfig.AddedDate = addeddate;
                                                    laneConfig.AddedBy = loginInfo.UserID;
                                                    laneConfig.DefaultValue1 = laneConfig.DefaultValue1 == null ? "" : laneConfig.DefaultValue1;
                                                    laneConfig.DefaultValue2 = laneConfig.DefaultValue2 == null ? "" : laneConfig.DefaultValue2;
                                                    laneConfig.UserID = laneConfig.UserID == "" ? "" : laneConfig.UserID;
                                                    laneConfig.Password = laneConfig.Password == null ? "" : laneConfig.Password;
                                                    laneConfig.Active = laneConfig.Active;
                                                    laneConfig.IsDefault = laneConfig.IsDefault;
                                                    laneConfig.CPlazaID = loginInfo.PlazaID;
                                                    laneConfig.PlazaID = lane.PlazaID;
                                                    laneConfig.TollLaneID = lane.ID;
                                                    session.Merge(laneConfig);
                                                }
                                                else
                                                {
                                                    if (laneConfig.IsDataUpdate == 1)
                                                    {
                                                        // Same radio reset as above, scoped to this lane and
                                                        // LaneConfigID.
                                                        if (laneConfig.ControlName.ToLower() == "radio")
                                                        {
                                                            string strsql = "UPDATE mlaneconfigurationdtl SET Active = 0 , IsDefault = 0 " +
                                                               "WHERE PlazaID = " + lane.PlazaID.ToString() + " AND TollLaneID = " + lane.ID.ToString() + " AND LaneConfigID = " + laneConfig.LaneConfigID.ToString() + "";
                                                            IQuery query = session.CreateSQLQuery(strsql);
                                                            query.ExecuteUpdate();
                                                        }
                                                        laneConfigBD.DefaultValue1 = laneConfig.DefaultValue1 == null ? "" : laneConfig.DefaultValue1;
                                                        laneConfigBD.DefaultValue2 = laneConfig.DefaultValue2 == null ? "" : laneConfig.DefaultValue2;
                                                        laneConfigBD.UserID = laneConfig.UserID == "" ? "" : laneConfig.UserID;
                                                        laneConfigBD.Password = laneConfig.Password == null ? "" : laneConfig.Password;
                                                        laneConfigBD.Active = laneConfig.Active;
                                                        laneConfigBD.IsDefault = laneConfig.IsDefault;
                                                        laneConfigBD.CPlazaID = loginInfo.PlazaID;
                                                        laneConfigBD.ModifyBy = loginInfo.UserID;
                                                        laneConfigBD.ModifyDate = DateTime.Now;
                                                        session.Update(laneConfigBD);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                // DTSLTablesList gets 8 and the resolved plazaId before Commit, as
                                // in the operationType 5 branch.
                                RalleLor.TMS.Web.Controllers.HomeController.DTSLTablesList(8, session, 0, plazaId, loginInfo);
                                transaction.Commit();
                                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug, "Lane configuration detail", HttpContext.Session.GetString("UserInfo"), builder.ToString(), 1);
                                message = "[{\"status\": \"success\", \"Message\":\"Updated successfully. \"}]";

                            }
                            else
                            {
                                // Any other operationType saves or updates each posted row for the
                                // plaza and lane it names.
                                DateTime addeddate = DateTime.Now.AddSeconds(-1);
                                foreach (var laneConfig in laneConfigs)
                                {
                                    // Each posted row is looked up separately in the database by
                                    // plaza, project, lane, LaneConfigID and ID.
                                    var laneConfigBD = session.Query<SaveConfigDetails>()
                                                    .Where(x => x.PlazaID == laneConfig.PlazaID && x.ProjectID == loginInfo.ProjectID && x.TollLaneID == laneConfig.TollLaneID && x.LaneConfigID == laneConfig.LaneConfigID && x.ID == laneConfig.ID)
                                                    .FirstOrDefault();
                                    if (laneConfigBD == null)
                                    {
                                        addeddate = addeddate.AddSeconds(1);
                                        laneConfig.ProjectID = loginInfo.ProjectID;
                                        laneConfig.AddedDate = addeddate;
                                        laneConfig.AddedBy = loginInfo.UserID;
                                        laneConfig.DefaultValue1 = laneConfig.DefaultValue1 == null ? "" : laneConfig.DefaultValue1;
                                        laneConfig.DefaultValue2 = laneConfig.DefaultValue2 == null ? "" : laneConfig.DefaultValue2;
                                        laneConfig.UserID = laneConfig.UserID == "" ? "" : laneConfig.UserID;
                                        laneConfig.Password = laneConfig.Password == null ? "" : laneConfig.Password;
                                        laneConfig.Active = laneConfig.Active;
                                        laneConfig.IsDefault = laneConfig.IsDefault;
                                        laneConfig.CPlazaID = loginInfo.PlazaID;
                                        laneConfig.PlazaID = laneConfig.PlazaID;
                                        session.Merge(laneConfig);
                                    }
                                    else
                                    {
                                        if (laneConfig.IsDataUpdate == 1)
                                        {
                                            if (laneConfig.ControlName.ToLower() == "radio")
                                            {
                                                string strsql = "UPDATE mlaneconfigurationdtl SET Active = 0 , IsDefault = 0 " +
                                                   "WHERE PlazaID = " + laneConfig.PlazaID.ToString() + " AND TollLaneID = " + laneConfig.TollLaneID.ToString() + " AND LaneConfigID = " + laneConfig.LaneConfigID.ToString() + "";
                                                IQuery query = session.CreateSQLQuery(strsql);
                                                query.ExecuteUpdate();
                                            }
                                            laneConfigBD.DefaultValue1 = laneConfig.DefaultValue1 == null ? "" : laneConfig.DefaultValue1;
                                            laneConfigBD.DefaultValue2 = laneConfig.DefaultValue2 == null ? "" : laneConfig.DefaultValue2;
                                            laneConfigBD.UserID = laneConfig.UserID == "" ? "" : laneConfig.UserID;
                                            laneConfigBD.Password = laneConfig.Password == null ? "" : laneConfig.Password;
                                            laneConfigBD.Active = laneConfig.Active;
                                            laneConfigBD.IsDefault = laneConfig.IsDefault;
                                            laneConfigBD.CPlazaID = loginInfo.PlazaID;
                                            // Also moves the stored row to the posted PlazaID.
                                            laneConfigBD.PlazaID = laneConfig.PlazaID;
                                            laneConfigBD.ModifyBy = loginInfo.UserID;
                                            laneConfigBD.ModifyDate = DateTime.Now;
                                            session.Update(laneConfigBD);
                                        }

                                    }
                                }
                                builder.AppendLine().AppendFormat("{0} | process :: lane is configured.", DateTime.Now.ToString("HH:mm:ss.fff"));
                                // Here Commit comes before DTSLTablesList, which is called for the
                                // first posted lane. In the two branches above the call comes
                                // before Commit.
                                transaction.Commit();

                                RalleLor.TMS.Web.Controllers.HomeController.DTSLTablesList(8, session, laneConfigs[0].TollLaneID, plazaId, loginInfo);
                                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug, "Lane configuration detail", HttpContext.Session.GetString("UserInfo"), builder.ToString(), 1);
                                message = "[{\"status\": \"success\", \"Message\":\"Updated successfully. \"}]";
                            }
                        }
                        else
                        {
                            // No rights: the transaction is rolled back explicitly before the
                            // Norights message is returned.
                            transaction.Rollback();
                            message = CommonMessage.Norights;
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Warning, "Lane configuration detail", HttpContext.Session.GetString("UserInfo"), "No rights for this user.", 1);
                        }
                    }
                    catch (Exception ae)
                    {
                        // Any exception undoes every detail row staged by this request.
                        transaction.Rollback();
                        message = CommonMessage.Failed;
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Warning, "Lane configuration detail", HttpContext.Session.GetString("UserInfo"), ae.ToString(), 1);
                    }
                    finally
                    {
                        session.Close();
                    }
                }
            }
            return message;
        }

        /// <summary>
        /// Marks a lane inactive instead of removing it: the row found by ID and plaza gets Active
        /// 0. If no lane matches, the next line throws and the failed message is returned.
        /// </summary>
        [HttpPost]
        public string Delete(int id, int plazaId)
        {
            string message = string.Empty;
            using (ISession session = CommonLibrary.Admin.Models.NHibernateHelper.OpenSession())
            {

                using (ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                        {
                            LaneConfig laneConfig = session.Query<LaneConfig>()
                            .Where(x => x.ID.Equals(id) && x.PlazaID.Equals(plazaId))
                            .FirstOrDefault();
                            laneConfig.Active = 0;
                            // The change is committed before DTSLTablesList is called with 8 and
                            // the lane ID.
                            session.SaveOrUpdate(laneConfig);
                            transaction.Commit();

                            RalleLor.TMS.Web.Controllers.HomeController.DTSLTablesList(8, session, laneConfig.ID, plazaId, loginInfo);
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Delete, "Lane configuration :: Inactive Lane Number " + id.ToString() + " and Plaza id " + plazaId.ToString(), HttpContext.Session.GetString("UserInfo"), "", 1);
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Delete, "Lane configuration ::DTSL lane - Inactive Lane Number " + id.ToString() + " and Plaza id " + plazaId.ToString(), HttpContext.Session.GetString("UserInfo"), "", 1);
                            message = CommonMessage.DeleteSatus;
                        }
                        else
                        {
                            // Literal reply for a user without the PageWrite right; nothing is
                            // changed.
                            message = "[{\"status\": \"noright\"}]";
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Deletefailed, "Lane configuration :: Inactive Lane Number " + id.ToString() + " and Plaza id " + plazaId.ToString(), HttpContext.Session.GetString("UserInfo"), "Norights for inactive this lane", 1);
                        }

                    }
                    catch (Exception ae)
                    {
                        transaction.Rollback();
                        message = CommonMessage.Failed;
                        // Only the exception message, not the stack, is logged here.
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Deletefailed, "Lane configuration", HttpContext.Session.GetString("UserInfo"), ae.Message, 1);
                    }
                    finally
                    {
                        session.Close();
                    }
                }
            }
            return message;
        }

        /// <summary>
        /// Returns one lane as JSON for the edit form; nothing is written. An ID or plaza of 0
        /// returns an empty string.
        /// </summary>
        [HttpPost]
        public string UpdateLaneConfig(int id, int PlazaID)
        {
            string message = string.Empty;
            using (ISession session = CommonLibrary.Admin.Models.NHibernateHelper.OpenSession())
            {
                try
                {
                    if (id != 0 && PlazaID != 0)
                    {
                        LaneConfig laneConfig = session.Query<LaneConfig>()
                                .Where(x => x.ID == id && x.PlazaID == PlazaID)
                                .FirstOrDefault();

                        // When a fastag row exists, the form shows its IsBlackListReq and
                        // IsDataMove instead of the lane's own values.
                        LaneFastagProcess Lanefastag = session.Query<LaneFastagProcess>()
                                .Where(x => x.LaneID == id && x.PlazaID == PlazaID)
                                .FirstOrDefault();
                        if (Lanefastag != null)
                        {
                            laneConfig.IsBlackListReq = Lanefastag.IsBlackListReq;
                            laneConfig.IsDataMove = Lanefastag.IsDataMove;
                        }
                        // A lane that is not found serializes as the JSON text null, provided no
                        // fastag row exists either.
                        message = JsonConvert.SerializeObject(laneConfig);
                    }
                }
                catch (Exception ae)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Lane config detail", HttpContext.Session.GetString("UserInfo"), ae.ToString(), 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return message;
        }

        /// <summary>
        /// Builds one ShowLaneConfigDetail from three SQL queries and returns it as JSON, or an
        /// empty string on error. The queries fetch all config types (Queries.pjk), their detail
        /// options (Queries.pjh) and the stored detail rows of one lane (Queries.pnx).
        /// </summary>
        [HttpPost]
        public string GetLaneConfigDetail(int id, int plazaId)
        {
            string datalist = string.Empty;
            string _strQuery = string.Empty;

            ShowLaneConfigDetail configDetail = new ShowLaneConfigDetail();
            using (ISession session = CommonLibrary.Admin.Models.NHibernateHelper.OpenSession())
            {
                try
                {
                    _strQuery = Queries.pjk.s;
                    // AliasToBean maps each column alias onto a ConfigTypes property of the same
                    // name.
                    IQuery queryA = session.CreateSQLQuery(_strQuery)
                        .SetResultTransformer(Transformers.AliasToBean<ConfigTypes>());
                    IList<ConfigTypes> configType = queryA.List<ConfigTypes>();
                    configDetail.ConfigType = configType.ToList();

                    IQuery queryC = session.CreateSQLQuery(Queries.pjh.s)
                        .SetResultTransformer(Transformers.AliasToBean<ConfigTypeDetails>());
                    IList<ConfigTypeDetails> configTypedetail = queryC.List<ConfigTypeDetails>();
                    configDetail.ConfigTypeDetail = configTypedetail.ToList();

                    // The lane ID is appended to the Queries.pnx text, followed by a PlazaID
                    // condition for the given plaza.
                    _strQuery = Queries.pnx.s + id + " AND PlazaID = " + plazaId;
                    IQuery queryB = session.CreateSQLQuery(_strQuery)
                        .SetResultTransformer(Transformers.AliasToBean<LaneConfigDetails>());
                    IList<LaneConfigDetails> Lanedetail = queryB.List<LaneConfigDetails>();
                    configDetail.LaneConfigDetail = Lanedetail.ToList();

                    // All three lists go out in one JSON object, so the client gets types, options
                    // and stored values in one call.
                    datalist = JsonConvert.SerializeObject(configDetail);
                }
                catch (Exception ae)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Lane Config Detail", HttpContext.Session.GetString("UserInfo"), ae.ToString(), 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return datalist;
        }

        /// <summary>
        /// Returns the general parameters with ID 19 from the login held in the session, not from
        /// the database, as JSON.
        /// </summary>
        [HttpPost]
        public string GetLaneParameters(int id)
        {
            string message = string.Empty;
            using (ISession session = CommonLibrary.Admin.Models.NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    var tagTyperetry = loginInfo.GeneralParamList.Where(a => a.ID == 19).ToList();
                    message = JsonConvert.SerializeObject(tagTyperetry);
                    // A date at midnight serializes with T00:00:00; removing that text leaves only
                    // the date part for the client.
                    message = message.Replace("T00:00:00", "");
                }
                catch (Exception ae)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "TAMS Token Extend", HttpContext.Session.GetString("UserInfo"), ae.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return message;
        }
        // save default value lane fastag process row
        public void CreateLaneFastagProcess(LaneConfig laneConfig, NHibernate.ISession session, int laneid, DateTime addedDate, int laneDirection = 0, int plazaid = 0)
        {
            // Builds one fastag process row for a lane from the lane's current fields. A plazaid
            // of 0 means the lane's own PlazaID is used. IsUpdate is set to 1 on creation, and
            // Merge stages the row in the caller's session, so it commits with the lane.
            LaneFastagProcess Lanefastag = new LaneFastagProcess();
            Lanefastag.ProjectID = laneConfig.ProjectID;
            Lanefastag.PlazaID = plazaid == 0 ? laneConfig.PlazaID : plazaid;
            Lanefastag.LaneID = laneid;
            Lanefastag.MTTIDLT = laneConfig.MTTIDLT;
            Lanefastag.LaneTypeID = laneConfig.LaneTypeID;
            Lanefastag.IsUpdate = 1;
            Lanefastag.IsDataMove = laneConfig.IsDataMove;
            Lanefastag.IsBlackListReq = laneConfig.IsBlackListReq;
            Lanefastag.IsActive = laneConfig.Active;
            Lanefastag.AddedDate = addedDate;
            session.Merge(Lanefastag);
        }

        // save default value with lane receipt message row
        public void CreateLaneReceiptMessage(List<LaneReceiptMessage> messages, NHibernate.ISession session, int laneid, int laneDirection = 0, int plazaid = 0)
        {
            // Only templates for this lane's direction are copied: direction 2 takes those whose
            // Direction is 2. When none match, nothing is inserted.
            List<LaneReceiptMessage> receiptMesages = messages.Where(x => x.Direction == laneDirection).ToList();
            // The login supplies the CPlazaID and added-by values written into each new row.
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            System.Text.StringBuilder echallan_sb = new System.Text.StringBuilder();
            if (receiptMesages.Count > 0)
            {
                // Existing rows for this lane and plaza block a second copy, so calling this twice
                // for one lane inserts only once.
                IQuery query = session.CreateSQLQuery(" SELECT MessageID, LaneID FROM mlanereceiptmessage WHERE LaneID = " + laneid + " AND PlazaID = " + plazaid + "")
                .SetResultTransformer(Transformers.AliasToBean<LaneReceiptMessage>());
                IList<LaneReceiptMessage> listmsgexist = query.List<LaneReceiptMessage>();
                if (listmsgexist.Count == 0)
                {
                    // The statement starts with the text from Queries.nps; each template then
                    // appends one value tuple.
                    echallan_sb.AppendFormat(Queries.nps.s, new object[] { });
                    int messageIndex = 0;
                    foreach (LaneReceiptMessage msg in receiptMesages)
                    {
                        // Every value is written into the SQL text except LaneMessage, which goes
                        // in as a named parameter: laneMessage0, laneMessage1 and so on, matched
                        // by messageIndex. Message text is therefore passed apart from the
                        // statement.
                        echallan_sb.AppendFormat("   ({0}, {1}, {2}, {3}, {4}, {5}, :laneMessage{6}, {7}, {8}, {9}, '{10}', {11}, '{12}', {13} ) ,",
                                                msg.MessageID, plazaid, laneid, laneDirection, msg.MTTTID, msg.MessageTypeID,
                                                messageIndex, loginInfo.PlazaID, 1, loginInfo.UserID, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                                                msg.IsApproved, Convert.ToDateTime(msg.ApprovedDate).ToString("yyyy-MM-dd HH:mm:ss"), msg.ApprovedBy
                                                );
                        messageIndex++;
                    }
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Info, "lane message", HttpContext.Session.GetString("UserInfo"), "Lane message created for lane: " + laneid + " , direction: " + laneDirection + ", plaza id: " + plazaid, 1);

                    // Drops the comma after the last tuple. The loop ran at least once, because
                    // receiptMesages is not empty here.
                    echallan_sb.Length -= 1;
                    IQuery ex = session.CreateSQLQuery(echallan_sb.ToString());
                    for (int i = 0; i < receiptMesages.Count; i++)
                    {
                        // Binds each template's message text to its placeholder in list order; a
                        // null message is bound as an empty string.
                        ex.SetString("laneMessage" + i, receiptMesages[i].LaneMessage ?? "");
                    }
                    // Runs on the caller's session, inside its open transaction, so the rows
                    // commit or roll back with the lane.
                    ex.ExecuteUpdate();
                }
            }
        }
    }
}
