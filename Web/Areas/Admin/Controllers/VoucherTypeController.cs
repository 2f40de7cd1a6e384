/*
 * Serves the admin page for voucher types. Index renders the view, and SaveUpdateVoucher
 * deserializes posted JSON and routes to Create or Edit. Delete soft-deletes a row and GetList
 * feeds the grid. Uniqueness here is by VoucherOrder rather than by name, and a clash is reported
 * with a fixed "Voucher order already exists" message whose status field is empty. The write
 * actions check the PageWrite right from the session's LoginInfo, open their own NHibernate
 * session and reply with a JSON array string, and caught failures are logged under "Voucher Type".
 */
#region USING DIRECTIVES
using NHibernate;
using NHibernate.Criterion;
using System;
using System.Linq;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using RalleLor.TMS.Web.Controllers;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using Newtonsoft.Json;
#endregion USING DIRECTIVES
#region NAMESPACE
namespace RalleLor.TMS.Web.Areas.Admin.Controllers
#endregion NAMESPACE
{
    using SessionExtensions = RalleLor.TMS.Web.Controllers.SessionExtensions;
   
    /// <summary>
    /// Keeps no state between requests. Every action pulls LoginInfo from the HTTP session and
    /// works through a fresh NHibernate session that it closes before returning.
    /// </summary>
    public class VoucherTypeController : Controller
    {
        // GET: Admin/VoucherType
        #region ACTIONINDEX
        public IActionResult Index()
        {
            // The LoginInfo copy read from session JSON is passed to OpenPage with the current
            // request path.
            var aLstrLoginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
            
            var result = new HelperController().OpenPage(View(), aLstrLoginInfo, Request.Path.ToString());
            // Stores the same object back under the LoginInfo key once OpenPage has used it.
            SessionExtensions.SetObjectAsJson(HttpContext.Session, "LoginInfo", aLstrLoginInfo);
            return result;
        }
        #endregion ACTIONINDEX

        #region CREATE
        [HttpPost]
        public string Create(VoucherType newVoucher)
        {
            // The right check is repeated even when reached from SaveUpdateVoucher, so a direct
            // post without PageWrite gets only the noright status.
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
            // This default is always replaced below: by the save message, by the order-clash
            // message, or by the alert in the catch.
            string aLstrMessage = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // Rows are matched on VoucherOrder alone, so two types may share a name but
                    // never an order number, active or not.
                    var VoucherTypes = session.Query<VoucherType>().Where(x => x.VoucherOrder == newVoucher.VoucherOrder).ToList();
                    if (VoucherTypes.Count == 0)
                    {
                        var aLstrLoginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
                        // The approval setting is copied as-is into IsApproved on the new row.
                        var aLintIsApprovalRequired = Convert.ToInt32(aLstrLoginInfo.IsApprovalRequired);
                        int aLintAddedBy = Convert.ToInt32(aLstrLoginInfo.UserID);
                        using (var transaction = session.BeginTransaction())
                        {

                            // The new ID is the current highest ID plus one, read inside the
                            // transaction right before the insert.
                            int? max = session.Query<VoucherType>().Max(x => (int?)x.ID);
                            // Example: no rows gives null and a highest ID of 0 gives 0, and both
                            // become 1; a highest ID of 7 gives 8.
                            max = (max == 0 || max == null) ? 1 : Convert.ToInt32(max) + 1;
                            newVoucher.ID = max.Value;
                            newVoucher.IsApproved = aLintIsApprovalRequired;
                            // Approver and approval time are filled in only when the setting
                            // equals 1, using the current user and local time.
                            if (aLstrLoginInfo.IsApprovalRequired == 1)
                            {
                                newVoucher.ApprovedBy = aLstrLoginInfo.UserID;
                                newVoucher.ApprovedDate = System.DateTime.Now;
                            }
                            newVoucher.AddedDate = System.DateTime.Now;
                            newVoucher.AddedBy = aLintAddedBy;
                            // The row is written with the ID set above and persisted on Commit.
                            session.SaveOrUpdate(newVoucher);
                            transaction.Commit();
                        }
                        aLstrMessage = CommonMessage.SaveMessage;
                    }
                    else if (VoucherTypes[0].VoucherOrder == newVoucher.VoucherOrder)
                    {
                        // The status is empty here, unlike the success, alert and noright replies,
                        // so the page must read the message to see the clash.
                        aLstrMessage = "[{\"status\":\"\", \"Message\":\"Voucher order already exists\"}]";
                    }

                    // The Save entry is logged whether the row was inserted or refused for its
                    // order number.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Save, "Voucher Type", Microsoft.AspNetCore.Http.SessionExtensions.GetString(HttpContext.Session, "UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    // Any exception, such as a missing LoginInfo or a commit failure, gives this
                    // generic alert. The detail goes only to the log.
                    aLstrMessage = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Exception, "Voucher Type", Microsoft.AspNetCore.Http.SessionExtensions.GetString(HttpContext.Session, "UserInfo"), ex.Message, 1);
                }
                finally
                {
                    // The session is closed here, and the using block disposes it afterwards.
                    session.Close();
                }
            }
            return aLstrMessage;
            
        }
        #endregion

        #region EDIT
        /// <param name="checkDupli">checkDupli is for check voucher already exists or not.</param>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Edit(int id, VoucherType voucherData, bool checkDupli)
        {
            // This is the same PageWrite gate as Create, returning before any session is opened.
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
            string aLstrMessage = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    var aLstrLoginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
                    var aLintAddedBy = Convert.ToInt32(aLstrLoginInfo.UserID);
                    // With checkDupli false, the new VoucherOrder is written with no clash query.
                    if (!checkDupli)
                    {
                        // Get returns null for an unknown id, so the assignments below throw and
                        // the catch answers Not Update.
                        var VoucherType = session.Get<VoucherType>(id);
                        VoucherType.VoucherName = voucherData.VoucherName;
                        VoucherType.ShortName = voucherData.ShortName;
                        VoucherType.VoucherOrder = voucherData.VoucherOrder;
                        VoucherType.Active = voucherData.Active;
                        // Name, short name, order and Active come from the posted data. The added
                        // and approval fields keep their stored values.
                        VoucherType.ModifyBy = aLintAddedBy;
                        VoucherType.ModifyDate = System.DateTime.Now;
                        using (var transaction = session.BeginTransaction())
                        {
                            // The entity is attached through Get, so Commit writes the changed
                            // columns.
                            session.Save(VoucherType);
                            transaction.Commit();
                            // The update message is set inside the transaction block, only after
                            // Commit has returned.
                            aLstrMessage = CommonMessage.UpdateMessage;
                        }
                    }
                    else
                    {
                        // Any row already holding the posted order number blocks the change,
                        // whatever its ID.
                        var duplicates = session.Query<VoucherType>().Where(x => x.VoucherOrder == voucherData.VoucherOrder).ToList();
                        if (duplicates.Count == 0)
                        {
                            var VoucherType = session.Get<VoucherType>(id);
                            VoucherType.VoucherName = voucherData.VoucherName;
                            VoucherType.ShortName = voucherData.ShortName;
                            VoucherType.VoucherOrder = voucherData.VoucherOrder;
                            VoucherType.Active = voucherData.Active;
                            VoucherType.ModifyBy = aLintAddedBy;
                            VoucherType.ModifyDate = System.DateTime.Now;
                            using (var transaction = session.BeginTransaction())
                            {
                                session.Save(VoucherType);
                                transaction.Commit();
                            }
                            aLstrMessage = CommonMessage.UpdateMessage;
                        }
                        else
                        {
                            // This reuses the empty-status order-clash reply from Create.
                            aLstrMessage = "[{\"status\":\"\", \"Message\":\"Voucher order already exists\"}]";
                        }
                        
                    }
                    // An Edit entry is logged for both the updated and the refused outcome.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Edit, "Voucher Type", Microsoft.AspNetCore.Http.SessionExtensions.GetString(HttpContext.Session, "UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    // The exception detail is logged but kept out of the reply.
                    aLstrMessage = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Exception, "Voucher Type", Microsoft.AspNetCore.Http.SessionExtensions.GetString(HttpContext.Session, "UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return aLstrMessage;

        }
        #endregion

        #region SAVE-UPDATE
        [HttpPost]
        public string SaveUpdateVoucher(int operationType, string jsonData, bool checkDupli)
        {
            // The reply stays empty unless operationType is 1 or 2, and the empty string is then
            // returned as is.
            string aLstrMessage = string.Empty;
            try
            {
                var aLstrLoginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
                // The right is checked before deserializing, and Create and Edit check it again
                // themselves.
                if (HelperController.HasRight(aLstrLoginInfo, HelperController.RightType.PageWrite))
                {
                    // jsonData must be a serialized VoucherType, and for edits its ID names the
                    // row.
                    VoucherType aLstrVoucher = JsonConvert.DeserializeObject<VoucherType>(jsonData);

                    switch (operationType)
                    {
                        // 1 means create, and any posted ID is overwritten by the max-plus-one
                        // value.
                        case 1:
                            aLstrMessage = Create(aLstrVoucher);
                            break;
                        case 2:
                            // 2 means edit, using the ID taken from the JSON body.
                            aLstrMessage = Edit(aLstrVoucher.ID, aLstrVoucher, checkDupli);
                            break;
                    }
                }
                else
                {
                    aLstrMessage = "[{\"status\": \"noright\"}]";
                }
            }
            catch (Exception ex)
            {
                // This reply embeds the exception message, unlike the other actions, which keep it
                // to the log.
                aLstrMessage = "[{\"status\": \"warning\", \"Message\":\"Error  " + ex.Message + "\"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Exception, "Voucher Type", Microsoft.AspNetCore.Http.SessionExtensions.GetString(HttpContext.Session, "UserInfo"), ex.Message, 1);
            }
            return aLstrMessage;
        }
        #endregion

        #region GETLIST
        /// <summary>
        /// JQ GRID TO GET ALL VOUCHERS
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public string GetList()
        {
            string result = String.Empty;
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // Loads every VoucherType entity, inactive ones included, since there is no
                    // filter.
                    var VoucherTypes = session.Query<VoucherType>().ToList();
                    result = JsonConvert.SerializeObject(VoucherTypes);
                }
                catch (Exception ex)
                {
                    // On failure the grid receives an empty string, and the error is logged as a
                    // Datalist entry.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Datalist, "Voucher Type", Microsoft.AspNetCore.Http.SessionExtensions.GetString(HttpContext.Session, "UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return result;
        }
        #endregion GETLIST 

        #region DELETE
        [HttpPost]
        public string Delete(int id)
        {
            using (var session = NHibernateHelper.OpenSession())
            {
                // Declared inside the using block and returned from there after finally has closed
                // the session.
                string aLstrMessage = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";
                try
                {
                    var aLstrLoginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
                    if (HelperController.HasRight(aLstrLoginInfo, HelperController.RightType.PageWrite))
                    {
                        int aLintAddedBy = Convert.ToInt32(aLstrLoginInfo.UserID);
                        // An unknown id gives null from Get, so the next line throws into the
                        // catch.
                        var VoucherType = session.Get<VoucherType>(id);
                        // This is a soft delete: the row is kept with Active set to 0 and the
                        // modifier stamped.
                        VoucherType.Active = 0;
                        VoucherType.ModifyBy = aLintAddedBy;
                        VoucherType.ModifyDate = System.DateTime.Now;
                        using (var transaction = session.BeginTransaction())
                        {
                            session.Save(VoucherType);
                            transaction.Commit();
                            // The reply is set only after Commit succeeds, so a failed commit
                            // yields the No delete alert.
                            aLstrMessage = CommonMessage.DeleteSatus;
                        }
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Delete, "Voucher Type", Microsoft.AspNetCore.Http.SessionExtensions.GetString(HttpContext.Session, "UserInfo"), "", 1);
                    }
                    else
                    {
                        aLstrMessage = "[{\"status\": \"noright\"}]";
                    }
                }
                catch (Exception ex)
                {
                    aLstrMessage = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                    // The failure is logged with the delete-specific exception type, not the plain
                    // Exception type.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ExceptiononDelete, "Voucher Type", Microsoft.AspNetCore.Http.SessionExtensions.GetString(HttpContext.Session, "UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
                return aLstrMessage;
            }
        }
        #endregion DELETE
    }
}
