/*
 * Handles faulty-item receipts for toll plaza inventory: one page action, a save method, and
 * several JSON lookups that fill the entry form and grid. Each data method opens its own
 * NHibernate session, queries mapped entities or raw SQL, serializes the result with
 * Newtonsoft.Json, and returns it as a string. Errors are logged through CommonLibrary.WriteLog
 * and produce an empty string, except CreateOrUpdate, which returns an alert payload. The login
 * details come from the ASP.NET session under the key "LoginInfo". CreateOrUpdate uses them to
 * stamp project, plaza and user on saved records. FaultyReceivedQueries holds SQL text that
 * several methods finish by appending filters.
 */
using System;
using System.Collections;
using System.Linq;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using NHibernate;
using NHibernate.Linq;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.Inventry.Models;
using RalleLor.TMS.Web.Controllers;

namespace RalleLor.TMS.Web.Areas.Inventry.Controllers
{
    using ISession = NHibernate.ISession;
    /// <summary>
    /// MVC controller with no instance state; every call reads what it needs from the HTTP session
    /// and its own database session.
    /// </summary>
    public class FaultyReceivedController : Controller
    {

        /// <summary>
        /// Reads the login object from session and lets HelperController.OpenPage choose the result
        /// for this path. It then writes the same object back, so the session keeps whatever state
        /// the object holds after that call.
        /// </summary>
        public IActionResult Index()
        {
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult loRet = new HelperController().OpenPage(View(), loginInfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            return loRet;
        }

        /// <summary>
        /// Creates a record when objData.ID matches no existing row, otherwise updates it. Both
        /// paths also set MaterialType on rows tied to the fault number, and all writes share one
        /// transaction. It returns CommonMessage text on success or a JSON alert array on
        /// duplicates or errors.
        /// </summary>
        public string CreateOrUpdate(FaultyReceived objData, bool checkDupli, int MaterialType, int isNotify = 0)
        {
            string Msg = "";
            int SaveFlag = 0;
            int UsedQty = objData.ReceivedQTY;
            // The session and transaction are disposed when the using blocks end, including on the
            // early duplicate returns, which skip Commit.
            using (var ls = NHibernateHelper.OpenSession())
            using (var lt = ls.BeginTransaction())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    // The ConfigDefaultState parameter row controls approval below; if the row is
                    // missing, master is null, the first access throws, and the catch rolls back.
                    var master = ls.Query<MGeneralParameters>().Where(x => x.ID.Equals((int)GeneralParameters.ConfigDefaultState)).FirstOrDefault();
                    int AddedBy = Convert.ToInt32(loginInfo.UserID);
                    // Builds the new ID as "3", the first digit of ProjectID, the first digit of
                    // PlazaID, the lane config ID padded to two characters and cut to two, then
                    // minutes and seconds. Example: project 12, plaza 5, lane config 7 at 10:34:09
                    // gives "3"+"1"+"5"+"07"+"3409" = 3150703409.
                    string TranNo = "3" + loginInfo.ProjectID.ToString().Substring(0, 1) + loginInfo.PlazaID.ToString().Substring(0, 1) + (objData.LaneConfigAccessID.ToString().Length.Equals(1) ? ("0" + objData.LaneConfigAccessID.ToString()) : objData.LaneConfigAccessID.ToString()).Substring(0, 2) + DateTime.Now.ToString("mmss");
                    // An ID of zero or an unknown ID selects the create branch.
                    var info = ls.Query<FaultyReceived>().Where(x => x.ID == objData.ID).FirstOrDefault();
                    if (info == null)
                    {
                        string[] IDVal = { DateTime.Now.ToString("yMMddHHmmss").ToString(), loginInfo.ProjectID.ToString("00"), loginInfo.PlazaID.ToString("00"), (objData.LaneConfigAccessID.ToString().Length != 1 ? objData.LaneConfigAccessID.ToString() : "0" + objData.LaneConfigAccessID.ToString()) };
                        string ID = String.Join("", IDVal);
                        long generatedId = Convert.ToInt64(ID);
                        // A missing serial is compared as an empty string in the duplicate check
                        // and is turned back into null before saving.
                        if (objData.SerialNo == null) objData.SerialNo = "";
                        // Any existing row with the same serial stops the insert; the fault number
                        // check runs only after this one passes.
                        var chkSerial = ls.Query<FaultyReceived>().Where(x => x.SerialNo == objData.SerialNo).ToList();
                        if (chkSerial.Count == 0)
                        {
                            var chkFaultNo = ls.Query<FaultyReceived>().Where(x => x.FaultNumber == objData.FaultNumber).ToList();
                            if (chkFaultNo.Count == 0)
                            {
                                // If the time-based ID is already taken, it is incremented until
                                // free. Two saves in the same minute and second for the same
                                // project, plaza and lane therefore get consecutive IDs.
                                objData.ID = Convert.ToInt64(TranNo);
                                while (ls.Query<FaultyReceived>().Any(x => x.ID == objData.ID)) objData.ID++;
                                objData.ProjectID = loginInfo.ProjectID;
                                objData.PlazaID = loginInfo.PlazaID;
                                objData.SerialNo = objData.SerialNo == "" ? null : objData.SerialNo;
                                objData.AddedDate = DateTime.Now;
                                objData.AddedBy = AddedBy;
                                // DefaultValue "1" saves the record as unapproved (0); any other
                                // value saves it as approved (1). Only a value that parses to 0
                                // also stamps the approver and approval time. A non-numeric value
                                // throws and rolls back.
                                objData.isApproved = Convert.ToInt32(master.DefaultValue == "1" ? 0 : 1);
                                if (Convert.ToInt32(master.DefaultValue) == 0)
                                {
                                    objData.ApprovedBy = loginInfo.UserID;
                                    objData.ApprovedDate = DateTime.Now;
                                }
                                // The notification stamp is set only when the caller passes
                                // isNotify = 1.
                                if (isNotify == 1)
                                {
                                    objData.NotificationBy = loginInfo.UserID;
                                    objData.NotificationDate = DateTime.Now;
                                }
                                ls.Save(objData);
                                Msg = CommonMessage.SaveMessage;
                                SaveFlag = 1;
                                // MaterialType is formatted into the SQL text, while the fault
                                // number is bound as a parameter. The update runs in the same
                                // transaction as the Save.
                                string query = string.Format("UPDATE plazastockissueqty SET MaterialType = '{0}' WHERE FaultNumber = :faultNumber ", MaterialType);
                                int cmd = ls.CreateSQLQuery(query).SetParameter("faultNumber", objData.FaultNumber).ExecuteUpdate();
                            }
                            else
                            {
                                // Returned as a one-element JSON array so the client can read
                                // status and Message the same way as for other alerts.
                                return "[{\"status\": \"alert\", \"Message\":\"Fault No already exist.\"}]";
                            }
                        }
                        else
                        {
                            return "[{\"status\": \"alert\", \"Message\":\"Serial No already exist.\"}]";
                        }
                    }
                    else
                    {
                        // Reloads the row for the update path and copies only the editable fields
                        // onto it. Project, plaza, fault number and approval fields keep their
                        // stored values.
                        var faultyReceived = ls.Query<FaultyReceived>().Where(x => x.ID == objData.ID).FirstOrDefault();
                        if (faultyReceived != null)
                        {
                            faultyReceived.LaneConfigAccessID = objData.LaneConfigAccessID;
                            faultyReceived.MTTHID = objData.MTTHID;
                            faultyReceived.HTYPEID = objData.HTYPEID;
                            faultyReceived.LaneID = objData.LaneID;
                            faultyReceived.AssetNo = objData.AssetNo;
                            faultyReceived.ItemSource = objData.ItemSource;
                            // A serial of "0" from the client means "keep the stored serial"; any
                            // other value, including null, replaces it.
                            faultyReceived.SerialNo = objData.SerialNo == "0" ? faultyReceived.SerialNo : objData.SerialNo;
                            faultyReceived.ModifyDate = DateTime.Now;
                            faultyReceived.ModifyBy = AddedBy;
                            ls.Update(faultyReceived);
                            Msg = CommonMessage.UpdateMessage;
                            SaveFlag = 1;
                            // The update path sets MaterialType on both the stock issue rows and
                            // the faulty-received rows sharing the fault number. The create path
                            // touches only the stock issue rows.
                            string query = string.Format("UPDATE plazastockissueqty SET MaterialType = '{0}' WHERE FaultNumber = :faultNumber ", MaterialType);
                            int cmdRes = ls.CreateSQLQuery(query).SetParameter("faultNumber", objData.FaultNumber).ExecuteUpdate();
                            string query1 = string.Format("UPDATE plazafaultyrecieved SET MaterialType = '{0}' WHERE FaultNumber = :faultNumber ", MaterialType);
                            int cmdRes1 = ls.CreateSQLQuery(query1).SetParameter("faultNumber", objData.FaultNumber).ExecuteUpdate();
                        }
                    }
                    // Commit happens only after every write above succeeded; the info log follows
                    // the commit.
                    lt.Commit();
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Info, "Faulty Received", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    // Any exception in lookup, ID building, save or SQL undoes all writes of this
                    // call and replaces Msg with the generic alert.
                    lt.Rollback();
                    Msg = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Faulty Received", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    ls.Close();
                }
            }
            return Msg;
        }

        /// <summary>
        /// Returns every faulty-received row from GridList as a JSON array, newest added first, or
        /// an empty string if the query fails.
        /// </summary>
        [HttpPost]
        public string Getlist()
        {
            string Data = "";
            using (ISession ls = NHibernateHelper.OpenSession())
            {
                try
                {
                    var query = ls.CreateSQLQuery(FaultyReceivedQueries.GridList);
                    // AliasToBean fills ShowFaultyReceived properties by matching column aliases,
                    // so the aliases in GridList must match those property names.
                    query.SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean<ShowFaultyReceived>());
                    var list = query.List<ShowFaultyReceived>();
                    foreach (var item in list)
                    {
                        // Rows linked to a sub-equipment item with a nonzero material type show no
                        // serial in the grid.
                        if (item.SubEquipmentItem != null && item.MaterialType != 0)
                        {
                            item.SerialNo = "";
                        }
                        // TblId carries the ID as text for the client.
                        item.TblId = Convert.ToString(item.ID);
                    }
                    Data = Newtonsoft.Json.JsonConvert.SerializeObject(list);
                    // Removes every occurrence of the uppercase text NULL from the JSON. JSON
                    // nulls are written in lowercase, so this changes only that text inside string
                    // values.
                    Data = Data.Replace("NULL", "");
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Fetch, "Failed to get the Grid Data of Faulty Received", HttpContext.Session.GetString("UserInfo"), ex.ToString(), 1);
                }
                finally
                {
                    ls.Close();
                }
            }
            return Data;
        }

        /// <summary>
        /// Returns one FaultyReceived record as JSON; when no row matches, SerializeObject(null)
        /// yields the text "null".
        /// </summary>
        [HttpPost]
        public string GetRecord(int id)
        {
            string Data = "";
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            using (ISession ls = NHibernateHelper.OpenSession())
            {
                try
                {
                    var result = ls.Query<FaultyReceived>().Where(x => x.ID == id).FirstOrDefault();
                    Data = Newtonsoft.Json.JsonConvert.SerializeObject(result);
                    // A DateTime at midnight serializes with a "T00:00:00" suffix; removing it
                    // leaves only the date part for the form fields.
                    Data = Data.Replace("T00:00:00", "");
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.View, "Faulty Received", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    ls.Close();
                }
            }
            return Data;
        }
        /// <summary>
        /// Returns candidate serial numbers for a lane config (Id), material header (mttId) and
        /// hardware type (TypeId). querytype picks the source table. Any value other than 0, 2, 3
        /// or 4 returns an empty string.
        /// </summary>
        [HttpPost]
        public string GetComboSerialNo(string Id, string TypeId, string mttId, int querytype, int laneId = 0)
        {
            string Data = "";
            string query = string.Empty;
            using (ISession ls = NHibernateHelper.OpenSession())
            {
                try
                {
                    // Type 0 joins the opening-quantity prefix and header fragment with bound
                    // parameters and the lane ID written directly into the text.
                    if (querytype == 0)
                    {
                        query = string.Format(FaultyReceivedQueries.OpeningSerialNo + ":id and PHO.MTTTIDHT = :mttId and PHO.HTypeID = :typeId and PHO.LaneID=" + laneId.ToString() + FaultyReceivedQueries.OpeningSerialNoHeader + ":id and PMRD.MTTHID = :mttId and PMRD.HTypeID = :typeId and PHO.LaneID=" + laneId.ToString() + " and IsIssue = 1;");
                        IList Items = ls.CreateSQLQuery(query).SetParameter("id", Id).SetParameter("mttId", mttId).SetParameter("typeId", TypeId).List();
                        Data = Newtonsoft.Json.JsonConvert.SerializeObject(Items);
                    }
                    else if (querytype == 2)
                    {
                        // Type 2 lists faulty-received serials for the three keys whose IsRepaired
                        // flag is 0.
                        query = string.Format("select SerialNo from plazafaultyrecieved where LaneConfigAccessID = :id AND MTTHID = :mttId AND HTYPEID = :typeId AND IsRepaired = 0;");
                        IList Items = ls.CreateSQLQuery(query).SetParameter("id", Id).SetParameter("mttId", mttId).SetParameter("typeId", TypeId).List();
                        Data = Newtonsoft.Json.JsonConvert.SerializeObject(Items);
                    }
                    else if (querytype == 3)
                    {
                        // Type 3 lists received-detail serials for the three keys whose IsIssue
                        // flag is 0.
                        query = string.Format("select SerialNo from plazamaterialrecieveddtl where LaneConfigAccessID = :id AND MTTHID = :mttId AND HTYPEID = :typeId AND IsIssue=0;");
                        IList Items = ls.CreateSQLQuery(query).SetParameter("id", Id).SetParameter("mttId", mttId).SetParameter("typeId", TypeId).List();
                        Data = Newtonsoft.Json.JsonConvert.SerializeObject(Items);
                    }
                    else if (querytype == 4)
                    {
                        // Type 4 lists unissued received-detail rows whose header ReceivedType is
                        // 'Repaired' and whose serial is neither 'Expired' nor 'Good'. A laneId of
                        // 0 skips the lane filter; any other value uses the variant that joins
                        // faulty-received rows to filter on their LaneID.
                        if (laneId == 0)
                        {
                            query = string.Format(FaultyReceivedQueries.RepairedSerialNo + ":id AND PMRD.MTTHID = :mttId AND PMRD.HTYPEID = :typeId AND IsIssue=0 AND PMR.ReceivedType='Repaired';");
                        }
                        else
                        {
                            query = string.Format(FaultyReceivedQueries.RepairedSerialNoByLane + ":id AND PMRD.MTTHID = :mttId AND PMRD.HTYPEID = :typeId AND PFR.LaneID=" + laneId.ToString() + " AND IsIssue=0 AND PMR.ReceivedType='Repaired';");
                        }
                        // Because these queries select every column, each item is a row array
                        // rather than a single serial value.
                        IList Items = ls.CreateSQLQuery(query).SetParameter("id", Id).SetParameter("mttId", mttId).SetParameter("typeId", TypeId).List();
                        Data = Newtonsoft.Json.JsonConvert.SerializeObject(Items);
                    }
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Fetch, "Get Combo Serial No", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    ls.Close();
                }
            }
            return Data;
        }

        /// <summary>
        /// Lists AutoFaultNumber values from hardware downtime rows for a lane and lane config,
        /// newest first. type 0 filters on SpareConsumption=1 and Status=3; any other type filters
        /// on Status=6. Both IDs are ints written directly into the SQL text.
        /// </summary>
        [HttpPost]
        public string GetFaultNumber(int laneId, int hardawareId, int type = 0)
        {
            string Data = "";
            using (ISession ls = NHibernateHelper.OpenSession())
            {
                try
                {
                    if (type == 0)
                    {
                        string query = "select AutoFaultNumber from lanehardwaredowntime where LaneID = " + laneId + " and LaneConfigID=" + hardawareId + " And SpareConsumption=1 And Status=3 order by AddedDate desc;";
                        IList Items = ls.CreateSQLQuery(query).List();
                        Data = Newtonsoft.Json.JsonConvert.SerializeObject(Items);
                    }
                    else
                    {
                        string query = "select AutoFaultNumber from lanehardwaredowntime where LaneID = " + laneId + " and LaneConfigID=" + hardawareId + " And Status=6 order by AddedDate desc;";
                        IList Items = ls.CreateSQLQuery(query).List();
                        Data = Newtonsoft.Json.JsonConvert.SerializeObject(Items);
                    }
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Fetch, "CurrentBalance", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    ls.Close();
                }
            }
            return Data;
        }

        /// <summary>
        /// Finds the asset number for a serial: first in opening quantity, then through the GRN
        /// number on received details.
        /// </summary>
        [HttpPost]
        public string GetAssetNo(string serialNo)
        {
            string Data = "";
            using (ISession ls = NHibernateHelper.OpenSession())
            {
                try
                {
                    var item = ls.Query<OpeningQty>().Where(x => x.SerialNo == serialNo).Select(x => x.AssetNo).FirstOrDefault();
                    Data = Newtonsoft.Json.JsonConvert.SerializeObject(item);
                    // The opening-quantity result is serialized before this check. If the fallback
                    // throws, for example when no received-detail row exists and comobItems[0]
                    // fails, the catch leaves that earlier JSON as the result.
                    if (item == "" || item == null)
                    {
                        string query = "select GrnNo from plazamaterialrecieveddtl where SerialNo = :serialNo ";
                        IList comobItems = ls.CreateSQLQuery(query).SetParameter("serialNo", serialNo).List();
                        // Uses the first row's GrnNo as the MaterialReceived ID; any further
                        // matching rows are ignored.
                        var val = ls.Query<MaterialReceived>().Where(x => x.ID == Convert.ToInt64(comobItems[0])).Select(x => x.AssetNo).FirstOrDefault();
                        Data = Newtonsoft.Json.JsonConvert.SerializeObject(val);
                    }
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Fetch, "GetAssetNo", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    ls.Close();
                }
            }
            return Data;
        }

        /// <summary>
        /// Returns the serial numbers issued from stock under a fault number as a JSON array of
        /// strings.
        /// </summary>
        [HttpPost]
        public string GetFaultySerialNo(string faultNo)
        {
            string Data = "";
            string query = string.Empty;
            using (ISession ls = NHibernateHelper.OpenSession())
            {
                try
                {
                    query = "select SerialNo from plazastockissueqty where FaultNumber = :faultNo; ";
                    IList Items = ls.CreateSQLQuery(query).SetParameter("faultNo", faultNo).List();
                    Data = Newtonsoft.Json.JsonConvert.SerializeObject(Items);
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Fetch, "Get Combo Serial No", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    ls.Close();
                }
            }
            return Data;
        }

        /// <summary>
        /// Returns downtime details for one fault number, mapped onto ShowHardwareDownTime, as a
        /// JSON array.
        /// </summary>
        [HttpPost]
        public string GetHardwareDownTimeDetail(int faultNumber)
        {
            string Data = "";
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            using (ISession ls = NHibernateHelper.OpenSession())
            {
                try
                {
                    // HardwareDownTime ends with "Autofaultnumber = ", so the int fault number is
                    // appended as the filter value.
                    string query = FaultyReceivedQueries.HardwareDownTime + faultNumber.ToString() + " ";
                    var que = ls.CreateSQLQuery(query);
                    que.SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean<ShowHardwareDownTime>());
                    var lst = que.List<ShowHardwareDownTime>();
                    Data = Newtonsoft.Json.JsonConvert.SerializeObject(lst);
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.View, "Faulty Hardware Downtime Detail", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    ls.Close();
                }
            }
            return Data;
        }

        /// <summary>
        /// Returns the MaterialType values of the stock issue rows for a fault number as a JSON
        /// array; the long is written directly into the SQL text.
        /// </summary>
        [HttpPost]
        public string GetMaterialType(long faultNo)
        {
            string res = "";
            using (ISession ls = NHibernateHelper.OpenSession())
            {
                try
                {
                    string query = "select MaterialType from plazastockissueqty where FaultNumber = " + faultNo + ";";
                    IList comobItems = ls.CreateSQLQuery(query).List();
                    res = Newtonsoft.Json.JsonConvert.SerializeObject(comobItems);
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Fetch, "GetMaterialType", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    ls.Close();
                }
            }
            return res;
        }

        /// <summary>
        /// Result shape for the downtime detail query. Status holds the status name from
        /// masterstatus and UPReason the reason description from lanemvrreason, not their IDs.
        /// </summary>
        public class ShowHardwareDownTime
        {
            public virtual DateTime DownTime { get; set; }
            public virtual DateTime UpTime { get; set; }
            public virtual string DownReason { get; set; }
            public virtual string UPReason { get; set; }
            public virtual string Status { get; set; }
            public virtual int ApproverStatus { get; set; }
        }
    }

    /// <summary>
    /// SQL text used by the controller. Several constants end just after "=" so the caller can
    /// append a parameter or value.
    /// </summary>
    internal static class FaultyReceivedQueries
    {
        /// <summary>
        /// Grid query. It left-joins lane, cost center, project, lane config, material, hardware
        /// type, employee and stock issue data onto each faulty-received row. LastUpdate is
        /// ModifyDate when set, otherwise AddedDate.
        /// </summary>
        public static readonly string GridList = "select PFR.*,MTT.Material Type,MTTH.MaterialTypeText as item_name,HT.Name As HardwareType,PFR.FaultNumber FaultyNumber,PlazaCostCenter,Lanename,LC.Name as equipment,Case When PFR.ModifyDate is null then PFR.AddedDate else PFR.ModifyDate End as LastUpdate,LC.Name as location,P.Name as Project,ME.Name AddedByName,ME2.Name ModifiedByName,PI.SubEquipmentItem,PLSQ.MaterialType  from plazafaultyrecieved  PFR left join  mlane ML on PFR.LaneID = ML.ID left join mtollplazacostcenter CCM on CCM.Id = ML.TollPlazaCCID left join plazalane PL on PL.LaneType = ML.LaneType left join mprojects P on P.ID = PL.ProjectID left join laneconfigaccess LC on LC.ID = PFR.LaneConfigAccessID left join mmaterialtype MTT on PFR.MTID = MTT.ID left join mmaterialtypeheader MTTH on PFR.MTTHID = MTTH.ID left join mhardwaretype HT on PFR.HTYPEID = HT.ID left join  mastersemployee ME on PFR.AddedBy = ME.ID left join mastersemployee ME2  on PFR.ModifyBy = ME2.ID left join  materialinwardoutwarditems PI  on PFR.SeqNo = PI.ItemSeqNo left join plazastockissueqty PLSQ ON PLSQ.FaultNumber = PFR.FaultNumber order by PFR.AddedDate desc;";
        /// <summary>
        /// Prefix for querytype 0: opening-quantity serials excluding those recorded in lane and
        /// hardware config history for the asset ownership ID that follows.
        /// </summary>
        public static readonly string OpeningSerialNo = "select OQ.SerialNo from openingqty OQ where OQ.SerialNo not in(select HT.MHardwareSerialNo from laneconfigitemhistory LH inner join hardwareconfigitemhistory HT ON HT.ID = LH.ItemMVLNew where HT.AssetOwnerShipID = ";
        public static readonly string OpeningSerialNoHeader = " AND OQ.MTTHID = ";
        /// <summary>
        /// Prefix for querytype 4 without a lane filter; the caller appends the lane config ID and
        /// the remaining conditions.
        /// </summary>
        public static readonly string RepairedSerialNo = "select * from plazamaterialrecieveddtl PMRD left join plazamaterialrecievedhdr PMR ON PMRD.TRANNO = PMR.TranNo WHERE PMRD.SerialNo NOT in('Expired','Good')  AND PMRD.LaneConfigAccessID = ";
        public static readonly string RepairedSerialNoByLane = "select * from plazamaterialrecieveddtl PMRD left join plazafaultyrecieved PFR ON PMRD.FaultNumber = PFR.FaultNumber left join plazamaterialrecievedhdr PMR ON PMRD.TRANNO = PMR.TranNo WHERE PMRD.SerialNo NOT in('Expired','Good')  AND PMRD.LaneConfigAccessID = ";
        /// <summary>
        /// Prefix for the downtime detail query. Status and UPReason are resolved to text through
        /// masterstatus (LaneHardwareDownTime entries) and lanemvrreason rows with MVRStatus = 1.
        /// </summary>
        public static readonly string HardwareDownTime = "select * from lanehardwaredowntime a join  (select AutoFaultNumber,DownTime,UpTime,tblStatus.Name as Status, DownReason,MRR.Description as UPReason,ApproverStatus from lanehardwaredowntime left join   (select * from masterstatus where TableName ='LaneHardwareDownTime') tblStatus on tblStatus.ID=lanehardwaredowntime.status left join (select ID, Description from lanemvrreason where MVRStatus = 1 group by Code ) MRR ON lanehardwaredowntime.UPReason = MRR.ID  where Autofaultnumber = ";
    }
}
