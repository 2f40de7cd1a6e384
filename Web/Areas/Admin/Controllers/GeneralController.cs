/*
 * Serves the admin General page and, for a posted module name, loads every row of the matching
 * city, state or district entity through an NHibernate session and returns them as a JSON array
 * string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Microsoft.AspNetCore.Mvc;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using Microsoft.AspNetCore.Http;
using RalleLor.TMS.CommonLibrary;

namespace RalleLor.TMS.Web.Areas.Admin.Controllers
{
    public class GeneralController : Controller
    {
        public IActionResult Index()
        {
            return View();
        }

        [HttpPost]
        public string GetAllData(string Module)
        {
            string result = "";
            string msg = string.Empty;
            try
            {
                int pageId = 0;
                pageId = HttpContext.Session.GetInt32("PageId") ?? 0;
                using (var session = NHibernateHelper.OpenSession())
                {
                    // These are separate if blocks, but the three names differ, so at most one
                    // branch runs per call.
                    if (Module == "City")
                    {
                        List<City> GetCityList = session.Query<City>().ToList();
                        result = JsonConvert.SerializeObject(GetCityList);
                    }
                    if (Module == "State")
                    {
                        List<MState> GetStateList = session.Query<MState>().ToList();
                        result = JsonConvert.SerializeObject(GetStateList);
                    }
                    if (Module == "District")
                    {
                        List<District> GetDistrictList = session.Query<District>().ToList();
                        result = JsonConvert.SerializeObject(GetDistrictList);
                    }
                }
            }
            catch (Exception ex)
            {

            }
            return result;
        }
    }
}
