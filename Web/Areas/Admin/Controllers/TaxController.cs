/*
 * Serves the admin screen for tax records: a TaxHeader row with a list of TaxF rows linked to it
 * by TaxID. Data is read and written through a new NHibernate session for each action, and the
 * results go back as Json.NET strings or fixed status strings. The write actions first check the
 * PageWrite right on the LoginInfo kept in the HTTP session. New primary keys are computed as the
 * current maximum ID plus one inside the open transaction. Outcomes are recorded through
 * CommonLibrary.WriteLog.
 */
using Newtonsoft.Json;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.Web.Controllers;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Controllers;
using NHibernate;
using NHibernate.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using static RalleLor.TMS.Web.Controllers.HelperController;
using static RalleLor.TMS.CommonLibrary.CommonLibrary;
namespace RalleLor.TMS.Web.Areas.Admin.Controllers
{
    using ISession = NHibernate.ISession;
    using CommonLibrary = RalleLor.TMS.CommonLibrary.CommonLibrary;

    public class TaxController : Controller
    {
        public IActionResult Index()
        {
            LoginInfo li = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            // OpenPage receives the view, the login info and the request path; the same LoginInfo
            // object is then written back to the session, so the next request reads whatever state
            // it holds after that call.
            var view = new HelperController().OpenPage(View(), li, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", li);
            return view;
        }
        [HttpPost]
        public string GetList()
        {
            // If the query fails, the error is only logged and the caller receives an empty
            // string, not a JSON array.
            string data = "";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // No filter on Active is applied, so headers soft-deleted by Delete are still
                    // returned here.
                    List<TaxHeader> list = session.Query<TaxHeader>().ToList();
                    data = JsonConvert.SerializeObject(list);
                }
                catch (Exception ex)
                {
                    CommonLibrary.WriteLog(CommonLibrary.LogType.SELECT, "Tax", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    // The session is closed in finally and then disposed again by the using block.
                    session.Close();
                }
            }
            return data;
        }
        [HttpPost]
        public string Delete(int id)
        {
            using (ISession session = NHibernateHelper.OpenSession())
            {
                string Data = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (HasRight(loginInfo, RightType.PageWrite))
                    {
                        int userid = Convert.ToInt32(loginInfo.UserID);
                        // Deletion is soft: the row stays and only Active, ModifyBy and ModifyDate
                        // change. NHibernate's Get returns null for an unknown id, so the next
                        // line then throws and the catch sends back the "alert" status.
                        TaxHeader current = session.Get<TaxHeader>(id);
                        current.Active = 0;
                        current.ModifyBy = userid;
                        current.ModifyDate = DateTime.Now;
                        // The entity was loaded by this session, so its changes are tracked and
                        // flushed when the transaction commits.
                        using (ITransaction transaction = session.BeginTransaction())
                        {
                            session.Save(current);
                            transaction.Commit();
                            Data = CommonMessage.DeleteSatus;
                        }
                        // Reached only after a successful commit; a failure goes to the catch and
                        // is logged as DELETEERROR instead.
                        CommonLibrary.WriteLog(CommonLibrary.LogType.DELETE, "Tax", HttpContext.Session.GetString("UserInfo"));
                    }
                    else
                    {
                        Data = "[{\"status\": \"noright\"}]";
                    }
                }
                catch (Exception ex)
                {
                    Data = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                    CommonLibrary.WriteLog(CommonLibrary.LogType.DELETEERROR, "Tax", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }
                return Data;
            }
        }
        [Route("GetTaxDetails")]
        [HttpPost]
        public string GetTaxDetails()
        {
            string json = string.Empty;
            using (ISession session = NHibernateHelper.OpenSession())
            {
                using (ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        // Runs the raw SQL text held in SelectQueries.GetTaxDetails; for
                        // multi-column results each row comes back as an object array, so the JSON
                        // is an array of arrays, not named objects.
                        var qryData = session.CreateSQLQuery(Areas.Admin.Reports.SelectQueries.GetTaxDetails).List();
                        json = JsonConvert.SerializeObject(qryData);
                    }
                    catch (Exception)
                    {
                        // Only reading happens here; on error the rollback leaves json empty, and
                        // that is what is returned.
                        transaction.Rollback();
                    }
                    finally
                    {
                        session.Close();
                    }
                }
            }
            return json;
        }
        [HttpPost]
        public string SaveUpdateTax(string taxHeader, List<TaxF> taxFooter, bool checkDupli)
        {
            string data = CommonMessage.SaveMessage;
            LoginInfo li = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            // The right is checked before any session is opened, so a user without write access
            // never touches the database.
            if (!HasRight(li, RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
            using (ISession session = NHibernateHelper.OpenSession())
            {
                using (ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        TaxHeader taxH = JsonConvert.DeserializeObject<TaxHeader>(taxHeader.Replace("\"", ""));
                        bool transReady = false;
                        // An ID of 0 means insert and a positive ID means update. A negative ID
                        // matches neither branch, stages nothing, and still reaches the commit
                        // below that logs INSERT.
                        if (taxH.ID == 0)
                        {
                            // The name match is exact and covers inactive headers too, so a
                            // soft-deleted tax still blocks reuse of its name.
                            List<TaxHeader> dupli = session.Query<TaxHeader>().Where(x => x.TaxName == taxH.TaxName).ToList();
                            if (dupli.Count == 0)
                            {
                                // Max over a nullable projection returns null on an empty table,
                                // so maxPK + 1 ?? 1 yields 1. With a highest ID of 7 it yields 8.
                                int? maxPK = session.Query<TaxHeader>().Max(x => (int?)x.ID);
                                int? maxpk = session.Query<TaxF>().Max(x => (int?)x.ID);

                                TaxHeader thead = new TaxHeader();
                                thead = taxH;
                                thead.ID = (int)(maxPK + 1 ?? 1);
                                thead.AddedBy = li.UserID;
                                thead.AddedDate = DateTime.Now;
                                // IsApproved copies the login's IsApprovalRequired value, and the
                                // approver stamp is set only when that value is 1.
                                thead.IsApproved = li.IsApprovalRequired;
                                if (li.IsApprovalRequired == 1)
                                {
                                    thead.ApprovedBy = li.UserID;
                                    thead.ApprovedDate = DateTime.Now;
                                }

                                // Merge stages the header under its assigned ID, and the insert is
                                // flushed at commit.
                                session.Merge(thead);
                                data = CommonMessage.SaveMessage;
                                transReady = true;

                                if (transReady)
                                {

                                    // A null footer list is accepted here, and the header is saved
                                    // without footers.
                                    if (taxFooter != null)
                                    {
                                        foreach (TaxF tax in taxFooter)
                                        {
                                            // The assignment moves maxpk forward on every row.
                                            // With a maximum of 12, three rows get 13, 14 and 15.
                                            // On an empty table the first row gets 1 because null
                                            // + 1 is null, and the next row gets 2.
                                            tax.ID = (int)(maxpk = maxpk + 1 ?? 1);
                                            tax.AddedBy = li.UserID;
                                            tax.AddedDate = DateTime.Now;
                                            tax.IsApproved = li.IsApprovalRequired;
                                            if (li.IsApprovalRequired == 1)
                                            {
                                                tax.ApprovedBy = li.UserID;
                                                tax.ApprovedDate = DateTime.Now;
                                            }
                                            // Each footer takes the header's Active flag and the
                                            // header's new ID, so the rows stay linked and share
                                            // its state.
                                            tax.Active = thead.Active;
                                            tax.MMMIDTax = 20;
                                            tax.TaxID = thead.ID;
    
                                            session.Merge(tax);
                                        }

                                    }

                                    transReady = false;
                                }

                            }
                            else
                            {
                                data = CommonMessage.DuplicateMessage;
                            }

                        }
                        else
                             if (taxH.ID > 0)
                        {
                            transReady = true;
                            // The duplicate query does not exclude taxH.ID, so when checkDupli is
                            // true the record's own unchanged name counts as a duplicate and
                            // nothing is updated.
                            if (checkDupli)
                            {

                                TaxHeader dupli = session.Query<TaxHeader>().Where(x => x.TaxName == taxH.TaxName).FirstOrDefault();
                                if (dupli != null)
                                {
                                    data = CommonMessage.DuplicateMessage;
                                    transReady = false;
                                }

                            }
                            if (transReady)
                            {
                                // If no header has this ID, SingleOrDefault returns null, the next
                                // line throws, and the catch rolls back and returns Failed.
                                TaxHeader thead1 = session.Query<TaxHeader>().Where(x => x.ID == taxH.ID).SingleOrDefault();

                                thead1.TaxName = taxH.TaxName;
                                thead1.ShortName = taxH.ShortName;
                                thead1.TaxPercent = taxH.TaxPercent;

                                thead1.Active = taxH.Active;
                                thead1.ModifyBy = li.UserID;
                                thead1.ModifyDate = DateTime.Now;

                                // Only name, short name, percent, Active and the modify stamp are
                                // copied; the creation and approval fields of the stored row are
                                // kept.
                                session.SaveOrUpdate(thead1);
                                data = CommonMessage.UpdateMessage;

                                // Unlike the insert path, taxFooter is dereferenced without a null
                                // check. A null list throws into the catch, and an empty list
                                // leaves the existing footers untouched.
                                if (taxFooter.Count > 0)
                                {
                                    // Footers are replaced as a whole: every stored row for this
                                    // tax is deleted with raw SQL and the posted rows are inserted
                                    // under new IDs. The delete runs in the same transaction, so a
                                    // rollback restores the old rows.
                                    int deletedRows = session.CreateSQLQuery("delete from MTaxf where taxId=:taxId").SetParameter("taxId", taxH.ID).ExecuteUpdate();

                                    int? maxpk = session.Query<TaxF>().Max(x => (int?)x.ID);
                                    foreach (TaxF tax in taxFooter)
                                    {
                                        tax.ID = (int)(maxpk = maxpk + 1 ?? 1);
                                        tax.Active = taxH.Active;
                                        tax.MMMIDTax = 20;
                                        tax.TaxID = taxH.ID;
                                        // The re-created rows take their creation and approval
                                        // fields from the stored header, so replacing footers does
                                        // not reset who added or approved the tax.
                                        tax.AddedBy = thead1.AddedBy;
                                        tax.AddedDate = thead1.AddedDate;
                                        tax.IsApproved = thead1.IsApproved;
                                        tax.ApprovedBy = thead1.ApprovedBy;
                                        tax.ApprovedDate = thead1.ApprovedDate;

                                        tax.ModifyBy = li.UserID;
                                        tax.ModifyDate = DateTime.Now;

                                        session.Merge(tax);
                                    }
                                }

                            }
                        }
                        // The commit also runs when a duplicate was found; nothing was staged
                        // then, and the response still carries DuplicateMessage.
                        if (taxH.ID <= 0)
                        {
                            transaction.Commit();



                            CommonLibrary.WriteLog(CommonLibrary.LogType.INSERT, "Tax", HttpContext.Session.GetString("UserInfo"));
                        }
                        else
                        if (taxH.ID > 0)
                        {
                            transaction.Commit();

                            CommonLibrary.WriteLog(CommonLibrary.LogType.UPDATE, "Tax", HttpContext.Session.GetString("UserInfo"));
                        }
                    }
                    catch (Exception)
                    {
                        // Any failure rolls back both the header and the footer changes. It is
                        // logged as INSERTERROR even for an update.
                        transaction.Rollback();
                        data = CommonMessage.Failed;
                        CommonLibrary.WriteLog(CommonLibrary.LogType.INSERTERROR, "Tax", HttpContext.Session.GetString("UserInfo"));
                    }
                    finally
                    {
                        session.Close();
                    }
                }
            }
            return data;
        }
        [HttpPost]
        public string GetTaxEditDetails(int id)
        {
            using (ISession session = NHibernateHelper.OpenSession())
            {
                string data = string.Empty;
                CommonLibrary cl = new CommonLibrary();
                try
                {
                    // The session is emptied before and after the queries, so the serializer
                    // receives instances that this session no longer tracks.
                    session.Clear();
                    EditTax editTax = new EditTax();
                    // An unknown id gives a null header and an empty footer list, and these are
                    // serialized as such.
                    editTax.TaxHeaderDetails = session.Query<TaxHeader>().Where(x => x.ID == id).SingleOrDefault();
                    editTax.TaxFooterDetails = session.Query<TaxF>().Where(x => x.TaxID == id).ToList();
                    session.Clear();
                    data = JsonConvert.SerializeObject(editTax);
                }
                catch (Exception)
                {
                }
                finally
                {
                    session.Close();
                }
                return data;
            }
        }
    }
    /// <summary>
    /// Plain holder with two public integer fields, which Json.NET reads and writes under the names
    /// id and typeid.
    /// </summary>
    public class jsondata
    {
        public int id;
        public int typeid;
    }
}
