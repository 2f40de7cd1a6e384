/*
 * Serves the FASTag reconciliation page and its AJAX endpoints. Each action opens its own
 * NHibernate session on the main database and reads the caller's LoginInfo from the HTTP session.
 * It then runs SQL whose table or filter depends on the first Plaza row's FastagConfiguration
 * ("2.4" or "2.5") and returns the rows as a JSON string, or "fail" when anything throws.
 * GetTrxRowdtl adds rows read directly from a lane's own database through FetchTableDetails, which
 * connects only when the lane IP and database name match a LaneConfig row. Text values are put
 * into SQL only after passing through EscapeSql.
 */
using Microsoft.AspNetCore.Mvc;
using NHibernate;
using NHibernate.Transform;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.FasTag;
using RalleLor.TMS.Web.Controllers;
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using RalleLor.TMS.CommonLibrary.Configuration.Models;
using System.Data;
using Microsoft.AspNetCore.Http;
using MySql.Data.MySqlClient;
using ISession = NHibernate.ISession;
namespace RalleLor.TMS.Web.Areas.FasTag.Controllers
{
    /// <summary>
    /// Apart from Index, actions return raw JSON strings instead of IActionResult, so clients must
    /// check for the literal "fail" (or an empty string from FetchTableDetails) before parsing.
    /// </summary>
    public class FastagReconciliationController:Controller
    {
        public IActionResult Index()
        {
            // LoginInfo is stored in the session as JSON, so this is a deserialized copy and not a
            // shared object.
            LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult IndexView = new HelperController().OpenPage(View(), loginInfo, Request.Path.ToString());
            // The copy is written back after OpenPage, so whatever state the object holds after
            // OpenPage is what later requests read.
            this.HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DASHBOARD, "Fastag Reconciliation", HttpContext.Session.GetString("UserInfo"), "", 1);

            return IndexView;
        }
        [HttpPost]
        public string SearchTransactionb(FastagReconciliationup jsonData)
        {
            // Both defaults stay "fail" unless every step succeeds; the catch below only logs and
            // does not rethrow, so the client receives "fail" on any error.
            string returnData = "fail";
            string plazaconigndata = "fail";
            using (ISession sessionAdmin = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    IList<GeneralParam> paramList = loginInfo.GeneralParamList;
                    string where = "";
                    string Query = null;
                    // Returns a single row with two counts for the same day: lane transactions
                    // with PaymentMeansID 10, and uploaded bank rows. The casts compare only the
                    // date part, so a TDateTime late in the evening still counts for that day. The
                    // aliases PlazaCount and BankCount must match property names on
                    // FastagReconciliationup, or AliasToBean cannot map them.
                    Query = "select  (select count(*) from lanetransactions where PaymentMeansID = 10 and cast(TDateTime as date) = :StartDate) PlazaCount, (select count(*) from fasttagtransactionupload where cast(Txnts as date) = :StartDate) BankCount "  + where;
                   // StartDate is bound as a named parameter here, unlike the later actions, which
                   // build SQL text with EscapeSql.
                   IQuery handler = sessionAdmin.CreateSQLQuery(Query).SetParameter("StartDate", jsonData.StartDate).SetResultTransformer(Transformers.AliasToBean(typeof(FastagReconciliationup)));
                    IList<FastagReconciliationup> FastagReconciliation = handler.List<FastagReconciliationup>();
                    List<FastagReconciliationup> list = FastagReconciliation.ToList<FastagReconciliationup>();
                    // Only the first Plaza row is used; with no Plaza rows, listdata[0] throws and
                    // the method returns "fail".
                    List<Plaza> listdata = sessionAdmin.Query<Plaza>().ToList();
                    returnData = JsonConvert.SerializeObject(list);
                    plazaconigndata = JsonConvert.SerializeObject(listdata[0].FastagConfiguration);
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.GET, "Fastag Reconciliation Count fetch successfully.", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ERROR, "Faild to Fetch Fastag Reconciliation Count Data", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace, 1);
                }
                finally
                {
                    // Close runs in finally even after an exception, and the using block then
                    // disposes the same session.
                    sessionAdmin.Close();
                }
            }
            return returnData;
        }



        /// <summary>
        /// Runs the same count query as SearchTransactionb but wraps the result in GetService so
        /// the client also receives the configuration. With no HTTP verb attribute, ASP.NET Core
        /// routes any verb to this action.
        /// </summary>
        public string SearchTransaction(FastagReconciliationup jsonData)
        {
            string returnData = "fail";
            using (ISession sessionAdmin = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    IList<GeneralParam> paramList = loginInfo.GeneralParamList;
                    DataSet ds = new DataSet();
                    string Query = null;

                    Query = "select  (select count(*) from lanetransactions where PaymentMeansID = 10 and cast(TDateTime as date) = :StartDate) PlazaCount, (select count(*) from fasttagtransactionupload where cast(Txnts as date) = :StartDate) BankCount ";
                    IQuery handler = sessionAdmin.CreateSQLQuery(Query).SetParameter("StartDate", jsonData.StartDate).SetResultTransformer(Transformers.AliasToBean(typeof(FastagReconciliationup)));
                    IList<FastagReconciliationup> FastagReconciliation = handler.List<FastagReconciliationup>();
                    List<FastagReconciliationup> list = FastagReconciliation.ToList<FastagReconciliationup>();
                    List<Plaza> listdata = sessionAdmin.Query<Plaza>().ToList();
                    // Serializes to an object such as
                    // {"FastagReconciliationup":[{PlazaCount,BankCount}],"FastagConfiguration":"2.5"},
                    // so the client can choose its layout from the configuration.
                    GetService getdata = new GetService
                    {
                        FastagReconciliationup = list,
                        FastagConfiguration = listdata[0].FastagConfiguration
                    };
                    returnData = JsonConvert.SerializeObject(getdata);
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.GET, "Fastag Reconciliation Count fetch successfully.", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ERROR, "Faild to Fetch Fastag Reconciliation Count Data", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace, 1);
                }
                finally
                {
                    sessionAdmin.Close();
                }
            }
            return returnData;
        }
        [HttpPost]
        public string GetAllGridTrxDtl(FastagReconciliationupw jsonData)
        {
            string returnData = "fail";
            using (ISession sessionAdmin = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    List<Plaza> listdata = sessionAdmin.Query<Plaza>().ToList();
                    string StartEndDate = "";
                    // Chooses a HAVING filter by configuration. Under "2.4", toll_free_DATETIME
                    // must equal the given text exactly. Under "2.5", transaction_date is reduced
                    // to yyyy-MM-dd first, so a StartDate such as "yyyy-MM-dd" matches any time on
                    // that day.
                    if (listdata[0].FastagConfiguration == "2.4")
                    {
                        StartEndDate = "  having toll_free_DATETIME = '" + EscapeSql(jsonData.StartDate) + "' ";                   
                    }
                    else if(listdata[0].FastagConfiguration=="2.5")
                    {
                        StartEndDate = "  having DATE_FORMAT(transaction_date, '%Y-%m-%d') = '" + EscapeSql(jsonData.StartDate) + "' ";
                    }
                        // The SQL text sent here is exactly the clause built above; when the
                        // configuration is neither "2.4" nor "2.5", that text is an empty string.
                        IQuery handler = sessionAdmin.CreateSQLQuery(StartEndDate).SetResultTransformer(Transformers.AliasToBean(typeof(FastagReconciliationupw)));
                    IList<FastagReconciliationupw> FastagReconciliation = handler.List<FastagReconciliationupw>();
                    List<FastagReconciliationupw> list = FastagReconciliation.ToList<FastagReconciliationupw>();
                    returnData = JsonConvert.SerializeObject(list);
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.GET, "Fastag Reconciliation Grid Data fetch successfully.", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.GET, "Faild to Fetch Fastag Reconciliation Grid Data", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace, 1);
                }
                finally
                {
                    sessionAdmin.Close();
                }
            }
            return returnData;
        }
        [HttpPost]
        public string GetTrxRowdtl(string TagId,string laneId)
        {
            LoginInfo loginInfo;
            string returnData = "fail";
            using (ISession sessionAdmin = NHibernateHelper.OpenSession())
            {
                try
                {
                   loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    List<Plaza> listdata = sessionAdmin.Query<Plaza>().ToList();
                    // The lane is looked up only within the logged-in user's PlazaID. If no lane
                    // matches, lanDbdata is null, the next line throws, and the method returns
                    // "fail".
                    LaneConfig lanDbdata = sessionAdmin.Query<LaneConfig>().Where(t => t.ID == Convert.ToInt32(laneId) && t.PlazaID == loginInfo.PlazaID).FirstOrDefault();
                    // FetchTableDetails returns a JSON string, or "" when the lane is not
                    // configured or its database cannot be read. That string is later nested as a
                    // string value, so the client must parse GetLaneDtl a second time.
                    string getLaneDtl = FetchTableDetails(lanDbdata.LaneIP, lanDbdata.LaneDatabaseName, TagId);

                  
                    string Query = "";
                    // Version "2.4" reads the uploaded bank transactions, while "2.5" reads
                    // vrn_and_vehicle_info. Both ask for at most the two newest rows for the tag,
                    // and the selected column names must match ShowblacklisttagDtl properties for
                    // AliasToBean.
                    if (listdata[0].FastagConfiguration == "2.4")
                    {
                        Query = " select tagid,toll_plaza_id,vehicle_reg_number,date_format(toll_free_DATETIME, '%Y-%m-%d %h:%m:%s') transaction_date,toll_amount from fastagtransactionupload where TagID = '" + EscapeSql(TagId) + "' order by ibd.EffectiveDate  desc limit 2;";
                    }
                    else if (listdata[0].FastagConfiguration == "2.5")
                    {
                        Query = " select TagID,plazaid,VehicleRegNumber,UpdatedTime,Amount from vrn_and_vehicle_info where TagId = '" + EscapeSql(TagId) + "' order by UpdatedTime desc limit 2 ";
                    }

                    IQuery handler = sessionAdmin.CreateSQLQuery(Query).SetResultTransformer(Transformers.AliasToBean(typeof(ShowblacklisttagDtl)));
                    IList<ShowblacklisttagDtl> fastag = handler.List<ShowblacklisttagDtl>();
                    List<ShowblacklisttagDtl> listFastag = fastag.ToList<ShowblacklisttagDtl>();


                
                // Plaza is queried again here; both reads return the first row's
                // FastagConfiguration, which is sent back with the rows.
                List<Plaza> listdataPlaza = sessionAdmin.Query<Plaza>().ToList();
                    // ShowblacklisttagDtlLane is not set, so it serializes as null.
                    GetFasService getdata = new GetFasService
                    {
                        ShowblacklisttagDtl = listFastag,
                        GetLaneDtl = getLaneDtl,
                        FastagConfiguration = listdataPlaza[0].FastagConfiguration
                    };
                    
                    
                    returnData = JsonConvert.SerializeObject(getdata);
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.GET, "Fastag Reconciliation Popup Details fetch successfully.", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.GET, "Failed to fetch Fastag Reconciliation Popup Details.", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace, 1);
                }
                finally
                {
                    sessionAdmin.Close();
                }
            }
            return returnData;
        }
        [HttpPost]
        public string GetBlklistRowdtl(string laneId,string TagId)
        {
            string returnData = "fail";
            using (ISession sessionAdmin = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    List<Plaza> listdata = sessionAdmin.Query<Plaza>().ToList();

                    string Query = "";

                    Query = " select  TransactionTimestamp, TID, VRN from fastagtransactionupload where TagID = '" + EscapeSql(TagId) + "' and VTP = 'LVAN' order by Transaction_Timestamp desc limit 2 ";

                    IQuery handler = sessionAdmin.CreateSQLQuery(Query).SetResultTransformer(Transformers.AliasToBean(typeof(ShowblacklisttagrowDtl)));
                    IList<ShowblacklisttagrowDtl> fastag = handler.List<ShowblacklisttagrowDtl>();
                    List<ShowblacklisttagrowDtl> listFastag = fastag.ToList<ShowblacklisttagrowDtl>();
                    returnData = JsonConvert.SerializeObject(listFastag);
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.GET, "Fastag Reconciliation Popup Details fetch successfully.", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.GET, "Failed to fetch Fastag Reconciliation Popup Details.", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace, 1);
                }
                finally
                {
                    sessionAdmin.Close();
                }
            }
            return returnData;
        }

        [HttpPost]
        public string FetchTableDetails(string DataSource, string Database, string TagId)
        {
            string returnData = string.Empty;          

            using (ISession sessionAdmin = NHibernateHelper.OpenSession())
            {
                try
                {
                    // The lane connection is opened only when this exact IP and database pair
                    // matches at least one LaneConfig row. The check is not limited to the current
                    // user's plaza.
                    bool isConfiguredLane = sessionAdmin.Query<LaneConfig>().Any(t => t.LaneIP == DataSource && t.LaneDatabaseName == Database);
                    if (!isConfiguredLane)
                    {
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.GET, "Faild to connect DataSource and DataBase", HttpContext.Session.GetString("UserInfo"), "DataSource and DataBase do not match a configured lane.", 1);
                        // This early return still passes through the finally block below, so the
                        // main session is closed.
                        return returnData;
                    }
                    // A separate session factory is created for each call, pointing at the lane's
                    // host and database and not at the main database.
                    NHibernateHelperLane sesFactory = new NHibernateHelperLane(DataSource, Database, false);
                    using (ISession session = sesFactory.OpenSession(true))
                    {
                        string Query = null;                        
                        // Rows are ordered by EffectiveDate, newest first, and cut to two. The
                        // selected columns must match GetLaneDtl properties for AliasToBean.
                        Query = " select toll_plaza_id,vehicle_reg_number,IBD_DATETIME,toll_amount from ibd where TagID = " + "'" + EscapeSql(TagId) + "' order by EffectiveDate desc limit 2";
                        IQuery handler = session.CreateSQLQuery(Query).SetResultTransformer(Transformers.AliasToBean(typeof(GetLaneDtl)));
                        IList<GetLaneDtl> lanedtl = handler.List<GetLaneDtl>();
                        List<GetLaneDtl> list = lanedtl.ToList<GetLaneDtl>();
                        
                        returnData = JsonConvert.SerializeObject(list);
                        session.Close();
                    }
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.GET, "LaneDB Connected successfully.", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.GET, "Faild to connect DataSource and DataBase", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace, 1);
                    // The catch block also returns the empty string, so the caller cannot tell a
                    // connection failure apart from a lane that was not configured.
                    return returnData;
                }
                finally
                {
                    sessionAdmin.Close();
                }
            }
            return returnData;
        }

        /// <summary>
        /// Convert.ToString turns null into "" before escaping. MySqlHelper.EscapeString
        /// backslash-escapes quotes and other special characters, so a tag such as O'X becomes O\'X
        /// and stays inside the single-quoted literal it is placed in.
        /// </summary>
        private static string EscapeSql(object value)
        {
            return MySqlHelper.EscapeString(Convert.ToString(value));
        }

        /// <summary>
        /// Response shape for SearchTransaction: the count rows together with the plaza's
        /// configuration string.
        /// </summary>
        public class GetService
        
        {
            public List<FastagReconciliationup> FastagReconciliationup
            {
                get;
                set;
            }
            public string FastagConfiguration
            {
                get;
                set;
            }
        }
        /// <summary>
        /// Response shape for GetTrxRowdtl. GetLaneDtl holds already-serialized JSON (or an empty
        /// string) instead of a list, so it appears in the output as a quoted string.
        /// </summary>
        public class GetFasService

        {
            public List<ShowblacklisttagDtl> ShowblacklisttagDtl
            {
                get;
                set;
            }
            public List<ShowblacklisttagDtlLane> ShowblacklisttagDtlLane
            {
                get;
                set;
            }
            public string GetLaneDtl
            {
                get;
                set;
            }
            public string FastagConfiguration
            {
                get;
                set;
            }
        }

    }
}
