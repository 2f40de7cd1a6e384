/*
 * Adds fields with default values and two nested plain data classes to the partial Pdf controller.
 */
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Data;

namespace RalleLor.TMS.Web.Areas.Reporting.Controllers
{
    public partial class Pdf : Controller
    {
        public int valueFontSize = 7;
        private DataTable dtSummary = new DataTable();

        public Pdf() { }

        /// <summary>
        /// Static, so one value is shared by every Pdf instance instead of being held per request.
        /// </summary>
        public static string ReportName = "";

        public class Columns
        {
            public String ColumnName;
            public String ModifyColumnName;
            public Boolean RightTextAlign;
        }

        public class ThreadList
        {
            public int Order;
            public DateTime Start;
            public DateTime End;
            /// <summary>
            /// Starts false for each new entry until code sets it.
            /// </summary>
            public bool IsCompleted = false;
        }
    }
}
