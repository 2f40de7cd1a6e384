using System;
using System.Collections.Generic;
using RalleLor.TMS.CommonLibrary.Admin.Models;

namespace RalleLor.TMS.CommonLibrary
{
    public static partial class SqlQueries
    {
        // Depots of a plaza with their city; the caller appends the plaza.
        public static class DepotListByPlaza
        {
            public static readonly string Text = "SELECT d.ID, d.PlazaID, d.ProjectID, d.CityID, d.DepotName, (SELECT c.CityName FROM tms_mst_city c WHERE c.ID = d.CityID) AS CityName,"
                + " CASE WHEN d.Active = 1 THEN 'Yes' ELSE 'No' END AS Act FROM mdepotlist d WHERE d.PlazaID = ";
        }

        public static class DefaultPlazaByUser
        {
            public static readonly string Text = RalleLor.TMS.CommonLibrary.UserPlaza.Text;
        }
    }

    /// <summary>
    /// Ledger lists; the caller appends the plaza (AddPPPlazaLedger) or the user (AddLocalPlazaLedgerUser,
    /// whose first column is the user's plaza).
    /// </summary>
    public static partial class StoreProcedure
    {
        public static readonly string AddPPPlazaLedger = "SELECT l.ID, l.PlazaID, l.ProjectID, l.MAcTTypeID, l.MAcTSubType, l.LedgerName, l.LedgerShortName, l.LedgerOrder,"
            + " (SELECT am.AccountName FROM maccountmaster am WHERE am.ID = l.MAcTTypeID) AS AccountType,"
            + " (SELECT asm.AccountSubName FROM maccountsubmaster asm WHERE asm.ID = l.MAcTSubType) AS AccountSubType,"
            + " l.IsMapped, CASE WHEN l.Active = 1 THEN 'Yes' ELSE 'No' END AS Act FROM mledger l WHERE l.PlazaID = ";

        public static readonly string AddLocalPlazaLedgerUser = UserPlaza.Text;
    }

    /// <summary>
    /// The plaza of a user: plaza ID and name; the caller appends the user (muserinfo.UserInfoID).
    /// </summary>
    internal static class UserPlaza
    {
        internal static readonly string Text = "SELECT mu.PlazaID, mp.Description FROM muserinfo mu"
            + " INNER JOIN mplazas mp ON mp.PlazaID = mu.PlazaID WHERE mu.UserInfoID = ";
    }

    public static partial class SqlQuery
    {
        // Account groups of a plaza; the caller appends the plaza.
        public static readonly string AccountGroupById = "SELECT ag.ID, ag.PlazaID, ag.ProjectID, ag.AccountGroupName, ag.ShortName,"
            + " CASE WHEN ag.Active = 1 THEN 'Yes' ELSE 'No' END AS Act FROM maccountgroup ag WHERE ag.PlazaID = ";

        public static readonly string PlazaNameById = UserPlaza.Text;
    }

    public static partial class Script
    {
        // Registered vehicles of a plaza with their class; the caller appends the plaza.
        public static readonly string districtRegisteredListOfPlaza = "SELECT dr.ID, dr.PlazaID, dr.ProjectID, dr.ClassID AS CSID, dr.VehicleNumber, dr.VehicleDescription,"
            + " (SELECT c.ClassName FROM mclasses c WHERE c.ClassID = dr.ClassID) AS ClassName,"
            + " DATE_FORMAT(dr.FromDate, '%Y-%m-%d') AS FromDate, DATE_FORMAT(dr.ToDate, '%Y-%m-%d') AS ToDate, dr.IsDistrictReg,"
            + " dr.Active FROM mdistrictregistered dr WHERE dr.PlazaID = ";

        public static readonly string getPlazaListOfUser = UserPlaza.Text;
    }

    public static partial class vcats
    {
        public static class Core
        {
            // Denominations with their currency type, and the values the edit form reads (1/0 flags).
            public static readonly string cs = "SELECT d.ID, d.CountryID, d.CurrencyTypeID, d.LActive, d.DenominationName, d.ShortName, d.CurrencyType, d.CurrencyValue, d.OrderNo,"
                + " d.IsDefault, d.Active FROM mdenomination d ORDER BY d.OrderNo, d.ID";
        }
    }

    public static partial class sqlQuery
    {
        public static readonly string userFormLocationPlaza = UserPlaza.Text;
    }

    public static partial class CommonQuery
    {
        // States with their country (ID, as the edit form reads it, and name).
        public static readonly string r_statelist = "SELECT st.ID, st.CountryID, (SELECT c.CountryName FROM tms_mst_country c WHERE c.ID = st.CountryID) AS CountryName,"
            + " st.Name AS StateName, st.StateCode, st.GSTCode, st.Active FROM tms_mst_state st";
    }

    /// <summary>
    /// Writes one row: an UPDATE of tableName's columns (comma-separated "column=value" pairs in
    /// values) where condition holds, or, with no condition, an INSERT of the columns and values.
    /// Values go in as parameters. Answers the JSON status the screens read; with no table, an
    /// empty answer.
    /// </summary>
    public static partial class Db
    {
        public static string SaveUpdate(string tableName, string columns, string values, string condition)
        {
            if (string.IsNullOrEmpty(tableName) || string.IsNullOrEmpty(columns))
            {
                return "";
            }
            string[] names = columns.Split(',');
            string[] data = (values ?? "").Split(',');
            using (var session = NHibernateHelper.OpenSession())
            {
                var parts = new List<string>();
                for (int i = 0; i < names.Length; i++)
                {
                    parts.Add(names[i].Trim() + " = :p" + i);
                }
                string sql = string.IsNullOrEmpty(condition)
                    ? "INSERT INTO " + tableName + " SET " + string.Join(", ", parts)
                    : "UPDATE " + tableName + " SET " + string.Join(", ", parts) + " WHERE " + condition;
                var query = session.CreateSQLQuery(sql);
                for (int i = 0; i < names.Length; i++)
                {
                    query.SetParameter("p" + i, i < data.Length ? data[i].Trim() : null);
                }
                int rows = query.ExecuteUpdate();
                return rows > 0 ? CommonMessage.SaveMessage : CommonMessage.Failed;
            }
        }
    }
}

namespace RalleLor.TMS.CommonLibrary.Admin.Models
{
    public static partial class Common
    {
        public static class Season
        {
            // Districts with their state (ID, as the edit form reads it).
            public static readonly string District = "SELECT dt.ID, dt.StateID,"
                + " dt.DistrictName, dt.ShortName, dt.Active FROM tms_mst_district dt";
        }
    }
}

namespace RalleLor.TMS.CommonLibrary.Admin.Reports
{
    public static partial class SQLQueries
    {
        // A project's row, found by its ID and type row (MTTTID).
        public static readonly string Admin_ProjectController_Edit_Query1 = "UPDATE mprojects SET ClientID = :ClientID, ProjectCode = :ProjectCode,"
            + " ProjectName = :ProjectName, ShortName = :ShortName, ProjectTypeID = :ProjectTypeID, CloseTollType = :CloseTollType,"
            + " PaymentCollection = :PaymentCollection, FromKm = :FromKm, ToKm = :ToKm, FromLocation = :FromLocation, ToLocation = :ToLocation,"
            + " Address = :Address, NoofPlazas = :NoofPlazas, Remarks = :Remarks, CompanyID = :CompanyID, IsOSRequired = :IsOSRequired,"
            + " Active = :Active, ModifyBy = :ModifyBy, ModifyDate = :ModifyDate WHERE ProjectID = :ID AND MTTTID = :MTTTID";

        public static readonly string Admin_ProjectController_Edit_Query2 = Admin_ProjectController_Edit_Query1;
    }
}

namespace RalleLor.TMS.Web.Areas.Admin.Reports
{
    public static partial class SelectQueries
    {
        // Taxes with their rows: tax ID, name, short name, percent, row ID, row's tax module type.
        public static readonly string GetTaxDetails = "SELECT th.ID, th.TaxName, th.ShortName, th.TaxPercent, tf.ID AS TaxFID, tf.MMMIDTax"
            + " FROM mtaxheader th LEFT JOIN mtaxf tf ON tf.TaxID = th.ID WHERE th.Active = 1 ORDER BY th.ID, tf.ID";
    }
}
