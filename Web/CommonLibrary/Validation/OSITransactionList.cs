using System.Collections;
using NHibernate;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.Validation;

namespace RalleLor.TMS.Web.Areas.Validation.Controllers
{
    /// <summary>
    /// The active SI (system integrator) interface of the plaza, read from table msie; the SI
    /// screens branch on its MSIID.
    /// </summary>
    public static class OSITransactionListController
    {
        public static ActiveMsi lstActiveMsi = new ActiveMsi();

        /// <summary>
        /// Loads the first active row of msie into lstActiveMsi (MSIID 0 when none is active).
        /// </summary>
        public static void GetMSI()
        {
            using (ISession session = NHibernateHelper.OpenSession())
            {
                IList rows = session.CreateSQLQuery(GetTransactionSQL.SelectMsieActiveOne).List();
                lstActiveMsi = new ActiveMsi { MSIID = rows.Count > 0 ? System.Convert.ToInt32(rows[0]) : 0 };
            }
        }

        public class ActiveMsi
        {
            public int MSIID { get; set; }
        }
    }
}
