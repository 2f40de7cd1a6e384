/*
 * Serves an inventory screen for issuing material: it renders the page, returns issue records and
 * lookup data as JSON strings, and saves issues. Each action opens its own NHibernate session,
 * logs any exception through CommonLibrary.WriteLog and closes the session in a finally block.
 * CreateOrUpdate is the only action that writes. In one transaction it inserts or updates an issue
 * record, flags the matching received-detail rows as issued, and for new issues deducts the
 * quantity from the item current-stock row. When a read action fails, it logs the error and
 * returns an empty string instead of throwing.
 */
using Microsoft.AspNetCore.Mvc;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.Web.Controllers;
using RalleLor.TMS.CommonLibrary.Inventry.Models;
using NHibernate;
using NHibernate.Transform;
using System.Text;
using Newtonsoft.Json;
using System.Collections;
using System.Collections.Generic;
using FluentNHibernate.Conventions;
using static RalleLor.TMS.CommonLibrary.CommonLibrary;
using System;
using System.Linq;
using Microsoft.AspNetCore.Http;


namespace RalleLor.TMS.Web.Areas.Inventry.Controllers
{
    public class IssueQuantityController : Controller
    {
       
        /// <summary>
        /// Builds the page through HelperController.OpenPage from the view, the session login and
        /// the request path. It exposes the login's GeneralParamList to the view, or null when no
        /// login is stored.
        /// </summary>
        public IActionResult Index()
        {
            LoginInfo objLogin = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            var page = new HelperController().OpenPage(View(), objLogin, this.Request.Path.ToString());
            ViewBag.GeneralParameter = objLogin?.GeneralParamList;
            HttpContext.Session.SetObjectAsJson("LoginInfo", objLogin);
            return page;
        }

        #region Get List

        [HttpPost]
        public string Getlist()
        {

            string strjsondata = "";
            using (var objSession = NHibernateHelper.OpenSession())
            {
                try
                {
                    string Query = Selectquery.SelectIssueQuantity();
                    // AliasToBean fills properties by matching column aliases, so each alias in
                    // the query must equal a property name on GetIssueQuantity.
                    var issueQuery = objSession.CreateSQLQuery(Query).SetResultTransformer(Transformers.AliasToBean<GetIssueQuantity>());
                    IList<GetIssueQuantity> lst = issueQuery.List<GetIssueQuantity>();
                    var jsondata = lst.ToList();
                    strjsondata = JsonConvert.SerializeObject(jsondata);
                }
                catch (Exception e)
                {
                    CommonLibrary.CommonLibrary.WriteLog(LogType.Display, "Failed to get the Record of Issue Quantity", HttpContext.Session.GetString("UserInfo"), e.Message, 1);
                }
                finally
                {
                    objSession.Close();
                }
            }
            return strjsondata;

        }
        #endregion


        #region  CreateOrupdate


        [HttpPost]
        public string CreateOrUpdate(IssueQuantity objissue, bool checkDupli, int IsReplaceSerial, string ReplaceSerialNo)
        {
            string strmsg = "";
            using (var objSession = NHibernateHelper.OpenSession())
            {
                using (var objTransaction = objSession.BeginTransaction())
                {
                    try
                    {
                        var objLogin = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        // The ConfigDefaultState parameter decides the approval state of new
                        // issues. If the row is missing, MGP is null, and reading MGP.DefaultValue
                        // throws into the catch, which rolls back.
                        MGeneralParameters? MGP = objSession.Query<MGeneralParameters>().Where(x => x.ID.Equals((int)GeneralParameters.ConfigDefaultState)).FirstOrDefault();
                        int userid = Convert.ToInt32(objLogin.UserID);
                        // A null rec marks the insert path. This includes an ID of 0 or any ID the
                        // client sends that is not stored.
                        var rec = objSession.Query<IssueQuantity>().Where(x => x.ID == objissue.ID).FirstOrDefault();
                        string sno = "";
                        if (rec == null)
                        {

                            // Collects existing issues that already use the submitted serial, to
                            // reject duplicates on insert.
                            var record = objSession.Query<IssueQuantity>().Where(x => x.SerialNo == objissue.SerialNo).ToList();
                            if (record.Count != 0)
                            {
                                // Duplicates are ignored when the first match has MaterialType 3
                                // or the new issue is for sub-equipment (SubEquipID not 0). Only
                                // record[0] is tested, so the other matches do not affect this
                                // choice.
                                if (record[0].MaterialType == 3 || objissue.SubEquipID != 0) 
                                {
                                    record.Clear();
                                }
                            }
                            if (record.Count == 0)
                            {
                                // The new ID is one more than the current maximum. For an empty
                                // table Max returns null, so the ID is 1; with a maximum of 41 it
                                // is 42.
                                var id = objSession.Query<IssueQuantity>().Max(x => (int?)x.ID);
                                objissue.ID = id == null ? 1 : Convert.ToInt32(id) + 1;
                                objissue.ProjectID = objLogin.ProjectID;
                                objissue.PlazaID = objLogin.PlazaID;
                                objissue.AddedDate = DateTime.Now;
                                objissue.AddedBy = userid;
                                // A DefaultValue of "1" stores the issue as pending (isApproved
                                // 0). Any other value stores it as approved (1).
                                objissue.isApproved = Convert.ToInt32(MGP.DefaultValue == "1" ? 0 : 1);
                                objissue.MaterialType = 0;
                                // The approver and date are stamped only when DefaultValue
                                // converts to 0. A value of "2" therefore gives isApproved 1 with
                                // no approver, and a value that is not numeric throws and rolls
                                // back.
                                if(Convert.ToInt32(MGP.DefaultValue) == 0)
                                {
                                     objissue.ApprovedBy = objLogin.UserID;
                                     objissue.ApprovedDate = DateTime.Now;
                                }
                                // Merge does not write at once; the insert is flushed when the
                                // transaction commits.
                                objSession.Merge(objissue);
                                strmsg = CommonMessage.SaveMessage;

                                // Only main-equipment issues (SubEquipID 0) must match a
                                // received-detail row with the same lane, MTTHID, HTYPEID and
                                // serial. Without a match the method returns an alert.
                                if (objissue.SubEquipID == 0)
                                {
                                    var objcmpgrnrecord = objSession.Query<MaterialReceivedDtl>().Where(x => x.LaneConfigAccessID.Equals(objissue.LaneConfigAccessID) && x.MTTHID.Equals(objissue.MTTHID) && x.HTYPEID.Equals(objissue.HTYPEID) && x.SerialNo.Equals(objissue.SerialNo)).FirstOrDefault();
                                    if (objcmpgrnrecord != null)
                                    {
                                      
                                        // The detached copy carries the stored row's ID, so Merge
                                        // updates that row with IsIssue 1. Merge copies every
                                        // mapped property, so any property not set here is written
                                        // with its default value.
                                        MaterialReceivedDtl objgrn = new MaterialReceivedDtl();
                                        objgrn.ProjectID = objcmpgrnrecord.ProjectID;
                                        objgrn.PlazaID = objcmpgrnrecord.PlazaID;
                                        objgrn.ID = objcmpgrnrecord.ID;
                                        objgrn.LaneConfigAccessID = objcmpgrnrecord.LaneConfigAccessID;
                                        objgrn.GrnNo = objcmpgrnrecord.GrnNo;
                                        objgrn.MTTHID = objcmpgrnrecord.MTTHID;
                                        objgrn.HTYPEID = objcmpgrnrecord.HTYPEID;
                                        objgrn.SerialNo = objcmpgrnrecord.SerialNo;
                                        objgrn.AddedBy = objcmpgrnrecord.AddedBy;
                                        objgrn.AddedDate = objcmpgrnrecord.AddedDate;
                                        objgrn.IsIssue = 1;
                                        objSession.Merge(objgrn);
                                    }
                                    else { return "[{\"status\": \"alert\", \"Message\":\"There is no Item for this Serial No.\"}]"; }
                                }
                            }
                            else { return "[{\"status\": \"alert\", \"Message\":\"Serial No already exist.\"}]"; }

                        }
                        
                        else if (!checkDupli)
                        {
                            // The update keeps ID, project, plaza, creator and approval fields
                            // from the stored record and ignores the client's values for them.
                            // Only the modify stamp is refreshed.
                            objissue.ID = rec.ID;
                            objissue.ProjectID = rec.ProjectID;
                            objissue.PlazaID = rec.PlazaID;
                            objissue.AddedBy = rec.AddedBy;
                            objissue.AddedDate = rec.AddedDate;
                            objissue.isApproved = rec.isApproved;
                            objissue.ApprovedDate = rec.ApprovedDate;
                            objissue.ApprovedBy = rec.ApprovedBy;
                            objissue.ModifyDate = DateTime.Now;
                            objissue.ModifyBy = userid;
                            // sno keeps the serial the record had before the update; the serial
                            // swap below releases that old serial.
                            sno = rec.SerialNo;
                            objissue.MaterialType =rec.MaterialType;
                            // The replacement serial is not checked against other issues, and
                            // updates never touch the current stock.
                            if (IsReplaceSerial == 1)
                            {
                                objissue.SerialNo = ReplaceSerialNo;
                            }

                            objSession.Merge(objissue);

                            if (IsReplaceSerial == 1)
                            {
                                // Swaps the received-detail flags in one batch. Replacing serial A
                                // with B sets B's rows to IsIssue 1 and A's rows back to 0, so
                                // GeSerialNumber offers A again.
                                string listedit = "UPDATE plazamaterialrecieveddtl SET IsIssue = 1 WHERE SerialNo = :replaceSerialNo; ";
                                string listview = "UPDATE plazamaterialrecieveddtl SET IsIssue = 0 WHERE SerialNo = :oldSerialNo; ";
                                int getResult = objSession.CreateSQLQuery(listedit + listview).SetParameter("replaceSerialNo", ReplaceSerialNo).SetParameter("oldSerialNo", sno).ExecuteUpdate();
                            }

                            strmsg = CommonMessage.UpdateMessage;
                        }
                        else if (checkDupli)
                        {
                            // Any issue already holding the submitted serial blocks this update,
                            // including the record itself. Resubmitting with the record's
                            // unchanged serial therefore returns the alert.
                            var record = objSession.Query<IssueQuantity>().Where(x => x.SerialNo == objissue.SerialNo).ToList();
                            if (record.Count == 0)
                            {

                                objissue.ID = rec.ID;
                                objissue.ProjectID = rec.ProjectID;
                                objissue.PlazaID = rec.PlazaID;
                                objissue.AddedBy = rec.AddedBy;
                                objissue.AddedDate = rec.AddedDate;
                                objissue.isApproved = rec.isApproved;
                                objissue.ApprovedDate = rec.ApprovedDate;
                                objissue.ApprovedBy = rec.ApprovedBy;
                                objissue.ModifyDate = DateTime.Now;
                                objissue.MaterialType = rec.MaterialType;
                                objissue.ModifyBy = userid;

                                objSession.Merge(objissue);
                                strmsg = CommonMessage.UpdateMessage;
                            }
                            else { return "[{\"status\": \"alert\", \"Message\":\"Serial No already exist.\"}]"; }
                        }
                        // Runs on every path that did not return early, before the stock step.
                        CommonLibrary.CommonLibrary.WriteLog(LogType.Save, "IssueQuantity", HttpContext.Session.GetString("UserInfo"), "", 1);



                        // Stock is adjusted only for new issues; updating an issue leaves the
                        // balance untouched.
                        if (rec == null)
                        {
                            
                            ItemCurrentStock objstock = new ItemCurrentStock();
                            var maxid = objSession.Query<ItemCurrentStock>().Max(x => (int?)x.ID);
                            // SubEquipID null on the stock row is compared as 0, so a
                            // main-equipment issue with SubEquipID 0 matches rows that have no
                            // sub-equipment. GetCurrentBalance applies the same rule with IfNull.
                            var currentid = objSession.Query<ItemCurrentStock>().Where(x => x.LaneConfigAccessID.Equals(objissue.LaneConfigAccessID) && x.MTTHID.Equals(objissue.MTTHID) && x.HTYPEID.Equals(objissue.HTYPEID) && (x.SubEquipID == null ? 0 : x.SubEquipID) == objissue.SubEquipID).FirstOrDefault();

                            // When no stock row matches, the issue is still saved and no stock row
                            // is created.
                            if (currentid != null)
                            {
                                int localBalance = Convert.ToInt32(currentid.CurrentBalance);
                                objstock.ProjectID = currentid.ProjectID;
                                objstock.PlazaID = currentid.PlazaID;
                                objstock.ID = currentid.ID;
                                objstock.LaneConfigAccessID = currentid.LaneConfigAccessID;
                                objstock.MTTHID = currentid.MTTHID;
                                objstock.HTYPEID = currentid.HTYPEID;
                                // Worked example: a row with IssueQTY 4 and CurrentBalance 10 that
                                // receives an issue of 3 ends with IssueQTY 7 and CurrentBalance
                                // 7. ReceivedQTY and OPQTY are carried over unchanged.
                                objstock.IssueQTY = currentid.IssueQTY + objissue.IssueQTY;
                                objstock.CurrentBalance = localBalance - objissue.IssueQTY;
                                objstock.ReceivedQTY = currentid.ReceivedQTY;
                                objstock.OPQTY = currentid.OPQTY;
                                // AddedBy and AddedDate on the stock row are replaced with the
                                // current user and time on each issue.
                                objstock.AddedBy = objLogin.UserID;
                                objstock.AddedDate = DateTime.Now;
                               objstock.SubEquipID = currentid.SubEquipID;

                                objSession.Merge(objstock);
                                
                            }
                            CommonLibrary.CommonLibrary.WriteLog(LogType.Report, "Item Current Stock", HttpContext.Session.GetString("UserInfo"), "", 1);
                           

                        }

                        

                        // Commit flushes every Merge in this request together: the issue, the
                        // received-detail flag and the stock row.
                        objTransaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        // Any exception in the steps above, such as a null login or a bad
                        // parameter value, undoes all pending writes.
                        objTransaction.Rollback();
                        strmsg = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                        CommonLibrary.CommonLibrary.WriteLog(LogType.Rollback, "IssueQuantity", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                    }
                    finally
                    {
                        objSession.Close();

                    }
                }
            }
            return strmsg;
        }



        #endregion

        #region getrecord
        [HttpPost]
        public string GetRecord(int id)
        {
            string strrespdata = "";
            var objLogin = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            using (var objSession = NHibernateHelper.OpenSession())
            {
                try
                {

                    var record = objSession.Query<IssueQuantity>().Where(x => x.ID == id).SingleOrDefault();
                    strrespdata = JsonConvert.SerializeObject(record);
                    // Json.NET writes DateTime values as ISO text with a T separator. Removing
                    // "T00:00:00" leaves only the date for values at midnight; values with any
                    // other time keep their time part.
                    strrespdata = strrespdata.Replace("T00:00:00", "");
                }

                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(LogType.Get, "IssueQuantity", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    objSession.Close();
                }
            }
            return strrespdata;
        }

        #endregion

        




        #region getCurrentBalance
        [HttpPost]
        public string GetCurrentBalance(int ID,int TypeID,int MTTID,int SubEquipId)
        {
            string strjsondata = "";
            using (var objSession = NHibernateHelper.OpenSession())
            {
                try
                {
                    // The text from SelectCurrentBalance must end inside a WHERE clause, because
                    // the filters are appended with " and ". IfNull(SubEquipID,0) treats a missing
                    // sub-equipment as 0, like the stock match in CreateOrUpdate.
                    string query = Selectquery.SelectCurrentBalance(ID)+" and MTTHID="+MTTID.ToString()+" and HTYPEID = "+ TypeID.ToString() +" and IfNull(SubEquipID,0) = "+SubEquipId.ToString()+";";
                    var sqlQuery = objSession.CreateSQLQuery(query).SetResultTransformer(Transformers.AliasToBean<GetCurrentBalance>());
                    IList<GetCurrentBalance> lst = sqlQuery.List<GetCurrentBalance>();
                    var jsondata = lst.ToList();
                    strjsondata = JsonConvert.SerializeObject(jsondata);
                }
                catch (Exception e)
                {
                    CommonLibrary.CommonLibrary.WriteLog(LogType.Display, "CurrentBalance", HttpContext.Session.GetString("UserInfo"), e.Message, 1);
                }
                finally
                {
                    objSession.Close();
                }
            }
            return strjsondata;

        }
        #endregion




        #region Get GrnNo
        [HttpPost]
        public string GetGrn(int LaneConfigAccessID,int MTTHID,int HTYPEID)
        {
            string strjsondata = "";
            using (var objSession = NHibernateHelper.OpenSession())
            {
                try
                {
                    string Query = "select GrnNo from plazamaterialrecieveddtl where LaneConfigAccessID ="+ LaneConfigAccessID.ToString() +" and MTTHID ="+ MTTHID.ToString() +" and HTYPEID="+ HTYPEID.ToString() +";";
                    var sqlQuery = objSession.CreateSQLQuery(Query).SetResultTransformer(Transformers.AliasToBean<MaterialReceivedDtl>());
                    IList<MaterialReceivedDtl> lst = sqlQuery.List<MaterialReceivedDtl>();
                    var jsondata = lst.ToList();
                    strjsondata = JsonConvert.SerializeObject(jsondata);
                }
                catch (Exception e)
                {
                    CommonLibrary.CommonLibrary.WriteLog(LogType.Display, "SerialNumber", HttpContext.Session.GetString("UserInfo"), e.Message, 1);
                }
                finally
                {
                    objSession.Close();
                }
            }
            return strjsondata;
        }
        #endregion

        #region GetSerialNumber


        [HttpPost]
        public string GeSerialNumber(int ID, int MTTHID, int HTYPEID)
        {
            string strjsondata = "";
            using (var objSession = NHibernateHelper.OpenSession())
            {
                try
                {
                    string Query = " select SerialNo from plazamaterialrecieveddtl where LaneConfigAccessID =" + ID.ToString() + " and MTTHID =" + MTTHID.ToString() + " and HTYPEID=" + HTYPEID.ToString() +" AND IsIssue=0;";
                    var sqlQuery = objSession.CreateSQLQuery(Query).SetResultTransformer(Transformers.AliasToBean<MaterialReceivedDtl>());
                    IList<MaterialReceivedDtl> lst = sqlQuery.List<MaterialReceivedDtl>();
                    var jsondata = lst.ToList();
                    strjsondata = JsonConvert.SerializeObject(jsondata);
                }
                catch (Exception e)
                {
                    CommonLibrary.CommonLibrary.WriteLog(LogType.Display, "SerialNumber", HttpContext.Session.GetString("UserInfo"), e.Message, 1);
                }
                finally
                {
                    objSession.Close();
                }
            }
            return strjsondata;

        }
        #endregion 

        #region GetRecieveData


        /// <summary>
        /// Result shape for the receive-stock query in GetRecieveData. AliasToBean needs each
        /// column alias from GetSelectRecieveStock to match one of these property names.
        /// </summary>
        public class GetRecieveDetails
        {
            public virtual int LaneConfigAccessID { get; set; }
            public virtual int MTTHID { get; set; }
            public virtual int HTYPEID { get; set; }
            public virtual decimal? MRP { get; set; }
            public virtual string VendorName { get; set; }
            public virtual string VendorCode { get; set; }
            public virtual string AssetNo { get; set; }
            public virtual string Make { get; set; }
            public virtual string Model { get; set; }
            public virtual string Scope { get; set; }
            public virtual string Remarks { get; set; }
        }
        [HttpPost]
        public string GetRecieveData(string SerialNo)
        {
            string strjsondata = "";
            using (var objSession = NHibernateHelper.OpenSession())
            {
                try 
                {
                    var Grn = objSession.Query<MaterialReceivedDtl>().Where(x => x.SerialNo == SerialNo).ToList();
                    var record = objSession.Query<OpeningQty>().Where(x => x.GrnNo == Grn[0].GrnNo).ToList();
                    strjsondata = JsonConvert.SerializeObject(record);
                    if (record.Count == 0) 
                    {
                        // Fetches the GRN again through SQL. Only the first value, iGrnNo[0], is
                        // used as the parameter.
                        string GrnQuery = "select GrnNo from plazamaterialrecieveddtl where SerialNo = :serialNo ";
                        IList iGrnNo = objSession.CreateSQLQuery(GrnQuery).SetParameter("serialNo", SerialNo).List();
                        // The text from GetSelectRecieveStock must end where a GRN value is
                        // expected, since the :grnNo placeholder is appended directly after it.
                        string query = Selectquery.GetSelectRecieveStock() + ":grnNo;";
                        var sqlQuery = objSession.CreateSQLQuery(query).SetParameter("grnNo", iGrnNo[0]).SetResultTransformer(Transformers.AliasToBean<GetRecieveDetails>());
                        IList<GetRecieveDetails> lst = sqlQuery.List<GetRecieveDetails>();
                        var jsondata = lst.ToList();
                        strjsondata = JsonConvert.SerializeObject(jsondata);
                    }
                }
                catch (Exception e)
                {
                    CommonLibrary.CommonLibrary.WriteLog(LogType.Display, "GetRecieveData", HttpContext.Session.GetString("UserInfo"), e.Message, 1);
                }
                finally
                {
                    objSession.Close();
                }
            }
            return strjsondata;
        }
        #endregion

        #region IsClosedFault
        [HttpPost]
        public string IsClose(string autoFaultNo)
        {
            string strjsondata = "";
            using (var objSession = NHibernateHelper.OpenSession())
            {
                try
                {
                    string Query = " Select Ifnull(ApproverStatus,0) from lanehardwaredowntime where AutoFaultNumber= :autoFaultNo ;";
                    IList iapproved = objSession.CreateSQLQuery(Query).SetParameter("autoFaultNo", autoFaultNo).List();
                    strjsondata = JsonConvert.SerializeObject(iapproved);

                }
                catch (Exception e)
                {
                    CommonLibrary.CommonLibrary.WriteLog(LogType.Display, "IsClose", HttpContext.Session.GetString("UserInfo"), e.Message, 1);
                }
                finally
                {
                    objSession.Close();
                }
            }
            return strjsondata;
        }
        #endregion
    }
}
