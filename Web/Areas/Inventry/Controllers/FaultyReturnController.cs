/*
 * Lists faulty material returns that have not yet been sent back and records the return of a
 * single item. Index renders the page through HelperController.OpenPage using the LoginInfo held
 * in session. Getlist reads the pending faulty rows from plazamaterialreturndtl, grouped by
 * equipment, hardware and sub-equipment name, and returns them as JSON. CreateOrUpdate runs three
 * updates in one transaction: it adds one unit to current stock, flags the return row, and clears
 * the issue flag on the received row. Both post actions return a JSON string rather than throwing.
 */
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.Web.Controllers;
using NHibernate;
using NHibernate.Linq;
using NHibernate.Linq.Functions;
using NHibernate.Transform;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using System.Linq;
using System.Collections.Generic;
using System;
using Newtonsoft.Json;
using RalleLor.TMS.CommonLibrary.Inventry.Models;
using RalleLor.TMS.CommonLibrary;
using System.IO;
using Microsoft.AspNetCore.Hosting;
using static RalleLor.TMS.CommonLibrary.CommonLibrary;

namespace RalleLor.TMS.Web.Areas.Inventry.Controllers
{
    public class FaultyReturnController : Controller
    {
        public IActionResult Index()
        {
            var sessInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            // The session holds a JSON copy, so the object is written back below to keep whatever
            // state it has after OpenPage.
            var viewpagesatatus = (new HelperController()).OpenPage(View(), sessInfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", sessInfo);
            return viewpagesatatus;
        }
        [HttpPost]
        public string Getlist()
        {
            // Stays empty when the query throws, so the caller gets an empty body instead of a
            // JSON array.
            string jsonresult = "";

            using (var sessions = NHibernateHelper.OpenSession())
            {
                try
                {

                    // Each MIN is taken per column, so one output row can mix values from
                    // different return rows. For example, rows with ID 5 and serial "B" and ID 9
                    // and serial "A" give ID 5 with SerialNo "A". Because of the LEFT JOINs, the
                    // hardware and sub-equipment names can be null. A null SubEquipID is read as
                    // 0, the same way CreateOrUpdate matches it.
                    var query = @"SELECT PlazaEquipmentType.EquipmentType,PlazaHardwareType.Name AS HardwareAccessories, PlazaHardwareSUbEquip.Name AS SubEquipItem ,
MIN(P.ID) AS ID,MIN(P.LaneID) AS LaneID,MIN(P.VendorName) AS VendorName,MIN(P.VendorCode)
 AS VendorCode ,MIN(P.Make) AS Make,MIN(P.Model) AS Model ,MIN(P.SystemIP) AS SystemIP ,MIN(P.SerialNo) AS SerialNo ,MIN(P.AssetNo) AS AssetNo ,
 MIN(P.Scope) AS Scope ,MIN(P.PONo) AS PONo ,MIN(P.PurchaseDate) AS PurchaseDate ,MIN(P.PurchaseNo) AS PurchaseNo ,
 MIN(P.MRP) AS MRP ,MIN(P.PurchaseCost) AS PurchaseCost ,MIN(P.IssueQuantity) AS IssueQuantity,MIN(P.Remarks) AS Remarks
,MIN(P.LaneConfigAccessID) AS LaneConfigAccessID,MIN(P.MTTHID) AS MTTHID ,MIN(P.HTYPEID) AS HTYPEID , MIN(IFNULL(P.SubEquipID,0)) AS SubEquipID FROM `plazamaterialreturndtl` P 

INNER JOIN plazaequipmenttype ON plazaequipmenttype.ID=P.MTTHID
LEFT JOIN plazahardwaretype ON plazahardwaretype.ID=P.HTYPEID
LEFT JOIN plazahardwaresubequip ON plazahardwaresubequip.ID=P.SubEquipID

WHERE P.IsFaulty =1 and P.IsReturn=0 GROUP BY PlazaEquipmentType.EquipmentType,PlazaHardwareType.Name, PlazaHardwareSUbEquip.Name;";
                    // AliasToBean fills GetIssueQuantity by column alias, so each alias must match
                    // a property name and a compatible type.
                    IQuery q = sessions.CreateSQLQuery(query).SetResultTransformer(Transformers.AliasToBean<GetIssueQuantity>());
                    IList<GetIssueQuantity> result = q.List<GetIssueQuantity>();
                    List<GetIssueQuantity> userdetails = result.ToList();
                    // With no matching rows this serializes to an empty array.
                    jsonresult = JsonConvert.SerializeObject(userdetails);



                }
                catch (Exception ex)
                {
                    // Only the exception message is logged, and the response stays empty.
                    RalleLor.TMS.CommonLibrary.CommonLibrary.WriteLog(RalleLor.TMS.CommonLibrary.CommonLibrary.LogType.ERROR, "Failed to get the Record of Issue Quantity", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    sessions.Close();
                }
            }
            return jsonresult;
        }

        [HttpPost]
        public string CreateOrUpdate(int LaneConfigAccessID, int MTTHID, int HTYPEID, string SerialNo, int SubEquipID)
        {
            var status = "";
            using (var session = NHibernateHelper.OpenSession())
            {
                using (var transaction = session.BeginTransaction())
                {
                    try
                    {
                        // PlazaID and ProjectID come from the session. If LoginInfo is absent, the
                        // dereference below throws, and the catch rolls back and returns the alert
                        // status.
                        var sessInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        var updateQuery = string.Empty;
                        {
                            // Only this stock update is scoped to the caller's plaza and project.
                            // A SubEquipID of 0 also matches rows where it is null.
                            updateQuery = string.Format("UPDATE plazaitemscurrentstock SET CurrentBalance = CurrentBalance + 1 WHERE LaneConfigAccessID = {0} and MTTHID = {1} and HTYPEID = {2} and IfNull(SubEquipID,0)={3} and PlazaID = {4} and ProjectID = {5} ",
                            LaneConfigAccessID, MTTHID, HTYPEID, SubEquipID, sessInfo.PlazaID, sessInfo.ProjectID);

                        }
                        // After this update the item falls outside Getlist's IsReturn=0 filter, so
                        // it no longer appears in the pending list.
                        var updatestatus = string.Format(@"UPDATE `plazamaterialreturndtl` SET IsReturn =1
                         WHERE LaneConfigAccessID = {0} and MTTHID = {1} and HTYPEID = {2} and IfNull(SubEquipID,0)={3} and SerialNo = :serialNo",
                            LaneConfigAccessID, MTTHID, HTYPEID, SubEquipID);
                        // This row is matched by serial number alone, with no equipment or lane
                        // filter.
                        var updateMaterialReceived = "UPDATE plazamaterialrecieveddtl SET IsIssue =0 WHERE SerialNo = :serialNo ";

                        // All three updates share the transaction. Their affected-row counts are
                        // not compared, so an update that matches no rows still counts as success.
                        int rowaffectedStock = session.CreateSQLQuery(updateQuery).ExecuteUpdate();
                        int rowaffected = session.CreateSQLQuery(updatestatus).SetParameter("serialNo", SerialNo).ExecuteUpdate();
                        int row = session.CreateSQLQuery(updateMaterialReceived).SetParameter("serialNo", SerialNo).ExecuteUpdate();
                        // The status is set before Commit. If Commit throws, the catch overwrites
                        // it with the alert.
                        status = "[{\"status\": \"success\", \"Message\":\"Material Return Successfully.\"}]";
                        RalleLor.TMS.CommonLibrary.CommonLibrary.WriteLog(RalleLor.TMS.CommonLibrary.CommonLibrary.LogType.ACT, "IssueQuantity", HttpContext.Session.GetString("UserInfo"),"", 1);
                        transaction.Commit();

                    }
                    catch (Exception ex)
                    {
                        // Undoes whichever of the three updates had already run.
                        transaction.Rollback();
                        status = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                        RalleLor.TMS.CommonLibrary.CommonLibrary.WriteLog(RalleLor.TMS.CommonLibrary.CommonLibrary.LogType.ERROR, "IssueQuantity", HttpContext.Session.GetString("UserInfo"),
                        ex.Message, 1);
                    }
                    finally
                    {
                        session.Close();
                    }
                }
            }
            return status;

        }
        /// <summary>
        /// Result shape for Getlist's query, with one property per SQL alias. PurchaseDate, MRP and
        /// PurchaseCost are nullable so that null columns can map.
        /// </summary>
        public class GetIssueQuantity
        {
            public virtual string EquipmentType { get; set; }
            public virtual string HardwareAccessories { get; set; }
            public virtual string SubEquipItem { get; set; }
            public virtual int ID { get; set; }
            public virtual int LaneID { get; set; }
            public virtual string VendorName { get; set; }
            public virtual string VendorCode { get; set; }
            public virtual string Make { get; set; }
            public virtual string Model { get; set; }
            public virtual string SystemIP { get; set; }
            public virtual string SerialNo { get; set; }
            public virtual string AssetNo { get; set; }
            public virtual string Scope { get; set; }
            public virtual string PONo { get; set; }
            public virtual DateTime? PurchaseDate { get; set; }
            public virtual string PurchaseNo { get; set; }
            public virtual decimal? MRP { get; set; }
            public virtual decimal? PurchaseCost { get; set; }
            public virtual int IssueQuantity { get; set; }
            public virtual string Remarks { get; set; }
            public virtual int LaneConfigAccessID { get; set; }
            public virtual int MTTHID { get; set; }
            public virtual int HTYPEID { get; set; }
            public virtual long SubEquipID { get; set; }

        }
    }
}
