/*
 * Serves an inventory current-stock page and two POST endpoints that run raw SQL through
 * NHibernate and return the rows as JSON strings. Getlist maps every row of a single query onto
 * CurrentStockDetail. GetStockDetailPopup runs up to three filtered queries in one session and
 * packs their opening, received and issued rows into one ShowStockDetail. Both endpoints open
 * their own session per request, log any exception through CommonLibrary.WriteLog, and then return
 * an empty string instead of throwing. SendResp answers a fixed route with a JSON envelope built
 * around the text of a local file.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.VisualBasic;
using NHibernate;
using NHibernate.Engine.Query;
using NHibernate.Hql.Ast.ANTLR;
using NHibernate.Mapping;
using NHibernate.SqlCommand;
using NHibernate.Tool.hbm2ddl;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.Web.Controllers;
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Microsoft.AspNetCore.SignalR;
using NHibernate.Type;
namespace RalleLor.TMS.Web.Areas.Inventry.Controllers
{
    public class CurrentStockController : Controller
    {

        public IActionResult Index()
        {
            // The login object is read from session under the key "LoginInfo" and written back
            // under the same key once the page result is built.
            LoginInfo li = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

            #region "Hide/Show/Disable Button according to user permission"

            // HelperController.OpenPage gets the view, the login info and the request path, and
            // its result is what the action returns.
            IActionResult vr = new HelperController().OpenPage(View(), li, Request.Path.ToString());

            #endregion

            HttpContext.Session.SetObjectAsJson("LoginInfo", li);
            return vr;
        }
        #region "Veriables"

        /// <summary>
        /// Payload returned by GetStockDetailPopup, with one list per transaction kind.
        /// </summary>
        public class ShowStockDetail
        {
            public virtual List<OpeningDetail> OpeningType { get; set; }
            public virtual List<ReceiveDetail> ReceiveType { get; set; }
            public virtual List<IssueDetail> IssueType { get; set; }
        }
        /// <summary>
        /// Row shape for the opening-stock query; AliasToBean fills these properties from result
        /// columns whose aliases match the property names.
        /// </summary>
        public class OpeningDetail
        {
            public virtual int HDOPID { get; set; }
            public virtual int LaneID { get; set; }
            public virtual int MTTTIDHT { get; set; }
            public virtual int HTypeID { get; set; }
            public virtual string Description { get; set; }
            public virtual int OPQTY { get; set; }
            public virtual string AddedDate { get; set; }
        }
        /// <summary>
        /// Row shape for the received-stock query, filled by alias the same way.
        /// </summary>
        public class ReceiveDetail
        {
            public virtual int LaneConfigAccessID { get; set; }
            public virtual int MTTHID { get; set; }
            public virtual int HTYPEID { get; set; }
            public virtual string Description { get; set; }
            public virtual int ReceivedQTY { get; set; }
            public virtual string AddedDate { get; set; }
        }
        /// <summary>
        /// Row shape for the issued-stock query, filled by alias the same way.
        /// </summary>
        public class IssueDetail
        {
            public virtual int LaneConfigAccessID { get; set; }
            public virtual int LaneID { get; set; }
            public virtual int MTTHID { get; set; }
            public virtual int HTYPEID { get; set; }
            public virtual string Description { get; set; }
            public virtual int IssueQTY { get; set; }
            public virtual string AddedDate { get; set; }
        }


        /// <summary>
        /// Row shape for the Getlist query; every column the query returns needs an alias matching
        /// one of these property names for AliasToBean to fill it.
        /// </summary>
        public class CurrentStockDetail
        {
            public virtual int ProjectID { get; set; }
            public virtual int PlazaID { get; set; }
            public virtual int CurrentStockID { get; set; }
            public virtual int LaneConfigAccessID { get; set; }
            public virtual int MTTHID { get; set; }
            public virtual int HTYPEID { get; set; }
            public virtual string EquipmentType { get; set; }
            public virtual string Items { get; set; }
            public virtual string SubEquipmentItem { get; set; }
            public virtual int OpeningQty { get; set; }
            public virtual int ReceivedQty { get; set; }
            public virtual int IssueQty { get; set; }
            public virtual int StockTransferQty { get; set; }
            public virtual int StockReceivedQty { get; set; }
            public virtual int CurrentBalance { get; set; }
            public virtual int SubEquipID {  get; set; }
        }
        #endregion
        #region "Logic"

        [HttpPost]
        public string Getlist()
        {
            string jsondata = string.Empty;
            string qr = string.Empty;
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // The query text is taken as it stands, with nothing appended, so each stock
                    // row it yields becomes one CurrentStockDetail.
                    qr = af.gtr.s;
                    var sqlQuery = session.CreateSQLQuery(qr)
                         .SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean<CurrentStockDetail>());
                    var usDets = sqlQuery.List<CurrentStockDetail>();
                    jsondata = JsonConvert.SerializeObject(usDets);
                    return jsondata;
                }
                catch (Exception ex)
                {
                    // The log message refers to a hardware detail method, but it is the one
                    // written when Getlist fails; the caller then gets an empty string, not an
                    // error status.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Web, "Failed to get the Lane Hardware Detail GetHardwareDetail()", HttpContext.Session.GetString("UserInfo"), ex.ToString(), 1);
                    return jsondata;
                }
                finally
                {
                    // The session is closed here on both the success and the failure path, before
                    // the using block disposes it.
                    session.Close();
                }
            }
        }
        [HttpPost]
        public string GetStockDetailPopup(int id, int mtthId, int typeId, int subEquipId)
        {
            string jsondata = string.Empty;
            string qr = string.Empty;
            ShowStockDetail sd = new ShowStockDetail();
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                   var settingvalue = session.Query<MGeneralParameters>().Where(x => x.ID == 21).ToList();

                    // Opening stock is only looked up when subEquipId is 0; that query has no
                    // sub-equipment filter.
                    if (subEquipId == 0)
                    {
                        // Example: id=5, mtthId=3, typeId=7 appends "5 AND PHO.MTTTIDHT=3 AND
                        // PHO.HTypeID=7 " to the prefix, so the prefix must end where an id value
                        // is expected.
                        qr = af.gtu.s + id.ToString() + " AND PHO.MTTTIDHT="+mtthId.ToString()+" AND PHO.HTypeID="+typeId.ToString()+" ";
                        var sqlQuery = session.CreateSQLQuery(qr)
                            .SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean<OpeningDetail>());
                        var usDets = sqlQuery.List<OpeningDetail>();
                        sd.OpeningType = usDets.ToList();
                    }
                    else
                    {
                        // When a sub-equipment is chosen, an empty list is used so the JSON still
                        // carries an OpeningType array and not null.
                        List<OpeningDetail> openDet = new List<OpeningDetail>();
                        sd.OpeningType = openDet;
                    }
                   

                    // IfNull makes rows with no SubEquipID compare as 0, so subEquipId=0 selects
                    // exactly those rows. Example: subEquipId=0 adds "AND
                    // IfNull(PMR.SubEquipID,0)=0".
                    qr = af.gty.s + id.ToString() + " AND PMR.MTTHID="+mtthId.ToString()+" AND PMR.HTYPEID="+typeId.ToString()+" AND IfNull(PMR.SubEquipID,0)="+subEquipId.ToString()+" ";
                    var sqlQuery1 = session.CreateSQLQuery(qr)
                        .SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean<ReceiveDetail>());
                    var usDets1 = sqlQuery1.List<ReceiveDetail>();
                    sd.ReceiveType = usDets1.ToList();

                    // Issued rows use the same id, type and sub-equipment filters as received
                    // rows, against the PSI alias.
                    qr = af.gtz.s + id.ToString() + " AND PSI.MTTHID=" + mtthId.ToString() + " AND PSI.HTYPEID=" + typeId.ToString() + " AND IfNull(PSI.SubEquipID,0)=" + subEquipId.ToString() + " ";
                    var sqlQuery2 = session.CreateSQLQuery(qr)
                        .SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean<IssueDetail>());
                    var usDets2 = sqlQuery2.List<IssueDetail>();
                    sd.IssueType = usDets2.ToList();

                    // jsondata is assigned only here, so if anything above throws, the catch block
                    // returns the initial empty string.
                    jsondata = JsonConvert.SerializeObject(sd);
                    return jsondata;
                }
                catch (Exception ex)
                {
                    // Any failure in the three queries or in serialization ends here, and the
                    // client receives an empty string.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Web, "Failed to get the Stock Details GetStockDetailPopup()", HttpContext.Session.GetString("UserInfo"), ex.ToString(), 1);
                    return jsondata;
                }
                finally
                {
                    session.Close();
                }
            }
        }

        //---------FOR SELF TESTING-----returns a stored bank response XML file----------
        [HttpPost]
        [Route("msi/check_transaction/1.0/")]
        public string SendResp()
        {
            // The file is read on every call. If it is missing, the exception is not caught in
            // this method.
            string filepath = @"C:\Users\testuser\Desktop\Resp tag detail xml\IVS637878052718949135.xml";
            string load= System.IO.File.ReadAllText(filepath);

            // The file text is inserted between quotes as it stands, so the bank_resp_xml value
            // carries the file contents exactly as read.
            string jsondata = "{" +
                "\"req_id\": \"guid65tyty56\"," +
                "\"status\":\"success\"," +
                "\"error_code\":\"CVTMSI000\"," +
                "\"bank_resp_xml\":\"" + load.ToString()  +"\"" +
                "}";
            return jsondata;
        }
        #endregion
    }
}
