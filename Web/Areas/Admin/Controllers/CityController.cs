/*
 * Serves the admin city page and its JSON endpoints: the page itself, a city list, and create,
 * edit and deactivate actions on tms_mst_city rows through NHibernate. Create, Edit and Delete
 * read LoginInfo from the HTTP session, require the PageWrite right, and reply with a JSON status
 * array string built from fixed text or CommonMessage values. SaveUpdateCity is the JSON entry
 * point that builds a City and passes it to Create or Edit. Each action that touches data opens
 * its own session, closes it in finally, and logs through WriteLog under "City".
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using NHibernate;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.Web.Controllers;
using static RalleLor.TMS.CommonLibrary.CommonLibrary;
namespace RalleLor.TMS.Web.Areas.Admin.Controllers
{
    public class CityController : Controller
    {
        public IActionResult Index()
        {
            // LoginInfo goes into OpenPage with the request path, and the same object is saved
            // back to the session afterwards so changes made during OpenPage persist.
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult result = new HelperController().OpenPage(View(), loginInfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            return result;
        }

        #region Get City list
        /// <summary>
        /// Lists all cities, including inactive ones, as a JSON array. The StateID and DistID
        /// columns are filled by subqueries with the state name and district name, so ShowCity
        /// receives display text rather than keys. Act turns Active into 'Yes' or 'No'. Errors are
        /// logged under SELECT and produce an empty string.
        /// </summary>
        [HttpPost]
        public string GetList()
        {
            string List = "";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    string query = @"SELECT
                        st.ID as ID,
                        (SELECT Name FROM tms_mst_state tmst WHERE tmst.ID = st.StateID) as StateID,
                        (SELECT DistrictName FROM tms_mst_district tmd WHERE tmd.ID = st.DistID) as DistID,
                        st.CityName as CityName,
                        st.ShortName as ShortName,
                        st.ZIPCode as ZIPCode,
            CASE WHEN st.Active=1 THEN 'Yes' else 'No' End as Act
            FROM tms_mst_city st";
                    // The alias st in AddEntity ties the selected columns to ShowCity's mapping,
                    // so renaming a column alias in the query requires a matching property.
                    IList ListArrayList = session.CreateSQLQuery(query).AddEntity("st", typeof(ShowCity)).List();
                    List = JsonConvert.SerializeObject(ListArrayList);
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(LogType.SELECT, "City",
                   HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }

            return List;
        }
        #endregion

        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Create(City newcity)
        {
            // The rights check happens before a session is opened, so an unauthorised caller costs
            // no database work.
            LoginInfo rightInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            if (!HelperController.HasRight(rightInfo, HelperController.RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
            string result = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // Uniqueness is checked on CityName alone, so a name already used in any state
                    // or district blocks the insert and returns DuplicateMessage.
                    List<City> CList = session.Query<City>().Where(x => x.CityName == newcity.CityName).ToList();

                    if (CList.Count == 0)
                    {
                        LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        // IsApprovalRequired becomes the row's IsApproved flag; when it is 1 the
                        // approver and approval time are set as well.
                        int IsApproved = Convert.ToInt32(loginInfo.IsApprovalRequired);
                        int UserID = Convert.ToInt32(loginInfo.UserID);
                        using (ITransaction InvTransaction = session.BeginTransaction())
                        {
                            // The next ID is computed inside the transaction from the largest
                            // existing ID; casting to int? gives null instead of an exception on
                            // an empty table.
                            int? MaxID = session.Query<City>().Max(x => (int?)x.ID);
                            // Example: no rows gives 1, a maximum of 41 gives 42, and a maximum of
                            // 0 is also treated as empty and gives 1.
                            MaxID = MaxID == 0 || MaxID == null ? 1 : Convert.ToInt32(MaxID) + 1;
                            newcity.ID = Convert.ToInt32(MaxID);
                            newcity.IsApproved = IsApproved;
                            if (loginInfo.IsApprovalRequired == 1)
                            {
                                newcity.ApprovedBy = loginInfo.UserID;
                                newcity.ApprovedDate = System.DateTime.Now;
                            }

                            newcity.AddedDate = System.DateTime.Now;
                            newcity.AddedBy = UserID;

                            // The object carries the preset ID into SaveOrUpdate, and the row is
                            // stored when the next line commits.
                            session.SaveOrUpdate(newcity);
                            InvTransaction.Commit();
                        }

                        result = CommonMessage.SaveMessage;
                    }
                    else
                    {
                        result = CommonMessage.DuplicateMessage;
                    }

                    // Placed after the if/else, so both a saved city and a duplicate are logged as
                    // INSERT.
                    CommonLibrary.CommonLibrary.WriteLog(LogType.INSERT, "City", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception e)
                {
                    // Covers the duplicate query, the ID lookup and the commit; only the log
                    // receives the exception text.
                    result = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(LogType.ERROR, "City", HttpContext.Session.GetString("UserInfo"), e.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }

            return result;
        }

        /// <summary>
        /// OperationType 1 creates and 2 edits, using the ID carried in JsonData; any other code
        /// leaves the result as an empty string. Create and Edit repeat the PageWrite check on the
        /// deserialized City.
        /// </summary>
        [HttpPost]
        public string SaveUpdateCity(int OperationType, string JsonData, bool checkDupli)
        {
            string result = String.Empty;
            try
            {
                LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                {
                    // Malformed JsonData throws here, and the catch below returns the warning
                    // payload with the exception message in it.
                    var Data = JsonConvert.DeserializeObject<City>(JsonData);

                    switch (OperationType)
                    {
                        case 1:
                            result = Create(Data);
                            break;
                        case 2:
                            result = Edit(Data.ID, Data, checkDupli);
                            break;
                    }
                }
                else
                {
                    result = "[{\"status\": \"noright\"}]";
                }
            }
            catch (Exception ex)
            {
                result = "[{\"status\": \"warning\", \"Message\":\"Error  " + ex.Message + "\"}]";
                CommonLibrary.CommonLibrary.WriteLog(LogType.ERROR, "City", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
            }
            return result;
        }


        /// <summary>
        /// Overwrites StateID, DistID, CityName, ShortName, ZIPCode and Active on the stored city
        /// and stamps ModifyBy and ModifyDate. With checkDupli false the overwrite is
        /// unconditional. With checkDupli true it runs only if no city, the edited one included,
        /// already uses cityData.CityName.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Edit(int id, City cityData, bool checkDupli)
        {
            // Checked before the session opens, so noright returns without touching the database.
            LoginInfo rightInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            if (!HelperController.HasRight(rightInfo, HelperController.RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
            string result = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // LoginInfo is read again here to supply the UserID that becomes ModifyBy.
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    int ModifyBy = Convert.ToInt32(loginInfo.UserID);
                    if (checkDupli == false)
                    {
                        // An id with no row gives null from Get, so the next assignment throws and
                        // the caller receives Not Update.
                        City city = session.Get<City>(id);
                        city.StateID = cityData.StateID;
                        city.DistID = cityData.DistID;
                        city.CityName = cityData.CityName;
                        city.ShortName = cityData.ShortName;
                        city.ZIPCode = cityData.ZIPCode;
                        city.Active = cityData.Active;
                        city.ModifyBy = ModifyBy;
                        city.ModifyDate = System.DateTime.Now;
                        using (ITransaction InvTransaction = session.BeginTransaction())
                        {
                            session.Save(city);
                            InvTransaction.Commit();
                            result = CommonMessage.UpdateMessage;
                        }
                    }
                    else
                    {
                        // The edited city's own row also counts as a match, so a request with
                        // checkDupli true and an unchanged name returns DuplicateMessage.
                        List<City> CList = session.Query<City>().Where(x => x.CityName == cityData.CityName).ToList();

                        if (CList.Count == 0)
                        {
                            City city = session.Get<City>(id);
                            city.StateID = cityData.StateID;
                            city.DistID = cityData.DistID;
                            city.CityName = cityData.CityName;
                            city.ShortName = cityData.ShortName;
                            city.ZIPCode = cityData.ZIPCode;
                            city.Active = cityData.Active;
                            city.ModifyBy = ModifyBy;
                            city.ModifyDate = System.DateTime.Now;
                            using (ITransaction InvTransaction = session.BeginTransaction())
                            {
                                // The city is tracked by this session, so the commit writes the
                                // changed fields.
                                session.Save(city);
                                InvTransaction.Commit();
                            }

                            result = CommonMessage.UpdateMessage;
                        }
                        else
                        {
                            result = CommonMessage.DuplicateMessage;
                        }
                    }

                    // Runs for both the updated and the duplicate result, logging each as UPDATE.
                    CommonLibrary.CommonLibrary.WriteLog(LogType.UPDATE, "City",
                HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception e)
                {
                    result = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(LogType.UPDATEERROR, "City",
               HttpContext.Session.GetString("UserInfo"), e.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// Marks a city inactive instead of removing it: Active becomes 0 and the modifier is
        /// stamped, and the row keeps appearing in GetList with Act 'No'.
        /// </summary>
        [HttpPost]
        public string Delete(int id)
        {
            using (var session = NHibernateHelper.OpenSession())
            {
                string result = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";
                try
                {

                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                    {
                        int ModifyBy = Convert.ToInt32(loginInfo.UserID);
                        // A missing id makes Get return null, the assignment below throws, and the
                        // No delete alert is returned.
                        City city = session.Get<City>(id);
                        city.Active = 0;
                        city.ModifyBy = ModifyBy;
                        city.ModifyDate = System.DateTime.Now;
                        using (ITransaction InvTransaction = session.BeginTransaction())
                        {
                            session.Save(city);
                            InvTransaction.Commit();
                            result = CommonMessage.DeleteSatus;
                        }
                        // Logged only once the commit succeeded; a caller without rights gets
                        // noright with no log entry.
                        CommonLibrary.CommonLibrary.WriteLog(LogType.DELETE, "City", HttpContext.Session.GetString("UserInfo"), "", 1);
                    }
                    else
                    {
                        result = "[{\"status\": \"noright\"}]";
                    }
                }
                catch (Exception e)
                {
                    result = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                    CommonLibrary.CommonLibrary.WriteLog(LogType.DELETEERROR, "City", HttpContext.Session.GetString("UserInfo"), e.Message, 1);
                }
                finally
                {
                    session.Close();
                }


                return result;
            }
        }
    }
}
