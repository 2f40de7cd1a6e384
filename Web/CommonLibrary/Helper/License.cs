using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using NHibernate;

namespace RalleLor.TMS.CommonLibrary.Helper
{
    /// <summary>
    /// The back-office licence, kept in the license table. A key is the Encrypt of a JSON document
    /// (project code, plaza code, expiry, module limits) issued for one project and plaza; this
    /// class only checks and stores keys, it never makes one.
    /// </summary>
    public static class License
    {
        private const string BackOfficeModule = "BO";

        private class KeyContent
        {
            public string ProjectCode { get; set; }
            public string PlazaCode { get; set; }
            public DateTime Expiry { get; set; }
            public string Mac { get; set; }
            public List<ModuleLimit> LicenseKey { get; set; }
            public bool Overwrite { get; set; }
        }

        private class ModuleLimit
        {
            public string Module { get; set; }
            public int Limit { get; set; }
        }

        /// <summary>
        /// True when an active back-office licence row of this machine (any machine when
        /// Config.LicenceType is not 1) holds a key that is valid for this project and plaza and
        /// not expired; result is then 2. Otherwise false, with result 3 when this machine's key
        /// has expired, 1 when the licensed number of machines is already in use, else 0.
        /// </summary>
        public static bool ValidateLicense(ISession session, string ip, out int result)
        {
            result = 0;
            IList rows = session.CreateSQLQuery("SELECT LicenseKey, Ip FROM license WHERE Status = 1 AND ModuleName LIKE 'B%'").List();
            int limit = 0;
            foreach (object[] row in rows)
            {
                KeyContent content = Read(session, Convert.ToString(row[0]));
                if (content == null)
                {
                    continue;
                }
                limit = Math.Max(limit, BackOfficeLimit(content));
                if (Config.LicenceType != 1 || Convert.ToString(row[1]) == ip)
                {
                    if (content.Expiry.Date < DateTime.Now.Date)
                    {
                        result = 3;
                        return false;
                    }
                    result = 2;
                    return true;
                }
            }
            if (rows.Count > 0 && rows.Count >= limit)
            {
                result = 1;
            }
            return false;
        }

        /// <summary>
        /// Stores a key for this machine when it decrypts to a licence of this project and plaza
        /// that has not expired and whose back-office limit leaves room for this machine. Answers
        /// {"status": "success"} or {"status": "failed", "message": ...}.
        /// </summary>
        public static string UpdateLicense(ISession session, string key, string ip)
        {
            KeyContent content = Read(session, key);
            if (content == null)
            {
                return Answer("failed", "Invalid license key.");
            }
            if (content.Expiry.Date < DateTime.Now.Date)
            {
                return Answer("failed", "License key has expired.");
            }
            int limit = BackOfficeLimit(content);
            int others = Convert.ToInt32(session.CreateSQLQuery("SELECT COUNT(*) FROM license WHERE Status = 1 AND ModuleName LIKE 'B%' AND Ip <> :ip")
                .SetParameter("ip", ip).UniqueResult());
            if (others >= limit && !content.Overwrite)
            {
                return Answer("failed", "Maximum number of license already active.");
            }
            using (ITransaction transaction = session.BeginTransaction())
            {
                session.CreateSQLQuery("UPDATE license SET Status = 0 WHERE Ip = :ip AND ModuleName LIKE 'B%'").SetParameter("ip", ip).ExecuteUpdate();
                session.CreateSQLQuery("INSERT INTO license (ProjectCode, PlazaCode, ModuleName, ApplicationType, Ip, Mac, LicenseKey, Status, Remark, Datetime)"
                    + " VALUES (:projectCode, :plazaCode, :moduleName, '1', :ip, :mac, :key, 1, :remark, :now)")
                    .SetParameter("projectCode", content.ProjectCode)
                    .SetParameter("plazaCode", content.PlazaCode)
                    .SetParameter("moduleName", "B" + new CommonLibrary().Encrypt("Backoffice"))
                    .SetParameter("ip", ip)
                    .SetParameter("mac", content.Mac)
                    .SetParameter("key", key)
                    .SetParameter("remark", "Valid till " + content.Expiry.ToString("yyyy-MM-dd"))
                    .SetParameter("now", DateTime.Now)
                    .ExecuteUpdate();
                transaction.Commit();
            }
            CommonLibrary.WriteLog(CommonLibrary.LogType.Authentication, "License updated for " + ip);
            return Answer("success", "License updated.");
        }

        /// <summary>
        /// The key's content when it decrypts, parses and names the project and plaza of this
        /// database; null otherwise.
        /// </summary>
        private static KeyContent Read(ISession session, string key)
        {
            try
            {
                KeyContent content = JsonConvert.DeserializeObject<KeyContent>(new CommonLibrary().Decrypt(key.Trim()));
                object matches = session.CreateSQLQuery("SELECT COUNT(*) FROM mprojects p JOIN mplazas z ON z.ProjectID = p.ProjectID"
                    + " WHERE p.ProjectCode = :projectCode AND z.PlazaCode = :plazaCode")
                    .SetParameter("projectCode", content.ProjectCode)
                    .SetParameter("plazaCode", content.PlazaCode)
                    .UniqueResult();
                return Convert.ToInt32(matches) > 0 ? content : null;
            }
            catch (Exception ex)
            {
                CommonLibrary.WriteLog(CommonLibrary.LogType.Authentication, "License key refused", "", ex.Message);
                return null;
            }
        }

        private static int BackOfficeLimit(KeyContent content)
        {
            ModuleLimit module = content.LicenseKey?.FirstOrDefault(x => x.Module == BackOfficeModule);
            return module == null ? 0 : module.Limit;
        }

        private static string Answer(string status, string message)
        {
            return JsonConvert.SerializeObject(new { status, message });
        }
    }
}
