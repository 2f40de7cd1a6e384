/*
 * Serves the option lists for the admin area's dropdowns. A POST action takes a page key and opens
 * an NHibernate session. It picks one query by that key and returns the rows as a JSON array
 * string. Most branches run a LINQ query over a mapped entity, keep rows whose Active and
 * IsApproved are 1, and project each row to an object with index and value properties. Other
 * branches run SQL text from the aliased AdminQuery class and map rows onto CommonDropdown or
 * CommonCustomDropdown. The isFilter flag chooses between a branch's narrowed and full list, with
 * param or the comma-separated multiParam supplying the narrowing values, and exceptions raised
 * while querying are logged instead of rethrown.
 */
using System;
using Microsoft.AspNetCore.Mvc;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary;
using NHibernate.Linq;
using RalleLor.TMS.CommonLibrary.Configuration.Models;
using RalleLor.TMS.CommonLibrary.POS;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Http;
using System.Web;
using Microsoft.AspNetCore.Hosting;
using NHibernate;
using System.Collections;
using Newtonsoft.Json;
using RalleLor.TMS.Web.Controllers;
using NHibernate.Driver;
using appquery = RalleLor.TMS.Web.Area.Admin.sql.area.master.AdminQuery;

namespace RalleLor.TMS.Web.Areas.Admin.Controllers
{
    public partial class DefaultController : ControllerBase
    {       
        /// <summary>
        /// Returns one JSON string for the list named by pageName. Each branch reads param and
        /// multiParam only if it needs them, so callers can leave them out. Most LINQ branches give
        /// elements the same two property names, index and value, whatever the entity's own columns
        /// are called. A few add an order property or use a string key.
        /// </summary>
        [HttpPost]
        public string GetColumnData(string pageName, int param = 0, bool isFilter = false, string multiParam = "")
        {
            string jsonData = string.Empty;
            // OpenSession runs outside the try, so a failure to open a session reaches the caller
            // as an exception instead of being logged below.
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo sessionDetails = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                    // Lower-casing and trimming make the key case-insensitive and ignore
                    // surrounding spaces, so " Country" and "COUNTRY" both reach the country case.
                    // Because of this, every case label must be written in lower case. A null
                    // pageName throws NullReferenceException here, and the catch below logs it.
                    string str = pageName.ToLower().Trim();
                    // Labels are compared ordinally with the normalized key. Adding a list means
                    // adding a lower-case case that sets jsonData before its break.
                    switch (str)
                    {
                        case "country":
                            {
                                // NHibernate turns the whole chain into one SQL query that ToList
                                // executes. OrderBy comes after the projection, so it sorts on the
                                // projected value, which is CountryName.
                                var lstcntry = session.Query<MCountry>().Where(x => x.Active == 1 && x.IsApproved == 1).Select(x => new { index = x.ID, value = x.CountryName }).OrderBy(x => x.value).ToList();
                                // JsonConvert writes the list of anonymous objects as an array
                                // such as [{"index":3,"value":"X"}]. The property names come
                                // straight from the anonymous type.
                                jsonData = JsonConvert.SerializeObject(lstcntry);
                            }
                            break;
                        case "district":
                            // With isFilter, param is read as a StateID and only that state's
                            // districts are returned. Without it, param is ignored. With isFilter
                            // true and param left at 0, only districts whose StateID is 0 match.
                            if (isFilter)
                            {
                                var lstdist = session.Query<District>().Where(x => x.Active == 1 && x.IsApproved == 1 && x.StateID == param).Select(x => new { index = x.ID, value = x.DistrictName }).OrderBy(x => x.value).ToList();
                                jsonData = JsonConvert.SerializeObject(lstdist);
                            }
                            else
                            {
                                var lstdist = session.Query<District>().Where(x => x.Active == 1 && x.IsApproved == 1).Select(x => new { index = x.ID, value = x.DistrictName }).OrderBy(x => x.value).ToList();
                                jsonData = JsonConvert.SerializeObject(lstdist);
                            }
                            break;
                        case "state":
                            // Same pattern as district, but param is matched against CountryID.
                            if (isFilter)
                            {
                                var lststate = session.Query<MState>().Where(x => x.Active == 1 && x.IsApproved == 1 && x.CountryID == param).Select(x => new { index = x.ID, value = x.StateName }).OrderBy(x => x.value).ToList();
                                jsonData = JsonConvert.SerializeObject(lststate);
                            }
                            else
                            {
                                var lststate = session.Query<MState>().Where(x => x.Active == 1 && x.IsApproved == 1).Select(x => new { index = x.ID, value = x.StateName }).OrderBy(x => x.value).ToList();
                                jsonData = JsonConvert.SerializeObject(lststate);
                            }
                            break;
                        case "city":
                            // With isFilter, the city list is narrowed by both a state and a
                            // district, taken from multiParam instead of param.
                            if (isFilter)
                            {
                                // multiParam must hold at least two comma-separated integers,
                                // StateID first and then DistID. For example, "4,17" gives stateid
                                // 4 and distid 17. Convert.ToInt32 accepts surrounding spaces, so
                                // "4, 17" works too. A single part throws
                                // IndexOutOfRangeException, and an empty or non-numeric part
                                // throws FormatException. Both are caught and logged.
                                int stateid = Convert.ToInt32(multiParam.Split(",")[0]);
                                int distid = Convert.ToInt32(multiParam.Split(",")[1]);
                                // The three projections (ShowCity, an anonymous {ID, CityName},
                                // then {index, value}) reshape the same two columns. The sort on
                                // CityName happens before the final rename, so the output is
                                // alphabetical by city name.
                                var lstcity = session.Query<City>().Where(x => x.Active == 1 && x.IsApproved == 1 && x.StateID == stateid && x.DistID == distid).Select(x => new ShowCity { ID = x.ID, CityName = x.CityName }).OrderBy(x => x.CityName).Select(x => new { x.ID, x.CityName }).Select(x => new { index = x.ID, value = x.CityName }).ToList();
                                jsonData = JsonConvert.SerializeObject(lstcity);
                            }
                            else
                            {
                                var lstcity = session.Query<City>().Where(x => x.Active == 1 && x.IsApproved == 1).Select(x => new ShowCity { ID = x.ID, CityName = x.CityName }).OrderBy(x => x.CityName).Select(x => new { x.ID, x.CityName }).Select(x => new { index = x.ID, value = x.CityName }).ToList();
                                jsonData = JsonConvert.SerializeObject(lstcity);
                            }
                            break;
                        case "classes":
                            // Sorted by ClassOrder, not by name. The order field stays in each
                            // element, so the JSON carries index, value and order.
                            var lstclass = session.Query<Classes>().Where(x => x.Active == 1 && x.IsApproved == 1).Select(x => new { index = x.ID, value = x.ShortName, order = x.ClassOrder }).OrderBy(x => x.order).ToList();
                            jsonData = JsonConvert.SerializeObject(lstclass);
                            break;
                        case "module":
                            // Only Active is tested here, with no IsApproved condition. The index
                            // comes from ModuleID instead of ID.
                            var lstmodule = session.Query<Modules>().Where(x => x.Active == 1).Select(x => new { index = x.ModuleID, value = x.ModuleName }).OrderBy(x => x.value).ToList();
                            jsonData = JsonConvert.SerializeObject(lstmodule);
                            break;
                        case "modulegroups":
                            // Only Active is tested. The ShowTMSModulesGroups projection just
                            // carries ID and GroupName into the index/value shape that is then
                            // sorted by value.
                            var lstmodulegrps = session.Query<TMSModulesGroups>().Where(x => x.Active == 1).Select(x => new ShowTMSModulesGroups { ID = x.ID, GroupName = x.GroupName }).Select(x => new { index = x.ID, value = x.GroupName }).OrderBy(x => x.value).ToList();
                            jsonData = JsonConvert.SerializeObject(lstmodulegrps);
                            break;
                        case "client":
                            var lstclients = session.Query<Client>().Where(x => x.Active == 1 && x.IsApproved == 1).Select(x => new { index = x.ID, value = x.ClientName }).OrderBy(x => x.value).ToList();
                            jsonData = JsonConvert.SerializeObject(lstclients);
                            break;
                        case "master":
                            //param is id of TypeID
                            if (param == 2)
                            {
                                // When param is 2, the row whose ID is 1 is also left out. For any
                                // other param, every active, approved row of that TypeID is
                                // returned. Neither branch calls OrderBy, so the order is whatever
                                // the database returns.
                                var lstTollXper = session.Query<TollXperTTableType>().Where(x => x.Active == 1 && x.IsApproved == 1).Where(x => x.TypeID == param).Where(x => x.ID != 1).Select(x => new ShowTollXperTTableType { ID = x.ID, Description = x.Description }).Select(x => new { index = x.ID, value = x.Description }).ToList();
                                jsonData = JsonConvert.SerializeObject(lstTollXper);
                            }
                            else
                            {
                                var lstTollXper = session.Query<TollXperTTableType>().Where(x => x.Active == 1 && x.IsApproved == 1).Where(x => x.TypeID == param).Select(x => new ShowTollXperTTableType { ID = x.ID, Description = x.Description }).Select(x => new { index = x.ID, value = x.Description }).ToList();
                                jsonData = JsonConvert.SerializeObject(lstTollXper);
                            }
                            break;
                        case "project":
                            var lstproject = session.Query<Project>().Where(x => x.Active == 1 && x.IsApproved == 1).Select(x => new { index = x.ID, value = x.ProjectName }).OrderBy(x => x.value).ToList();
                            jsonData = JsonConvert.SerializeObject(lstproject);
                            break;
                        case "exemption":
                            // No OrderBy here, unlike most LINQ branches, so exemptions come back
                            // in database order.
                            var lstexem = session.Query<Exemptions>().Where(x => x.Active == 1 && x.IsApproved == 1).Select(x => new { index = x.ID, value = x.ExemptionName }).ToList();
                            jsonData = JsonConvert.SerializeObject(lstexem);
                            break;
                        case "vehiclemakes":
                            var lstmakes = session.Query<VehicleMakes>().Where(x => x.Active == 1 && x.IsApproved == 1).Select(x => new { index = x.ID, value = x.VehicleMakesName }).OrderBy(x => x.value).ToList();
                            jsonData = JsonConvert.SerializeObject(lstmakes);
                            break;
                        case "vehiclemodel":
                            var lstmodels = session.Query<VehicleModels>().Where(x => x.Active == 1 && x.IsApproved == 1).Select(x => new { index = x.ID, value = x.VehicleModelsName }).OrderBy(x => x.value).ToList();
                            jsonData = JsonConvert.SerializeObject(lstmodels);
                            break;
                        case "vehiclecolor":
                            var lstcolor = session.Query<VehicleColors>().Where(x => x.Active == 1 && x.IsApproved == 1).Select(x => new { index = x.ID, value = x.VehicleColorName }).OrderBy(x => x.value).ToList();
                            jsonData = JsonConvert.SerializeObject(lstcolor);
                            break;
                        case "designation":
                            var lstdesignation = session.Query<UserDesignation>().Where(x => x.Active == 1 && x.IsApproved == 1).Select(x => new { index = x.ID, value = x.DesignationName }).OrderBy(x => x.value).ToList();
                            jsonData = JsonConvert.SerializeObject(lstdesignation);
                            break;
                        case "laneconfiguration":
                            // param picks one of four lane lists. 0 keeps LaneTypeID 1 or 3; 1
                            // returns all lanes with a composite key; 5 keeps LaneTypeID 5; any
                            // other value returns all lanes. Each matched branch breaks out of the
                            // switch itself, so the later tests are not reached.
                            if (param == 0)
                            {
                                var lstlancfg = session.Query<LaneConfig>().Where(x => x.Active == 1 && x.IsApproved == 1 && (x.LaneTypeID == 1 || x.LaneTypeID == 3)).Select(x => new { index = x.ID, value = x.LaneName }).ToList();
                                jsonData = JsonConvert.SerializeObject(lstlancfg);
                                break;
                            }
                            if (param == 1)
                            {
                                // The index is a string built from ID, a hyphen and LaneTypeID, so
                                // ID 12 with LaneTypeID 3 gives "12-3". Splitting on the hyphen
                                // recovers both numbers. The other lane branches emit a numeric
                                // index.
                                var lstlancfg = session.Query<LaneConfig>().Where(x => x.Active == 1 && x.IsApproved == 1).Select(x => new { index = x.ID + "-" + x.LaneTypeID, value = x.LaneName }).ToList();
                                jsonData = JsonConvert.SerializeObject(lstlancfg);
                                break;
                            }
                            if (param == 5)
                            {
                                var lstlancfg = session.Query<LaneConfig>().Where(x => x.Active == 1 && x.IsApproved == 1 && x.LaneTypeID == 5).Select(x => new { index = x.ID, value = x.LaneName }).ToList();
                                jsonData = JsonConvert.SerializeObject(lstlancfg);
                                break;
                            }
                            // Reached for any param other than 0, 1 and 5, including negative
                            // values.
                            var lstlancfg0 = session.Query<LaneConfig>().Where(x => x.Active == 1 && x.IsApproved == 1).Select(x => new { index = x.ID, value = x.LaneName }).ToList();
                            jsonData = JsonConvert.SerializeObject(lstlancfg0);

                            break;
                        case "userboard":
                            // Runs AdminQuery's SQL and maps each row onto CommonDropdown through
                            // AddEntity under the alias UB. The SQL's result columns must match
                            // the columns NHibernate maps for CommonDropdown. List returns a
                            // non-generic IList of those entities, which is serialized as it is.
                            IList lstrole = session.CreateSQLQuery(appquery.getuboarddetl_02).AddEntity("UB", typeof(CommonDropdown)).List();
                            jsonData = JsonConvert.SerializeObject(lstrole);
                            break;
                        case "userdocument":
                            // Same raw SQL pattern with alias UD. The JSON property names follow
                            // CommonDropdown's members, not an anonymous index/value type.
                            IList lstdoc = session.CreateSQLQuery(appquery.getstaffdoctype_02).AddEntity("UD", typeof(CommonDropdown)).List();
                            jsonData = JsonConvert.SerializeObject(lstdoc);
                            break;
                        case "userrole":
                            // Same CommonDropdown mapping, reading the query stored as
                            // getusrroll_02.
                            IList lstroll = session.CreateSQLQuery(appquery.getusrroll_02).AddEntity("UD", typeof(CommonDropdown)).List();
                            jsonData = JsonConvert.SerializeObject(lstroll);
                            break;
                        case "fastagrejtype":
                            // Active, approved IncidentAndFastagType rows, projected to
                            // index/value with no sort.
                            var ArrFastagType = session.Query<IncidentAndFastagType>().Where(x => x.Active == 1 && x.IsApproved == 1).Select(x => new { index = x.ID, value = x.Description }).ToList();
                            jsonData = JsonConvert.SerializeObject(ArrFastagType);
                            break;
                        case "reasoncode":
                            // Same CommonDropdown mapping, reading the query stored as
                            // reasoncode_02.
                            IList lstrcode = session.CreateSQLQuery(appquery.reasoncode_02).AddEntity("UD", typeof(CommonDropdown)).List();
                            jsonData = JsonConvert.SerializeObject(lstrcode);
                            break;
                        case "paymentmeans":
                            IList lstpm = session.CreateSQLQuery(appquery.getpaymeansdt_02).AddEntity("UD", typeof(CommonDropdown)).List();
                            jsonData = JsonConvert.SerializeObject(lstpm);
                            break;
                        case "paymentmethod":
                            // isFilter switches between two sources: SQL mapped onto
                            // CommonDropdown, or LINQ over PaymentMethods with WalletName as the
                            // value. Neither branch reads param or multiParam.
                            if (isFilter)
                            {
                                IList lstpaymtd = session.CreateSQLQuery(appquery.getpaymethdt_02).AddEntity("UD", typeof(CommonDropdown)).List();
                                jsonData = JsonConvert.SerializeObject(lstpaymtd);
                            }
                            else
                            {
                                var paymtd = session.Query<PaymentMethods>().Where(x => x.Active == 1 && x.IsApproved == 1).Select(x => new { index = x.ID, value = x.WalletName }).ToList();
                                jsonData = JsonConvert.SerializeObject(paymtd);
                            }
                            break;
                        case "lanedirection":
                            if (isFilter)
                            {
                                // param is matched against PlazaID. The middle projection adds a
                                // Value property that the last projection drops, so the output
                                // still has only index and value.
                                var ArrLaneDir = session.Query<LaneDirection>().Where(x => x.Active == 1 && x.IsApproved == 1 && x.PlazaID == param).Select(x => new ShowLaneDirection { ID = x.ID, Description = x.Description }).Select(x => new { x.ID, x.Description, Value = x.Description }).Select(x => new { index = x.ID, value = x.Description }).ToList();
                                jsonData = JsonConvert.SerializeObject(ArrLaneDir);
                            }
                            else
                            {
                                var ArrLaneDir = session.Query<LaneDirection>().Where(x => x.Active == 1 && x.IsApproved == 1).Select(x => new ShowLaneDirection { ID = x.ID, Description = x.Description }).Select(x => new { x.ID, x.Description, Value = x.Description }).Select(x => new { index = x.ID, value = x.Description }).ToList();
                                jsonData = JsonConvert.SerializeObject(ArrLaneDir);
                            }
                            break;
                        case "audituser":
                            // Both branches map rows onto CommonCustomDropdown, so the element
                            // property names come from that class. isFilter only chooses which
                            // stored query runs.
                            if (isFilter)
                            {
                                IList auduser = session.CreateSQLQuery(appquery.getalluser_02).AddEntity("UD", typeof(CommonCustomDropdown)).List();
                                jsonData = JsonConvert.SerializeObject(auduser);
                            }
                            else
                            {
                                IList auduser = session.CreateSQLQuery(appquery.getaudbrduser_02).AddEntity("UD", typeof(CommonCustomDropdown)).List();
                                jsonData = JsonConvert.SerializeObject(auduser);
                            }
                            break;
                        case "laneincidents":
                            if (isFilter)
                            {
                                // Under isFilter, a non-empty multiParam wins over param. param is
                                // used only when multiParam is empty and param is non-zero.
                                // Otherwise a fixed query runs.
                                if (multiParam != "")
                                {
                                    // The stored text is finished here by appending the :ids
                                    // placeholder, a closing parenthesis and a semicolon, so
                                    // getincident_02 must end with an open parenthesis.
                                    // SetParameterList binds one value per trimmed comma-separated
                                    // part. For example, "3, 7" binds the strings "3" and "7".
                                    IList inci = session.CreateSQLQuery(appquery.getincident_02 + ":ids);").AddEntity("UD", typeof(CommonDropdown)).SetParameterList("ids", multiParam.Split(",").Select(s => s.Trim()).ToArray()).List();
                                    jsonData = JsonConvert.SerializeObject(inci);
                                }
                                else if (param != 0)
                                {
                                    // param is an int, so only its decimal digits are appended to
                                    // getdefincident_02, followed by a semicolon. The stored text
                                    // must end where a number belongs.
                                    IList inci = session.CreateSQLQuery(appquery.getdefincident_02 + param.ToString() + ";").AddEntity("UD", typeof(CommonDropdown)).List();
                                    jsonData = JsonConvert.SerializeObject(inci);
                                }
                                else
                                {
                                    // Reached with isFilter when multiParam is empty and param is
                                    // 0.
                                    IList inci = session.CreateSQLQuery(appquery.getstaticincident_02).AddEntity("UD", typeof(CommonDropdown)).List();
                                    jsonData = JsonConvert.SerializeObject(inci);
                                }
                            }
                            else
                            {
                                // Without isFilter, only incidents with MIAFRTypedID 6 and
                                // IsScreenDisplay 1 are listed. Both index and value are the
                                // Description text, so the key the client gets is the description
                                // itself.
                                var lstinci = session.Query<LaneIncidents>().Where(x => x.Active == 1 && x.IsApproved == 1 && x.MIAFRTypedID == 6 && x.IsScreenDisplay == 1).Select(x => new { index = x.Description, value = x.Description }).OrderBy(x => x.value).ToList();
                                jsonData = JsonConvert.SerializeObject(lstinci);
                            }
                            break;
                        case "auditsubclass":
                            // Same CommonDropdown mapping, reading the query stored as
                            // getauditsha.
                            IList subaudit = session.CreateSQLQuery(appquery.getauditsha).AddEntity("UD", typeof(CommonDropdown)).List();
                            jsonData = JsonConvert.SerializeObject(subaudit);
                            break;
                        case "faultincidentcategory":
                            // This entity spells its approval flag isApproved, in lower camel
                            // case, unlike the other entities queried here.
                            var ArrFaultCat = session.Query<CommonLibrary.FaultMonitoring.Models.FaultIncidentCategory>().Where(x => x.Active == 1 && x.isApproved == 1).Select(x => new { index = x.ID, value = x.Description }).ToList();
                            jsonData = JsonConvert.SerializeObject(ArrFaultCat);
                            break;
                        case "scheduletype":
                            // With no AddEntity call, NHibernate returns each row as a single
                            // value when the SQL yields one column, or as an object array when it
                            // yields several. The JSON is then a flat array or an array of arrays.
                            IList schtype = session.CreateSQLQuery(appquery.getsdetype_02).List();
                            jsonData = JsonConvert.SerializeObject(schtype);
                            break;
                        case "plazaaccessories":
                            // With isFilter, a stored query mapped onto CommonDropdown runs.
                            // Without it, the LINQ branch matches IsNetwork against param, so the
                            // default param 0 selects rows with IsNetwork 0.
                            if (isFilter)
                            {
                                IList paccess = session.CreateSQLQuery(appquery.getplazaaccess_02).AddEntity("UD", typeof(CommonDropdown)).List();
                                jsonData = JsonConvert.SerializeObject(paccess);
                            }
                            else
                            {
                                // New PlazaAccessories objects are built only to carry ID and
                                // Description into the final index/value shape. They are not
                                // tracked by the session.
                                var lstpaccess = session.Query<PlazaAccessories>().Where(x => x.Active == 1 && x.IsApproved == 1).Where(x => x.IsNetwork == param).Select(x => new PlazaAccessories { ID = x.ID, Description = x.Description }).Select(x => new { index = x.ID, value = x.Description }).ToList();
                                jsonData = JsonConvert.SerializeObject(lstpaccess);
                            }
                            break;
                        case "hardwares":
                            // HTypeID is fixed at 2 here, with no use of param or isFilter.
                            var lsthw = session.Query<LaneConfigType>().Where(x => x.Active == 1 && x.IsApproved == 1).Where(x => x.HTypeID == 2).Select(x => new { index = x.ID, value = x.Description }).ToList();
                            jsonData = JsonConvert.SerializeObject(lsthw);
                            break;
                        case "applicationtype":
                            IList applicationType = session.CreateSQLQuery(appquery.getappltype_02).AddEntity("UD", typeof(CommonDropdown)).List();
                            jsonData = JsonConvert.SerializeObject(applicationType);
                            break;
                        case "vendor":
                            // With isFilter, the value shown is VendorCode; without it,
                            // VendorName. Under isFilter, param 0 means all vendors, and any other
                            // param keeps only the vendor with that ID.
                            if (isFilter)
                            {
                                if (param == 0)
                                {
                                    var lstvend = session.Query<Vendor>().Where(x => x.Active == 1 && x.IsApproved == 1).Select(x => new { index = x.ID, value = x.VendorCode }).ToList();
                                    jsonData = JsonConvert.SerializeObject(lstvend);
                                }
                                else
                                {
                                    var lstvend = session.Query<Vendor>().Where(x => x.Active == 1 && x.IsApproved == 1 && x.ID == param).Select(x => new { index = x.ID, value = x.VendorCode }).ToList();
                                    jsonData = JsonConvert.SerializeObject(lstvend);
                                }
                            }
                            else
                            {
                                var lstvend = session.Query<Vendor>().Where(x => x.Active == 1 && x.IsApproved == 1).Select(x => new { index = x.ID, value = x.VendorName }).ToList();
                                jsonData = JsonConvert.SerializeObject(lstvend);
                            }
                            break;
                        case "hardwareconfigtype":
                            if (isFilter)
                            {
                                // param is appended as digits and multiParam is bound to :htype as
                                // a string parameter. getlanehradwarefltr_02 must therefore end
                                // where a number belongs. An empty multiParam binds an empty
                                // string.
                                IList ArrHWList = session.CreateSQLQuery(appquery.getlanehradwarefltr_02 + param.ToString() + " AND HTypeID = :htype;").AddEntity("UD", typeof(CommonCustomDropdown)).SetParameter("htype", multiParam).List();
                                jsonData = JsonConvert.SerializeObject(ArrHWList);
                            }
                            else
                            {
                                IList ArrHWList = session.CreateSQLQuery(appquery.getlanehradware_02).AddEntity("UD", typeof(CommonCustomDropdown)).List();
                                jsonData = JsonConvert.SerializeObject(ArrHWList);
                            }
                            break;
                        case "laneconfigtype":
                            // Same CommonCustomDropdown mapping, reading the query stored as
                            // getlanecfgtype_02.
                            IList ArrLCFGList = session.CreateSQLQuery(appquery.getlanecfgtype_02).AddEntity("UD", typeof(CommonCustomDropdown)).List();
                            jsonData = JsonConvert.SerializeObject(ArrLCFGList);
                            break;
                        case "lanealiasname":
                            // The key here is LaneIP, not an ID, and the value is AliasName.
                            var ArrLaneAlias = session.Query<LaneConfig>().Where(x => x.Active == 1 && x.IsApproved == 1).Select(x => new { index =  x.LaneIP, value = x.AliasName }).ToList();
                            jsonData = JsonConvert.SerializeObject(ArrLaneAlias);
                            break;
                        case "company":
                            // Active, approved companies, index/value, sorted by CompanyName.
                            var lstcompany = session.Query<Company>().Where(x => x.Active == 1 && x.IsApproved == 1).Select(x => new { index = x.ID, value = x.CompanyName }).OrderBy(x=>x.value).ToList();
                            jsonData = JsonConvert.SerializeObject(lstcompany);
                            break;
                        case "osintegrator":
                            // Active, approved OSIntegrator rows, sorted by Description.
                            var ArrOSI = session.Query<OSIntegrator>().Where(x => x.Active == 1 && x.IsApproved == 1).Select(x => new { index = x.ID, value = x.Description }).OrderBy(x => x.value).ToList();
                            jsonData = JsonConvert.SerializeObject(ArrOSI);
                            break;
                        case "districtregistered":
                            if (isFilter)
                            {
                                // param is matched against ClassID. The ShowDistrictRegistered
                                // projection only carries ID and VehicleDescription into the
                                // sorted index/value shape.
                                var lstdisregsd = session.Query<DistrictRegistered>().Where(x => x.Active == 1 && x.IsApproved == 1 && x.ClassID == param).Select(x => new ShowDistrictRegistered { ID = x.ID, VehicleDescription = x.VehicleDescription }).Select(x => new { index = x.ID, value = x.VehicleDescription }).OrderBy(x => x.value).ToList();
                                jsonData = JsonConvert.SerializeObject(lstdisregsd);
                            }
                            else
                            {
                                var lstdisregsd = session.Query<DistrictRegistered>().Where(x => x.Active == 1 && x.IsApproved == 1).Select(x => new ShowDistrictRegistered { ID = x.ID, VehicleDescription = x.VehicleDescription }).Select(x => new { index = x.ID, value = x.VehicleDescription }).OrderBy(x => x.value).ToList();
                                jsonData = JsonConvert.SerializeObject(lstdisregsd);
                            }
                            break;
                        case "exemptionvehicle":
                            if (isFilter)
                            {
                                // Same pattern as districtregistered, over ExemptedVehicleList,
                                // with param as ClassID.
                                var lstexemveh = session.Query<ExemptedVehicleList>().Where(x => x.Active == 1 && x.IsApproved == 1 && x.ClassID == param).Select(x => new ShowExemptedVehicleList { ID = x.ID, VehicleDescription = x.VehicleDescription }).Select(x => new { index = x.ID, value = x.VehicleDescription }).OrderBy(x => x.value).ToList();
                                jsonData = JsonConvert.SerializeObject(lstexemveh);
                            }
                            else
                            {
                                var lstexemveh = session.Query<ExemptedVehicleList>().Where(x => x.Active == 1 && x.IsApproved == 1).Select(x => new ShowExemptedVehicleList { ID = x.ID, VehicleDescription = x.VehicleDescription }).Select(x => new { index = x.ID, value = x.VehicleDescription }).OrderBy(x => x.value).ToList();
                                jsonData = JsonConvert.SerializeObject(lstexemveh);
                            }
                            break;
                        case "subclasses":
                            if (isFilter)
                            {
                                // ShowSubClass copies five fields, but only ID, SubClassName and
                                // SubClassOrder reach the output. It is sorted by SubClassOrder,
                                // with order kept as a third property.
                                var lstsubclass = session.Query<SubClass>().Where(x => x.Active == 1 && x.IsApproved == 1).Where(x => x.ClassID == param).Select(x => new ShowSubClass { ID = x.ID, ClassID = x.ClassID, IsReducedLeviableAmount = x.IsReducedLeviableAmount, SubClassName = x.SubClassName, SubClassOrder = x.SubClassOrder }).Select(x => new { index = x.ID, value = x.SubClassName, order = x.SubClassOrder }).OrderBy(x=>x.order).ToList();
                                jsonData = JsonConvert.SerializeObject(lstsubclass);
                            }
                            else
                            {
                                var lstsubclass = session.Query<SubClass>().Where(x => x.Active == 1 && x.IsApproved == 1).Select(x => new ShowSubClass { ID = x.ID, ClassID = x.ClassID, IsReducedLeviableAmount = x.IsReducedLeviableAmount, SubClassName = x.SubClassName, SubClassOrder = x.SubClassOrder }).Select(x => new { index = x.ID, value = x.SubClassName, order = x.SubClassOrder }).OrderBy(x => x.order).ToList();
                                jsonData = JsonConvert.SerializeObject(lstsubclass);
                            }
                            break;
                        case "plazablacklistvehicle":
                            if (isFilter)
                            {
                                // multiParam holds the class ID then the blacklist ID, for example
                                // "2,9". It fails the same way as in the city case when a part is
                                // missing or not numeric.
                                int classid = Convert.ToInt32(multiParam.Split(",")[0]);
                                int blacklistid = Convert.ToInt32(multiParam.Split(",")[1]);

                                // This filtered query matches only ClassID and BlacKlistId. It has
                                // no Active or IsApproved test, unlike the unfiltered branch.
                                var lstvehic = session.Query<BlacklistedVehicleList>().Where(x=>x.ClassID == classid && x.BlacKlistId == blacklistid).Select(x => new ShowBlacklistedVehicleList { ID = x.ID, VehicleDescription = x.VehicleDescription }).Select(x => new { index = x.ID, value = x.VehicleDescription }).OrderBy(x => x.value).ToList();
                                jsonData = JsonConvert.SerializeObject(lstvehic);
                            }
                            else
                            {
                                var lstvehic = session.Query<BlacklistedVehicleList>().Where(x => x.Active == 1 && x.IsApproved == 1).Select(x => new ShowBlacklistedVehicleList { ID = x.ID, VehicleDescription = x.VehicleDescription }).Select(x => new { index = x.ID, value = x.VehicleDescription }).OrderBy(x => x.value).ToList();
                                jsonData = JsonConvert.SerializeObject(lstvehic);
                            }
                            break;
                        case "user":
                            if (isFilter)
                            {
                                // Under isFilter, a non-empty multiParam only chooses the stored
                                // query getbrdusrplaza_02. Its content is not passed to that
                                // query.
                                if(multiParam != "")
                                {
                                    IList userlst = session.CreateSQLQuery(appquery.getbrdusrplaza_02).AddEntity("UB", typeof(CommonDropdown)).List();
                                    jsonData = JsonConvert.SerializeObject(userlst);
                                }
                                else
                                {
                                    // Keeps users with ID greater than 3 and UserTypeID 3, with no
                                    // Active or IsApproved test. UserID serves as value and as the
                                    // sort key, and the JSON carries it again as order.
                                    var lstuser = session.Query<UserInfo>().Where(x => x.ID > 3 && x.UserTypeID == 3).Select(x => new { index = x.ID, value = x.UserID, order = x.UserID }).OrderBy(x => x.order).ToList();
                                    jsonData = JsonConvert.SerializeObject(lstuser);
                                }
                            }
                            else
                            {
                                // Without isFilter, the stored query getbrduser_02 runs and its
                                // rows are mapped onto CommonDropdown.
                                IList userlst = session.CreateSQLQuery(appquery.getbrduser_02).AddEntity("UB", typeof(CommonDropdown)).List();
                                jsonData = JsonConvert.SerializeObject(userlst);
                            }
                            break;
                        case "fastagconfig":
                            // TypeID is fixed at 50. Description is both index and value, so the
                            // key is the text itself.
                            var lstfastconfig = session.Query<TollXperTTableType>().Where(x => x.Active == 1 && x.IsApproved == 1).Where(x => x.TypeID == 50).Select(x => new ShowTollXperTTableType { ID = x.ID, Description = x.Description }).Select(x => new { index = x.Description, value = x.Description }).ToList();
                            jsonData = JsonConvert.SerializeObject(lstfastconfig);
                            break;
                        case "posaccgrp":
                            // Only Active is tested. New POSAccountGroup objects are built in the
                            // projection just to carry ID and Description.
                            var lstaccgrp = session.Query<POSAccountGroup>().Where(x => x.Active == 1).Select(x => new POSAccountGroup { ID = x.ID, Description = x.Description }).Select(x => new { index = x.ID, value = x.Description }).ToList();
                            jsonData = JsonConvert.SerializeObject(lstaccgrp);
                            break;
                        case "bank":
                            var lstbank = session.Query<Bank>().Where(x => x.Active == 1 && x.IsApproved == 1).Select(x => new { index = x.ID, value = x.BankName }).OrderBy(x => x.value).ToList();
                            jsonData = JsonConvert.SerializeObject(lstbank);
                            break;
                        case "cardmanufacturer":
                            // Active, approved manufacturers projected through CardManufacturer,
                            // then to index/value sorted by Description.
                            var lstmanu = session.Query<CardManufacturer>().Where(x => x.Active == 1 && x.IsApproved == 1).Select(x => new CardManufacturer { ID = x.ID, Description = x.Description }).Select(x => new { index = x.ID, value = x.Description }).OrderBy(x => x.value).ToList();
                            jsonData = JsonConvert.SerializeObject(lstmanu);
                            break;
                        case "plazacardlist":
                            // Filtered only by CardNoStatus equal to param, so the default 0
                            // selects cards whose status is 0. CardNo is both key and label.
                            var lstcardlist = session.Query<PlazaCardList>().Where(x => x.CardNoStatus == param).Select(x => new { index = x.CardNo, value = x.CardNo }).OrderBy(x => x.value).ToList();
                            jsonData = JsonConvert.SerializeObject(lstcardlist);
                            break;
                        case "posuser":
                            // Only Active is tested. The value is UserName, and there is no sort.
                            var lstuserpos = session.Query<UsersAccount>().Where(x => x.Active == 1).Select(x => new { index = x.ID, value = x.UserName }).ToList();
                            jsonData = JsonConvert.SerializeObject(lstuserpos);
                            break;
                        case "plaza":
                            if (isFilter)
                            {
                                // Only plazas with IsSource 0 are listed. With isFilter, the list
                                // narrows to the ID in param, so it is "[]" when that plaza has
                                // another IsSource.
                                var sourcelanes = session.Query<Plaza>().Where(x => x.Active == 1 && x.IsApproved == 1 && x.IsSource == 0 && x.ID == param).Select(x => new { index = x.ID, value = x.Description}).OrderBy(x => x.value).ToList();
                                jsonData = JsonConvert.SerializeObject(sourcelanes);
                            }
                            else
                            {
                                var sourcelanes = session.Query<Plaza>().Where(x => x.Active == 1 && x.IsApproved == 1 && x.IsSource == 0).Select(x => new { index = x.ID, value = x.Description }).OrderBy(x => x.value).ToList();
                                jsonData = JsonConvert.SerializeObject(sourcelanes);
                            }
                            break;
                        case "normaluser": // master user
                            // Rows come from getnormaluser_02 mapped onto CommonCustomDropdown.
                            IList users = session.CreateSQLQuery(appquery.getnormaluser_02).AddEntity("UD", typeof(CommonCustomDropdown)).List();
                            jsonData = JsonConvert.SerializeObject(users);
                            break;
                        case "aruser": // master user
                            // Keeps active, approved users whose IsST is the string "N" and whose
                            // ID is above 2. UserID is the label and the sort key.
                            var arusers = session.Query<UserInfo>().Where(x => x.Active == 1 && x.IsApproved == 1 && x.IsST == "N" && x.ID > 2).Select(x => new { index = x.ID, value = x.UserID }).OrderBy(x => x.value).ToList();
                            jsonData = JsonConvert.SerializeObject(arusers);
                            break;
                        case "shift": // master shift
                            // Active, approved shifts, labelled and sorted by ShiftType.
                            var shifts = session.Query<OperationShift>().Where(x => x.Active == 1 && x.IsApproved == 1).Select(x => new { index = x.ID, value = x.ShiftType }).OrderBy(x => x.value).ToList();
                            jsonData = JsonConvert.SerializeObject(shifts);
                            break;
                        case "rostershift": // master shift
                            // DateTime.Now reads the server's local clock, and TimeOfDay drops the
                            // date. At 14:30, shifts starting at 14:30 or later are kept and one
                            // starting at 06:00 is not.
                            var dt = new
                            {
                                currentTime = DateTime.Now.TimeOfDay
                            };
                            // AsEnumerable ends the database query after the Active filter. The
                            // time test, projection and sort then run in memory over every active
                            // shift. IsApproved is not tested here, unlike the shift case.
                            var rosterShifts = session.Query<OperationShift>().Where(x => x.Active == 1).AsEnumerable().Where(x => x.StartTimeValue >= dt.currentTime).Select(x => new { index = x.ID, value = x.ShiftType }).OrderBy(x => x.value).ToList();
                            jsonData = JsonConvert.SerializeObject(rosterShifts);
                            break;
                        case "tollxpert": // master
                            //param is id of TypeID
                            if (isFilter)
                            {
                                if (multiParam != "")
                                {
                                    // param is appended as digits, followed by an MTTTID IN list
                                    // bound from the trimmed parts of multiParam plus the Active
                                    // and isApproved tests. gettollxpert_02 must end where a
                                    // number belongs.
                                    IList ArrTollXper = session.CreateSQLQuery(appquery.gettollxpert_02 + param.ToString() + " AND MTTTID in(:ids) and Active=1 and isApproved=1;").AddEntity("UD", typeof(CommonCustomDropdown)).SetParameterList("ids", multiParam.Split(",").Select(s => s.Trim()).ToArray()).List();
                                    jsonData = JsonConvert.SerializeObject(ArrTollXper);
                                }
                                else
                                {
                                    // The index joins ID and TypeID as a string, so ID 8 with
                                    // TypeID 4 gives "8-4". There is no sort.
                                    var lstTollXper = session.Query<TollXperTTableType>().Where(x => x.Active == 1 && x.IsApproved == 1 && x.TypeID == param).Select(x => new ShowTollXperTTableType { ID = x.ID, Description = x.Description, TypeID = x.TypeID }).Select(x => new { index = x.ID + "-" + x.TypeID, value = x.Description }).ToList();
                                    jsonData = JsonConvert.SerializeObject(lstTollXper);
                                }
                            }
                            else
                            {
                                // The unfiltered branch still matches TypeID to param and also
                                // drops rows with ID 1 or less. With the default param, it returns
                                // rows of TypeID 0.
                                var lstTollXper = session.Query<TollXperTTableType>().Where(x => x.Active == 1 && x.IsApproved == 1).Where(x => x.TypeID == param && x.ID > 1).Select(x => new ShowTollXperTTableType { ID = x.ID, Description = x.Description, TypeID = x.TypeID }).Select(x => new { index = x.ID + "-" + x.TypeID, value = x.Description }).ToList();
                                jsonData = JsonConvert.SerializeObject(lstTollXper);
                            }
                            break;
                        case "accountmaster":
                            // master
                            if (isFilter)
                            {
                                // param is matched against ActTypeID. Results are sorted by
                                // AccountName.
                                var grplst = session.Query<AccountMaster>().Where(x => x.Active == 1 && x.IsApproved == 1).Where(x => x.ActTypeID == param).Select(x => new { index = x.ID, value = x.AccountName }).OrderBy(x => x.value).ToList();
                                jsonData = JsonConvert.SerializeObject(grplst);
                            }
                            else
                            {
                                var grplst = session.Query<AccountMaster>().Where(x => x.Active == 1 && x.IsApproved == 1).Select(x => new { index = x.ID, value = x.AccountName }).OrderBy(x => x.value).ToList();
                                jsonData = JsonConvert.SerializeObject(grplst);
                            }
                            break;
                        case "accountsubmaster":
                            // master
                            if (isFilter)
                            {
                                // param is matched against MAcTTypeID. Results are sorted by
                                // AccountSubName.
                                var subgrplst = session.Query<AccountSubMaster>().Where(x => x.Active == 1 && x.IsApproved == 1).Where(x => x.MAcTTypeID == param).Select(x => new { index = x.ID, value = x.AccountSubName }).OrderBy(x => x.value).ToList();
                                jsonData = JsonConvert.SerializeObject(subgrplst);
                            }
                            else
                            {
                                var subgrplst = session.Query<AccountSubMaster>().Where(x => x.Active == 1 && x.IsApproved == 1).Select(x => new { index = x.ID, value = x.AccountSubName }).OrderBy(x => x.value).ToList();
                                jsonData = JsonConvert.SerializeObject(subgrplst);
                            }
                            break;
                        case "depot":
                            // master
                            if (isFilter)
                            {
                                // param is matched against CityID. ShowDepotList carries ID and
                                // DepotName into the sorted index/value shape.
                                var depotlst = session.Query<DepotList>().Where(x => x.Active == 1 && x.IsApproved == 1).Where(x => x.CityID == param).Select(x => new ShowDepotList { ID = x.ID , DepotName = x.DepotName }).Select(x=> new { index = x.ID, value = x.DepotName }).OrderBy(x=>x.value).ToList();
                                jsonData = JsonConvert.SerializeObject(depotlst);
                            }
                            else
                            {
                                var depotlst = session.Query<DepotList>().Where(x => x.Active == 1 && x.IsApproved == 1).Select(x => new ShowDepotList { ID = x.ID, DepotName = x.DepotName }).Select(x => new { index = x.ID, value = x.DepotName }).OrderBy(x => x.value).ToList();
                                jsonData = JsonConvert.SerializeObject(depotlst);
                            }
                            break;
                        case "applicationversiondtllist":
                            // Only the isFilter path assigns jsonData in this case.
                            if(isFilter)
                            {
                                if (multiParam != "")
                                {
                                    // The appended tail closes the ids list and orders by
                                    // mvd.NewVersion. getappverdtl_02 must therefore end with an
                                    // open list and define the alias mvd. Each trimmed part of
                                    // multiParam is bound as one value.
                                    IList vers = session.CreateSQLQuery(appquery.getappverdtl_02 + ":ids) ORDER BY mvd.NewVersion;").AddEntity("UD", typeof(CommonCustomDropdown)).SetParameterList("ids", multiParam.Split(",").Select(s => s.Trim()).ToArray()).List();
                                    jsonData = JsonConvert.SerializeObject(vers);
                                }
                                else
                                {
                                    // With isFilter and an empty multiParam, every row from
                                    // getallappverdtl_02 is returned.
                                    IList vers = session.CreateSQLQuery(appquery.getallappverdtl_02).AddEntity("UD", typeof(CommonCustomDropdown)).List();
                                    jsonData = JsonConvert.SerializeObject(vers);
                                }
                            }

                            break;
                        case "rssi":
                                // Unlike the other SQL branches, the text is inline. RSSI_Count is
                                // aliased as both index and value for the CommonDropdown mapping,
                                // and the SQL sorts it in ascending order.
                                IList rssiCounts = session.CreateSQLQuery(@"SELECT LR.RSSI_Count AS 'index', LR.RSSI_Count AS 'value' FROM lanerssi LR order by LR.RSSI_Count;").AddEntity("UD", typeof(CommonDropdown)).List();
                            jsonData = JsonConvert.SerializeObject(rssiCounts);
                            
                            break;
                        default:
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // Logs the full exception text at Error level under the caption "get column
                    // data", passing the session string stored as UserInfo. The exception is
                    // swallowed, so the action still returns normally with jsonData as it stood
                    // before the failure.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "get column data", HttpContext.Session.GetString("UserInfo"), ex.ToString(), 1);
                }
                finally
                {
                    // Closing in finally releases the session whether or not a query failed. The
                    // using block then disposes it.
                    session.Close();
                }
            }            

            // jsonData stays the empty string, not "[]", in three cases: an unknown pageName, a caught
            // exception, and applicationversiondtllist with isFilter false. A query that matches
            // no rows still serializes as "[]".
            return jsonData;
        }
    }
}
