/*
 * Serves the page for entering opening quantities of lane hardware and accessories, and three POST
 * endpoints that return JSON or message strings. GetHardwareDetail and GetAccessDetail append an
 * integer id to raw SQL text from RawQueries, map the rows into models with alias-to-bean
 * transformers and serialize them. GetHardwareDetail falls back to master lists when a lane has no
 * rows of its own. SaveDetails reads the user from session, checks the page-write right, then in
 * one NHibernate transaction inserts or updates OpeningQty rows, keeps the matching
 * ItemCurrentStock row in step, and for type 2 also records MaterialReceivedDtl rows per serial
 * number. Each action opens its own session, logs failures, and returns a string instead of
 * throwing.
 */
using Microsoft.AspNetCore.Mvc;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.Inventry.Models;
using Newtonsoft.Json;
using RalleLor.TMS.Web.Controllers;
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Http;
using NHibernate.Linq;
using NHibernate.Transform;

namespace RalleLor.TMS.Web.Areas.Inventry.Controllers
{
    /// <summary>
    /// Has no fields, so actions share nothing in memory; state passes between requests only
    /// through the HTTP session and the database.
    /// </summary>
    public class OpeningQuantityController : Controller
    {
        /// <summary>
        /// Hands the view, the session's LoginInfo and the request path to
        /// HelperController.OpenPage, which picks the result, then stores LoginInfo back in session
        /// so any change OpenPage makes to that object carries into later requests.
        /// </summary>
        public IActionResult Index()
        {
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult actionResult = new HelperController().OpenPage(View(), loginInfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);

            return actionResult;
        }
        /// <summary>
        /// Returns a ShowDetail serialized as JSON, with a hardware list and an access-type list
        /// for the lane. It returns an empty string if the first query or the first serialization
        /// fails.
        /// </summary>
        [HttpPost]
        public string GetHardwareDetail(int laneId)
        {
            string jsonData = string.Empty;
            string sqlquery = string.Empty;
            ShowDetail showDetail = new ShowDetail();
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // The lane id is appended straight after the query text and followed by "; ",
                    // so RawQueries.GetHardwareDetail must end where a numeric value is expected.
                    // For example, laneId 5 gives the query text followed by "5; ".
                    sqlquery = RawQueries.GetHardwareDetail + laneId.ToString() + "; ";
                    var hardwareDetailQuery = session.CreateSQLQuery(sqlquery).SetResultTransformer(Transformers.AliasToBean<HardwareDetail>());

                    IList<HardwareDetail> hardwareDetailModels = (IList<HardwareDetail>)hardwareDetailQuery.List<HardwareDetail>();
                    showDetail.HardwareType = hardwareDetailModels.ToList();

                    // When the lane has no hardware rows of its own, the master list is sent
                    // instead, so the client still gets choices for an unconfigured lane.
                    if (showDetail.HardwareType.Count == 0)
                    {
                        string masterquery = RawQueries.GetHardwareMasterDetail;
                        var masterQuery = session.CreateSQLQuery(masterquery).SetResultTransformer(Transformers.AliasToBean<HardwareDetail>());

                        IList<HardwareDetail> hardwareMasterDetailModel = (IList<HardwareDetail>)masterQuery.List<HardwareDetail>();
                        showDetail.HardwareType = hardwareMasterDetailModel.ToList();
                    }


                    sqlquery = RawQueries.GetAccessTypes + laneId.ToString() + "; ";

                    var accessQuery = session.CreateSQLQuery(sqlquery).SetResultTransformer(Transformers.AliasToBean<AccessTypes>());
                    IList<AccessTypes> accessTypesModel = (IList<AccessTypes>)accessQuery.List<AccessTypes>();
                    showDetail.AccessType = accessTypesModel.ToList();

                    // Serialized here so a non-empty access list is returned as is; the block
                    // below re-serializes only when that list was empty and the master list
                    // replaced it.
                    jsonData = JsonConvert.SerializeObject(showDetail);

                    if (showDetail.AccessType.Count == 0)
                    {
                        string masterquery = RawQueries.GetAccessDetailMaster;

                        var masterQuery = session.CreateSQLQuery(masterquery).SetResultTransformer(Transformers.AliasToBean<AccessTypes>());

                        IList<AccessTypes> accessTypesMasterModel = (IList<AccessTypes>)masterQuery.List<AccessTypes>();
                        showDetail.AccessType = accessTypesMasterModel.ToList();

                        jsonData = JsonConvert.SerializeObject(showDetail);
                    }
                }
                catch (Exception e)
                {
                    // The error is logged but not rethrown. jsonData keeps its last value: empty
                    // if the failure came before the first serialization, or the lane-only JSON if
                    // the master access query failed.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Exception, "Failed to get the Lane Hardware Detail GetHardwareDetail()", HttpContext.Session.GetString("UserInfo"), e.ToString());
                }
                finally { session.Close(); }
            }
            return jsonData;
        }

        /// <summary>
        /// For type 2, uses only accessInfoJson and SerialList, for one item that may carry several
        /// serial numbers. Any other type uses infoJson, a list of items. It returns a
        /// CommonMessage text, an inline alert JSON for a duplicate serial, or an empty string when
        /// nothing was committed.
        /// </summary>
        [HttpPost]
        public string SaveDetails(string infoJson, string accessInfoJson, int type, string SerialList)
        {
            string jsonData = string.Empty;
            // Progress flag. 0 means nothing written, 1 means an OpeningQty row was merged, and 2
            // means the stock side was handled too. The transaction commits only at 2.
            int j = 0;
            // Starts one second in the past because each new OpeningQty adds a second before using
            // d. The first new row gets the current time and later rows in the same request get
            // increasing times, e.g. now 10:00:00 gives 10:00:00, then 10:00:01.
            DateTime d = DateTime.Now;
            d = d.AddSeconds(-1);

            using (var session = NHibernateHelper.OpenSession())
            {
                using (var transaction = session.BeginTransaction())
                {
                    try
                    {
                        // If the session holds no LoginInfo, the dereference below throws. The
                        // catch then rolls back and returns the error message.
                        LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        int userId = Convert.ToInt32(loginInfo.UserID);
                        // Without the page-write right, nothing is queried or written and only the
                        // no-rights message is returned.
                        if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                        {
                            if (type == 2)
                            {
                                List<string> data = new List<string>();
                                // Splits the comma-separated serials. "A" gives [A], "A,B," gives
                                // [A,B] because a trailing empty entry is dropped, and "A,B" gives
                                // [A,B]. Only the last empty entry is removed, so "A,,B" keeps an
                                // empty middle entry.
                                if (SerialList.Contains(","))
                                {
                                    string[] words = SerialList.Split(",");
                                    if (words.Length > 1)
                                    {
                                        string lastElement = words.Last();
                                        if (lastElement == "")
                                        {
                                            string[] itemsExceptLast = words.SkipLast(1).ToArray();
                                            string[] items = itemsExceptLast;
                                            var dataItems = items.ToList();
                                            data.AddRange(dataItems);
                                        }
                                        else
                                        {
                                            SerialList = words[0];
                                            data.AddRange(words);
                                        }
                                    }
                                }
                                else
                                {
                                    data.Add(SerialList);
                                }

                                // Every double-quote character is stripped from the text before
                                // parsing. Only the first element of the resulting list is used in
                                // this branch.
                                List<OpeningQty>? newOpeningQty = JsonConvert.DeserializeObject<List<OpeningQty>>(accessInfoJson.Replace("\"", ""));

                                // An opening quantity above 1 makes the serial loop use each entry
                                // of the split list. Otherwise it uses the single SerialNo from
                                // the payload.
                                int oQty = newOpeningQty[0].OPQTY;
                                // Builds the GRN number from "1", the first digit of ProjectID,
                                // the first digit of PlazaID, two characters of ID (zero-padded
                                // when ID has one digit) and the current minutes and seconds. For
                                // example, project 3, plaza 12, ID 7 at 14:05:09 gives 131070509.
                                // It is at most nine digits and starts with 1, so it fits in an
                                // int.
                                string grn = "1" + loginInfo.ProjectID.ToString().Substring(0, 1) + loginInfo.PlazaID.ToString().Substring(0, 1) + (newOpeningQty[0].ID.ToString().Length.Equals(1) ? "0" + newOpeningQty[0].ID : newOpeningQty[0].ID.ToString()).Substring(0, 2) + DateTime.Now.ToString("mmss");

                                // These five values identify an opening-quantity entry. No match
                                // means a new entry is inserted; otherwise the existing one is
                                // updated.
                                var itemQuan = session.Query<OpeningQty>().Where(x => x.PlazaID == loginInfo.PlazaID && x.ProjectID == loginInfo.ProjectID && x.LaneID == newOpeningQty[0].LaneID && x.ID == newOpeningQty[0].ID && x.HTypeID == newOpeningQty[0].HTypeID).FirstOrDefault();
                                if (itemQuan == null)
                                {
                                    var q = new OpeningQty();
                                    // Advances the timestamp so this new row gets its own
                                    // AddedDate.
                                    d = d.AddSeconds(1);
                                    q.ProjectID = loginInfo.ProjectID;
                                    q.PlazaID = loginInfo.PlazaID;
                                    q.ID = newOpeningQty[0].ID;
                                    q.LaneID = newOpeningQty[0].LaneID;
                                    q.MTTTIDHT = newOpeningQty[0].MTTTIDHT;
                                    q.HTypeID = newOpeningQty[0].HTypeID;
                                    q.AccessID = newOpeningQty[0].AccessID;
                                    q.LaneConfigID = newOpeningQty[0].LaneConfigID;
                                    q.OPQTY = newOpeningQty[0].OPQTY;
                                    q.AssetNo = newOpeningQty[0].AssetNo;
                                    q.SerialNo = newOpeningQty[0].SerialNo;
                                    q.Make = newOpeningQty[0].Make;
                                    q.Model = newOpeningQty[0].Model;
                                    q.Remarks = newOpeningQty[0].Remarks;
                                    q.PurchaseDate = newOpeningQty[0].PurchaseDate;
                                    q.MRP = newOpeningQty[0].MRP;
                                    q.AddedBy = loginInfo.UserID;
                                    q.AddedDate = d;
                                    q.GrnNo = Convert.ToInt64(grn);


                                    // Merge returns the persistent copy; q itself stays detached.
                                    // Nothing reaches the database until the transaction commits.
                                    var res = session.Merge(q);
                                    j = 1;

                                    // One MaterialReceivedDtl row is written per serial entry,
                                    // each tagged with the same GRN and entry ID.
                                    for (int i = 0; i < data.Count; i++)
                                    {
                                        // The duplicate check matches SerialNo alone, across every
                                        // project and plaza.
                                        var mrDtl = session.Query<MaterialReceivedDtl>().Where(x => x.SerialNo == (oQty>1? data[i]: newOpeningQty[0].SerialNo)).ToList();

                                        // A serial that already exists ends the request with an
                                        // alert. The transaction is never committed, so the
                                        // OpeningQty and any detail rows merged earlier in this
                                        // request are not saved.
                                        if (mrDtl.Count == 0)
                                        {
                                            var m = new MaterialReceivedDtl();

                                            // The next ID is the highest ID in the whole table
                                            // plus one, or 1 when the table is empty; e.g. a
                                            // maximum of 41 gives 42.
                                            var maxID = session.Query<MaterialReceivedDtl>().Max(x => x.ID);

                                            m.ID = (maxID == null ? 1 : Convert.ToInt32(maxID) + 1);
                                            if (oQty > 1) {
                                                m.SerialNo = data[i];
                                            }
                                            else
                                            {
                                                m.SerialNo = newOpeningQty[0].SerialNo;
                                            }
                                            
                                            m.PlazaID = loginInfo.PlazaID;
                                            m.ProjectID = loginInfo.ProjectID;
                                            m.LaneConfigAccessID = newOpeningQty[0].ID;
                                            m.MTTHID = newOpeningQty[0].MTTTIDHT;
                                            m.HTYPEID = newOpeningQty[0].HTypeID;
                                            m.AddedBy = loginInfo.UserID;
                                            m.AddedDate = DateTime.Now;
                                            // The string GRN is parsed as a long and then narrowed
                                            // to int, which its nine-digit maximum allows.
                                            m.GrnNo = Convert.ToInt32(long.Parse(grn));
                                            var resm = session.Merge(m);
                                        }
                                        else
                                        {
                                            return "[{\"status\": \"alert\", \"Message\":\"Serial No already exist.\"}]";
                                        }
                                    }
                                }
                                else
                                {
                                    // Finds the stock row for this item by plaza, project, MTTHID
                                    // (from MTTTIDHT), HTYPEID and LaneConfigAccessID (from the
                                    // entry ID). This is the same key used when the stock row is
                                    // created below.
                                    var stockQuan = session.Query<ItemCurrentStock>().Where(x => x.PlazaID == loginInfo.PlazaID && x.ProjectID == loginInfo.ProjectID && x.MTTHID == newOpeningQty[0].MTTTIDHT && x.HTYPEID == newOpeningQty[0].HTypeID && x.LaneConfigAccessID == newOpeningQty[0].ID).FirstOrDefault();
                                    if (stockQuan != null)
                                    {
                                        // Swaps the entry's old opening amount for the new one.
                                        // With stock OPQTY 10, an old entry of 4 and a new 6, the
                                        // result is 12.
                                        stockQuan.OPQTY = stockQuan.OPQTY + newOpeningQty[0].OPQTY - itemQuan.OPQTY;
                                        // The balance is opening plus both kinds of receipt, minus
                                        // issues and transfers. For example, 12 + 5 + 0 − (3 + 1)
                                        // gives 13.
                                        stockQuan.CurrentBalance = stockQuan.OPQTY + stockQuan.ReceivedQTY + stockQuan.StockReceivedQTY - (stockQuan.IssueQTY + stockQuan.StockTransferQTY);
                                        session.Merge(stockQuan);
                                    }
                                    // The update path here changes neither MRP nor the
                                    // MaterialReceivedDtl rows. It only overwrites the listed
                                    // fields and stamps the modifier.
                                    itemQuan.OPQTY = newOpeningQty[0].OPQTY;
                                    itemQuan.AssetNo = newOpeningQty[0].AssetNo;
                                    itemQuan.SerialNo = newOpeningQty[0].SerialNo;
                                    itemQuan.Make = newOpeningQty[0].Make;
                                    itemQuan.Model = newOpeningQty[0].Model;
                                    itemQuan.Remarks = newOpeningQty[0].Remarks;
                                    itemQuan.PurchaseDate = newOpeningQty[0].PurchaseDate;
                                    itemQuan.ModifyBy = userId;
                                    itemQuan.ModifyDate = DateTime.Now;
                                    var res = session.Merge(itemQuan);
                                    j = 1;
                                }




                                // Both branches above set j to 1 unless the duplicate-serial
                                // return ended the request.
                                if (j == 1)
                                {
                                    // Only a newly inserted entry adds to stock here. An updated
                                    // entry already had its stock difference applied at the top of
                                    // the else branch.
                                    if (itemQuan == null)
                                    {
                                        var vitemQuan = session.Query<ItemCurrentStock>().Where(x => x.PlazaID == loginInfo.PlazaID && x.ProjectID == loginInfo.ProjectID && x.MTTHID == newOpeningQty[0].MTTTIDHT && x.HTYPEID == newOpeningQty[0].HTypeID && x.LaneConfigAccessID == newOpeningQty[0].ID).FirstOrDefault();
                                        if (vitemQuan != null)
                                        {
                                            // Adds the new opening amount to the existing stock
                                            // row, e.g. 5 + 3 gives 8, then recomputes the balance
                                            // the same way.
                                            vitemQuan.OPQTY = vitemQuan.OPQTY + newOpeningQty[0].OPQTY;
                                            vitemQuan.CurrentBalance = vitemQuan.OPQTY + vitemQuan.ReceivedQTY + vitemQuan.StockReceivedQTY - (vitemQuan.IssueQTY + vitemQuan.StockTransferQTY);
                                            vitemQuan.AddedBy = loginInfo.UserID;
                                            vitemQuan.AddedDate = d;
                                            var resmm = session.Merge(vitemQuan);
                                            j = 2;
                                        }
                                        else
                                        {
                                            var spareCurrentData = new ItemCurrentStock();
                                            // Unlike MaterialReceivedDtl, the new stock ID is the
                                            // maximum within the user's project and plaza plus
                                            // one, or 1 when that set is empty.
                                            var maxID = session.Query<ItemCurrentStock>().Where(x => x.ProjectID == loginInfo.ProjectID && x.PlazaID == loginInfo.PlazaID).Max(x => x.ID);
                                            maxID = (maxID == null ? 1 : Convert.ToInt32(maxID) + 1);

                                            spareCurrentData.ID = Convert.ToInt32(maxID);
                                            spareCurrentData.PlazaID = loginInfo.PlazaID;
                                            spareCurrentData.ProjectID = loginInfo.ProjectID;
                                            spareCurrentData.LaneConfigAccessID = newOpeningQty[0].ID;
                                            spareCurrentData.MTTHID = newOpeningQty[0].MTTTIDHT;
                                            spareCurrentData.HTYPEID = newOpeningQty[0].HTypeID;

                                            spareCurrentData.OPQTY = newOpeningQty[0].OPQTY;
                                            // The receipt, issue and transfer quantities are
                                            // whatever a new ItemCurrentStock holds by default, so
                                            // the balance starts from the opening amount.
                                            spareCurrentData.CurrentBalance = newOpeningQty[0].OPQTY + spareCurrentData.ReceivedQTY + spareCurrentData.StockReceivedQTY - (spareCurrentData.IssueQTY + spareCurrentData.StockTransferQTY);
                                            spareCurrentData.AddedBy = loginInfo.UserID;
                                            spareCurrentData.AddedDate = d;
                                            var result = session.Merge(spareCurrentData);
                                            j = 2;
                                        }
                                    }
                                    else
                                    {
                                        // Marks the update path complete so the commit below runs.
                                        j = 2;
                                    }
                                }
                            }
                            else
                            {
                                // Every entry in infoJson is inserted or updated. An empty list
                                // leaves j at 0, so nothing is committed and an empty string is
                                // returned.
                                List<OpeningQty>? newOpeningQty = JsonConvert.DeserializeObject<List<OpeningQty>>(infoJson.Replace("\"", ""));

                                foreach (var itemsQ in newOpeningQty)
                                {
                                    // Uses the same five-value key as the type 2 path to find an
                                    // existing entry.
                                    var itemQuan = session.Query<OpeningQty>().Where(x => x.PlazaID == loginInfo.PlazaID && x.ProjectID == loginInfo.ProjectID && x.LaneID == itemsQ.LaneID && x.ID == itemsQ.ID && x.HTypeID == itemsQ.HTypeID).FirstOrDefault();
                                    if (itemQuan == null)
                                    {
                                        var q = new OpeningQty();
                                        d = d.AddSeconds(1);
                                        q.ProjectID = loginInfo.ProjectID;
                                        q.PlazaID = loginInfo.PlazaID;
                                        q.ID = itemsQ.ID;
                                        q.LaneID = itemsQ.LaneID;
                                        q.MTTTIDHT = itemsQ.MTTTIDHT;
                                        q.HTypeID = itemsQ.HTypeID;
                                        q.AccessID = itemsQ.AccessID;
                                        q.LaneConfigID = itemsQ.LaneConfigID;
                                        q.OPQTY = itemsQ.OPQTY;
                                        q.AssetNo = itemsQ.AssetNo;
                                        q.SerialNo = itemsQ.SerialNo;
                                        q.Make = itemsQ.Make;
                                        q.Model = itemsQ.Model;
                                        q.Remarks = itemsQ.Remarks;
                                        q.PurchaseDate = itemsQ.PurchaseDate;
                                        // Unlike the type 2 path, this path also carries
                                        // InstallationDate, and on update it carries MRP.
                                        q.InstallationDate = itemsQ.InstallationDate;
                                        q.MRP = itemsQ.MRP;
                                        q.AddedBy = loginInfo.UserID;
                                        q.AddedDate = d;

                                        var res = session.Merge(q);
                                        j = 1;
                                    }
                                    else
                                    {
                                        // Updating an existing entry in this path overwrites its
                                        // fields but leaves ItemCurrentStock unchanged.
                                        itemQuan.OPQTY = itemsQ.OPQTY;
                                        itemQuan.AssetNo = itemsQ.AssetNo;
                                        itemQuan.SerialNo = itemsQ.SerialNo;
                                        itemQuan.Make = itemsQ.Make;
                                        itemQuan.Model = itemsQ.Model;
                                        itemQuan.Remarks = itemsQ.Remarks;
                                        itemQuan.PurchaseDate = itemsQ.PurchaseDate;
                                        itemQuan.InstallationDate = itemsQ.InstallationDate;
                                        itemQuan.MRP = itemsQ.MRP;
                                        itemQuan.ModifyBy = userId;
                                        itemQuan.ModifyDate = DateTime.Now;
                                        var res = session.Merge(itemQuan);
                                        j = 1;
                                    }
                                    // j is not reset between items, but each item sets it to 1
                                    // above and to 2 below. After the loop it is 2 if the list had
                                    // at least one entry.
                                    if (j == 1)
                                    {
                                        if (itemQuan == null)
                                        {
                                            var vitemQuan = session.Query<ItemCurrentStock>().Where(x => x.PlazaID == loginInfo.PlazaID && x.ProjectID == loginInfo.ProjectID && x.MTTHID == itemsQ.MTTTIDHT && x.HTYPEID == itemsQ.HTypeID && x.LaneConfigAccessID == itemsQ.ID).FirstOrDefault();
                                            if (vitemQuan != null)
                                            {
                                                // The new opening amount is added to both the
                                                // opening and the issue quantity, so the balance
                                                // does not change. With OPQTY 5 and IssueQTY 2,
                                                // adding 3 gives 8 and 5, and the balance stays 3.
                                                vitemQuan.OPQTY = vitemQuan.OPQTY + itemsQ.OPQTY;
                                                vitemQuan.IssueQTY = vitemQuan.IssueQTY + itemsQ.OPQTY;
                                                vitemQuan.CurrentBalance = vitemQuan.OPQTY + vitemQuan.ReceivedQTY + vitemQuan.StockReceivedQTY - (vitemQuan.IssueQTY + vitemQuan.StockTransferQTY);
                                                vitemQuan.AddedBy = loginInfo.UserID;
                                                vitemQuan.AddedDate = d;
                                                var resmm = session.Merge(vitemQuan);
                                                j = 2;
                                            }
                                            else
                                            {
                                                var spareCurrentData = new ItemCurrentStock();
                                                var maxID = session.Query<ItemCurrentStock>().Where(x => x.ProjectID == loginInfo.ProjectID && x.PlazaID == loginInfo.PlazaID).Max(x => x.ID);
                                                maxID = (maxID == null ? 1 : Convert.ToInt32(maxID) + 1);

                                                spareCurrentData.ID = Convert.ToInt32(maxID);
                                                spareCurrentData.PlazaID = loginInfo.PlazaID;
                                                spareCurrentData.ProjectID = loginInfo.ProjectID;
                                                spareCurrentData.LaneConfigAccessID = itemsQ.ID;
                                                spareCurrentData.MTTHID = itemsQ.MTTTIDHT;
                                                spareCurrentData.HTYPEID = itemsQ.HTypeID;

                                                spareCurrentData.OPQTY = itemsQ.OPQTY;
                                                // Opening and issue are both set to the entry's
                                                // quantity, so they cancel out in the balance. Only
                                                // the default receipt and transfer values remain.
                                                spareCurrentData.IssueQTY = itemsQ.OPQTY;
                                                spareCurrentData.CurrentBalance = itemsQ.OPQTY + spareCurrentData.ReceivedQTY + spareCurrentData.StockReceivedQTY - (spareCurrentData.IssueQTY + spareCurrentData.StockTransferQTY);
                                                spareCurrentData.AddedBy = loginInfo.UserID;
                                                spareCurrentData.AddedDate = d;
                                                var result = session.Merge(spareCurrentData);
                                                j = 2;
                                            }
                                        }
                                        else
                                        {
                                            j = 2;
                                        }
                                    }

                                }


                            }
                            // Committing only at this point means that any exception, or any early
                            // exit before j reaches 2, leaves the database untouched.
                            if (j == 2)
                            {
                                transaction.Commit();
                                jsonData = CommonMessage.SaveMessage;
                                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Edit, "Hardware and Accessories Detail SaveDetails()", HttpContext.Session.GetString("UserInfo"));
                            }
                        }
                        else
                        {
                            jsonData = CommonMessage.Norights;
                        }
                    }
                    catch (Exception e)
                    {
                        // Rolls back every merge made in this request, then logs the inner
                        // exception, stack trace and message together.
                        transaction.Rollback();
                        jsonData = CommonMessage.ErrorMessage;
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Failed to save Hardware and Accessories Detail SaveDetails()", HttpContext.Session.GetString("UserInfo"), e.InnerException?.ToString() + e.StackTrace.ToString() + e.Message.ToString());
                    }
                    finally { session.Close(); }
                }
            }
            return jsonData;
        }


        /// <summary>
        /// Returns the AccessoriesDtl rows for the given id as a JSON array, or an empty string on
        /// failure. The id is appended after the query text with a trailing "; ", as in
        /// GetHardwareDetail.
        /// </summary>
        [HttpPost]
        public string GetAccessDetail(int hId)
        {
            string jsonData = string.Empty;
            string sqlquery = string.Empty;
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    sqlquery = RawQueries.GetAccessDetail + hId.ToString() + "; ";
                    var accessDetailQuery = session.CreateSQLQuery(sqlquery).SetResultTransformer(Transformers.AliasToBean<AccessoriesDtl>());

                    IList<AccessoriesDtl> accessDetailModels = (IList<AccessoriesDtl>)accessDetailQuery.List<AccessoriesDtl>();

                    jsonData = JsonConvert.SerializeObject(accessDetailModels);
                }
                catch (Exception e)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Exception, "Failed to get the Lane Hardware Detail GetHardwareDetail()", HttpContext.Session.GetString("UserInfo"), e.ToString());
                }
                finally { session.Close(); }
            }
            return jsonData;
        }
    }
}
