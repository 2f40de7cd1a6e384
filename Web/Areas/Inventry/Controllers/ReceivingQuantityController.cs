/*
 * Serves a receiving-quantity page and its POST actions: listing receipts, saving a receipt with
 * its serial numbers, loading one receipt, and listing the serial numbers or faulty rows for a
 * GRN. Each action opens its own NHibernate session, and results go back to the page as JSON
 * strings. Session-held LoginInfo supplies the user, project and plaza that are stamped on saved
 * rows and used to scope stock. CreateOrUpdate is the only writer: in one transaction it writes
 * the receipt header, marks matching faulty rows repaired, adds serial detail rows and adjusts the
 * item's current stock. Any exception rolls all of this back.
 */
using Microsoft.AspNetCore.Mvc;
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Linq;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.Web.Controllers;
using RalleLor.TMS.CommonLibrary.Inventry.Models;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Transform;
using Microsoft.AspNetCore.Http;
using RalleLor.TMS.CommonLibrary;

namespace RalleLor.TMS.Web.Areas.Inventry.Controllers
{
    using Query = af;
    public class ReceivingQuantityController : Controller
    {
        public IActionResult Index()
        {
            // LoginInfo lives in the session as JSON, so this is a deserialized copy, and changes
            // to it last only if it is written back.
            LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult result = new HelperController().OpenPage(View(), loginInfo, Request.Path.ToString());
            // Writes the copy back after OpenPage has used it, so any change made to it there is
            // kept for later requests.
            this.HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            return result;
        }

        [HttpPost]
        public string Getlist()
        {
            string list = string.Empty;
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // The string in Query.gtv.s is run as SQL, and AliasToBean fills each
                    // ReceivedMaterialDeatail property whose name matches a result column alias.
                    string query = Query.gtv.s;
                    var results = session.CreateSQLQuery(query).SetResultTransformer(Transformers.AliasToBean<ReceivedMaterialDeatail>());
                    IList<ReceivedMaterialDeatail> Deatils = results.List<ReceivedMaterialDeatail>();
                    list = Newtonsoft.Json.JsonConvert.SerializeObject(Deatils);
                }
                catch (Exception ex)
                {
                    // On failure the error is logged and the caller gets the empty string rather
                    // than a JSON array.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Failed to get the Grid Data of Receiving Quantity", HttpContext.Session.GetString("UserInfo"), ex.ToString(), 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return list;
        }

        [HttpPost]
        public string CreateOrUpdate(MaterialReceived objData,string SerialList,Int64 GrnNumber)
        {
            string Message = "";
            int AlertStatus = 0;
            List<string> data = new List<string>();
            int receivedQty = objData.ReceivedQTY;

            // Serial numbers are used only when SubEquipID is 0; otherwise data stays empty and no
            // detail rows are written. With "A,B," the split gives A, B and an empty last item,
            // which is dropped, so data is A, B. "A,B" keeps both, and "A," gives just A.
            if(SerialList.Contains(",") && objData.SubEquipID == 0)
            { 
                string[] Serialvalues = SerialList.Split(",");
                if (Serialvalues.Length > 1)
                {
                    string lastValue = Serialvalues.Last();
                    if (lastValue == "")
                    {
                        string[] transactionsToRemove = Serialvalues.SkipLast(1).ToArray();
                        data = transactionsToRemove.ToList();
                    }
                    else
                    {
                        SerialList = Serialvalues[0];
                        data = Serialvalues.ToList();
                    }
                }
            }
            else if (objData.SubEquipID == 0)
            {
                data.Add(SerialList);
            }

            using (var session = NHibernateHelper.OpenSession())
            using (var transaction = session.BeginTransaction())
            {
                try
                {
                    LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    MGeneralParameters approvalParameter = session.Query<MGeneralParameters>().Where(x => x.ID.Equals((int)GeneralParameters.ConfigDefaultState)).FirstOrDefault();
                    int UserID = Convert.ToInt32(loginInfo.UserID);
                    string EID = "2" + loginInfo.ProjectID.ToString().Substring(0, 1) + loginInfo.PlazaID.ToString().Substring(0, 1) + (objData.LaneConfigAccessID.ToString().Length.Equals(1) ? "0" + objData.LaneConfigAccessID.ToString() : objData.LaneConfigAccessID.ToString()).Substring(0, 2) + DateTime.Now.ToString("mmss");

                    // No existing row with this ID means insert; otherwise the posted object
                    // replaces the stored one.
                    MaterialReceived ReceivedData = session.Query<MaterialReceived>().Where(x => x.ID == objData.ID).FirstOrDefault();
                    if (ReceivedData == null)
                    {
                        // If the time-based ID is already taken, it is bumped by one until it is
                        // free.
                        objData.ID = Convert.ToInt64(EID);
                        while (session.Query<MaterialReceived>().Any(x => x.ID == objData.ID)) objData.ID++;
                        objData.ProjectID = loginInfo.ProjectID;
                        objData.PlazaID = loginInfo.PlazaID;
                        objData.AddedDate = DateTime.Now;
                        objData.AddedBy = UserID;
                        // A DefaultValue of "1" saves the receipt unapproved (0). Any other value
                        // saves it as approved (1). If the parameter row is missing, this throws
                        // and the catch block rolls back.
                        objData.isApproved = Convert.ToInt32((approvalParameter.DefaultValue == "1") ? 0 : 1);
                        // Only a value that parses to 0 stamps the current user as approver. A
                        // non-numeric value throws here and leads to a rollback.
                        if (Convert.ToInt32(approvalParameter.DefaultValue) == 0)
                        {
                            objData.ApprovedBy = loginInfo.UserID;
                            objData.ApprovedDate = DateTime.Now;
                        }
                        session.Save(objData);
                        Message = CommonLibrary.CommonMessage.SaveMessage;
                        AlertStatus = 1;

                        // Runs only for new receipts. Faulty rows for this GRN get IsRepaired=1,
                        // which removes them from GetFaultyReceivedDtl, since that action filters
                        // on IsRepaired=0.
                        string updateRepairedQuery = $"Update plazafaultyrecieved set IsRepaired=1 Where GrnNo={GrnNumber} ";
                        var OK = session.CreateSQLQuery(updateRepairedQuery).ExecuteUpdate();

                        if (objData.SubEquipID == 0)
                        {
                            for (int i = 0; i < data.Count; i++)
                            {

                                // With a received quantity above 1, each split serial is checked.
                                // Otherwise every pass checks objData.SerialNo.
                                List<MaterialReceivedDtl> receivedDetails = session.Query<MaterialReceivedDtl>().Where(x => x.SerialNo == (receivedQty > 1 ? data[i] : objData.SerialNo)).ToList();
                                // A serial that already exists may be added again only when
                                // ReceivedType is "Repaired".
                                if (receivedDetails.Count == 0 || objData.ReceivedType == "Repaired")
                                {
                                    MaterialReceivedDtl faqad = new MaterialReceivedDtl();
                                    // The next detail ID is the table-wide maximum plus one, or 1
                                    // when the table is empty.
                                    faqad.ID = session.Query<MaterialReceivedDtl>().Max(x => (int?)x.ID) == null ? 1 : Convert.ToInt32(session.Query<MaterialReceivedDtl>().Max(x => (int?)x.ID)) + 1;
                                    if (receivedQty > 1)
                                    {
                                        faqad.SerialNo = data[i];
                                    }
                                    else {
                                        faqad.SerialNo = objData.SerialNo;
                                    }
                                    faqad.PlazaID = loginInfo.PlazaID;
                                    faqad.ProjectID = loginInfo.ProjectID;
                                    faqad.LaneConfigAccessID = objData.LaneConfigAccessID;
                                    faqad.MTTHID = objData.MTTHID;
                                    faqad.HTYPEID = objData.HTYPEID;
                                    faqad.AddedBy = loginInfo.UserID;
                                    faqad.AddedDate = DateTime.Now;
                                    // Links the detail row to its receipt header through the
                                    // header ID, narrowed to Int32.
                                    faqad.GrnNo = Convert.ToInt32(objData.ID);
                                    session.Merge(faqad);
                                }
                                else
                                {

                                    // Returns before Commit, so the header, the repaired flags and
                                    // any detail rows written earlier in this request are not
                                    // committed.
                                    return "[{\"status\": \"alert\", \"Message\":\"Serial No already exist.\"}]";
                                }
                            }
                        }
                    }
                    else
                    {
                        // On update, the posted object is merged over the stored row. The original
                        // creator, creation date and approval fields are copied across so that the
                        // update does not change them.
                        objData.ProjectID = loginInfo.ProjectID;
                        objData.PlazaID = loginInfo.PlazaID;
                        objData.AddedBy = ReceivedData.AddedBy;
                        objData.AddedDate = ReceivedData.AddedDate;
                        objData.isApproved = ReceivedData.isApproved;
                        objData.ApprovedDate = ReceivedData.ApprovedDate;
                        objData.ApprovedBy = ReceivedData.ApprovedBy;
                        objData.ModifyDate = DateTime.Now;
                        objData.ModifyBy = UserID;
                        if (objData.IsFinalClose == 1)
                        {
                            // FinalCloseDate is set whenever an update arrives with IsFinalClose
                            // equal to 1, so a repeated close moves the date forward.
                            objData.FinalCloseDate = DateTime.Now;
                        }
                        session.Merge(objData);
                        Message = CommonLibrary.CommonMessage.UpdateMessage;
                        AlertStatus = 1;
                    }
                    
                    // Stock changes only when a new receipt is saved. Updating a receipt's
                    // quantity does not adjust the stock row.
                    if (AlertStatus == 1 && ReceivedData == null)
                    {
                        var currentStockQuery = session.Query<ItemCurrentStock>();
                        // A stock row matches on plaza, project, item ids, lane and SubEquipID,
                        // with a null SubEquipID counted as 0.
                        var currentStock = currentStockQuery.Where(x => x.PlazaID == loginInfo.PlazaID && x.ProjectID == loginInfo.ProjectID && x.MTTHID == objData.MTTHID && x.HTYPEID == objData.HTYPEID && x.LaneConfigAccessID == objData.LaneConfigAccessID && (x.SubEquipID == null ? 0 : x.SubEquipID) == objData.SubEquipID).FirstOrDefault();
                        if (currentStock != null)
                        {
                            currentStock.ReceivedQTY = currentStock.ReceivedQTY + objData.ReceivedQTY;
                            // The balance is recomputed from all counters. For example, opening
                            // 10, received 5, stock received 0, issued 4 and transferred 1 gives
                            // 10 + 5 + 0 − (4 + 1) = 10.
                            currentStock.CurrentBalance = currentStock.OPQTY + currentStock.ReceivedQTY + currentStock.StockReceivedQTY - (currentStock.IssueQTY + currentStock.StockTransferQTY);
                            currentStock.AddedBy = loginInfo.UserID;
                            currentStock.AddedDate = DateTime.Now;
                            session.Merge(currentStock);
                            AlertStatus = 2;
                        }
                        else
                        {
                            ItemCurrentStock objData2 = new ItemCurrentStock();
                            // A new stock ID is the maximum within this project and plaza plus
                            // one, so IDs are numbered per project and plaza.
                            objData2.ID = session.Query<ItemCurrentStock>().Where(x => x.ProjectID == loginInfo.ProjectID && x.PlazaID == loginInfo.PlazaID).Max(x => (int?)x.ID) == null ? 1 : Convert.ToInt32(session.Query<ItemCurrentStock>().Where(x => x.ProjectID == loginInfo.ProjectID && x.PlazaID == loginInfo.PlazaID).Max(x => (int?)x.ID)) + 1;
                            objData2.PlazaID = loginInfo.PlazaID;
                            objData2.ProjectID = loginInfo.ProjectID;
                            objData2.LaneConfigAccessID = objData.LaneConfigAccessID;
                            objData2.MTTHID = objData.MTTHID;
                            objData2.HTYPEID = objData.HTYPEID;
                            objData2.ReceivedQTY = objData.ReceivedQTY;
                            // The other counters are whatever a new ItemCurrentStock holds, so the
                            // balance mainly reflects the received quantity.
                            objData2.CurrentBalance = (objData2.OPQTY + objData.ReceivedQTY + objData2.StockReceivedQTY) - (objData2.IssueQTY + objData2.StockTransferQTY);
                            objData2.AddedBy = loginInfo.UserID;
                            objData2.AddedDate = DateTime.Now;
                            objData2.SubEquipID = objData.SubEquipID;
                            session.Merge(objData2);
                            AlertStatus = 2;
                        }
                    }

                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Log, "Receiving Quantity", HttpContext.Session.GetString("UserInfo"), "", 1);
                    // Commit covers the header save or merge, the repaired update, the detail rows
                    // and the stock change together.
                    transaction.Commit();
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    // On error, the caller gets this JSON alert string in place of the save or
                    // update message.
                    Message = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Receiving Quantity", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            // Returns the save or update message on success and the JSON alert on failure. After a
            // commit error it still returns the success message.
            return Message;
        }

        [HttpPost]
        public string GetRecord(long id)
        {
            string jsonData = "";
            LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // SingleOrDefault throws if more than one row shares the ID; the error is
                    // logged and an empty string is returned. If no row matches, the result
                    // serializes to "null".
                    var data = session.Query<MaterialReceived>().Where(x => x.ID == id).SingleOrDefault();
                    jsonData = Newtonsoft.Json.JsonConvert.SerializeObject(data);
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Vendor", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }

            return jsonData;
        }

        [HttpPost]
        public string GetSerialNumber(int grnno)
        {
            string list = "";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // Only GrnNo and SerialNo are selected, so other MaterialReceivedDtl
                    // properties keep their default values in the JSON.
                    string query = "select GrnNo,SerialNo from plazamaterialrecieveddtl where GrnNo = " + grnno.ToString() + " ;";
                    var results = session.CreateSQLQuery(query).SetResultTransformer(Transformers.AliasToBean<MaterialReceivedDtl>());
                    IList<MaterialReceivedDtl> Material = results.List<MaterialReceivedDtl>();
                    List<MaterialReceivedDtl> Materialist = Material.ToList();
                    list = Newtonsoft.Json.JsonConvert.SerializeObject(Materialist);
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "SerialNumber", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return list;
        }

        [HttpPost]
        public string GetFaultyReceivedDtl(int ID,int TypeID,int MTTID)
        {
            string list = "";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // ID is appended to the SQL in Query.plo.s together with an IsRepaired=0
                    // filter, so rows marked repaired by CreateOrUpdate are left out.
                    string query = Query.plo.s + ID.ToString() + " and IsRepaired=0;";
                    var results = session.CreateSQLQuery(query).SetResultTransformer(Transformers.AliasToBean<FaultyReceived>());
                    IList<FaultyReceived> Faulty = results.List<FaultyReceived>();
                    List<FaultyReceived> Faultylist = Faulty.ToList();
                    list = Newtonsoft.Json.JsonConvert.SerializeObject(Faultylist);
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "CurrentBalance", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            // Returns a JSON array of the unrepaired faulty rows, or an empty string if the query
            // failed.
            return list;
        }
    }
}
