/*
 * Serves the database backup and restore pages and the calls behind them. GetDBDtl reads an FTP
 * address from general parameter 74 and downloads the file there, keeping its last line as the
 * backup time. It then puts that time on the login plaza's row from mplazas and returns the rows
 * as JSON. SaveTime checks the page-write right, then uploads a new time to the same address
 * through GetFtpDirectoryContents1. SendCommand opens a TCP connection to a lane and sends a text
 * command. GetDBDtl, SaveTime and SendCommand catch their exceptions, log them, and return an
 * empty or status string instead.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using MySql.Data.MySqlClient;
using NHibernate;
using Newtonsoft.Json;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.Web.Controllers;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace RalleLor.TMS.Web.Areas.Configuration.Controllers
{
    public class DB_BackupController : Controller
    {
        #region
        //
        // GET: /Area/Controller/
        public IActionResult Index()
        {
            // The session's LoginInfo is passed to OpenPage, which builds the result for this
            // request path, and is then stored back in session under the same key.
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult retPage = new Web.Controllers.HelperController().OpenPage(View(), loginInfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);

            return retPage;
        }

        #endregion

        #region Take DB Backup
        [HttpPost]
        public string GetDBDtl()
        {
            // loginInfo is first used after the FTP read, when its PlazaID goes into the plaza
            // query; a missing session entry throws there and is handled by the catch.
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            string json = "";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // Parameter 74 holds the FTP file address in DefaultValue. If no row has that
                    // ID, FirstOrDefault returns null, the dereference below throws, and the
                    // method returns an empty string.
                    var ConfigTable = session.Query<MGeneralParameters>().Where(x => (x.ID == 74))
                    .FirstOrDefault();

                    string UserName = "<ftp-user>";
                    string Password = "<ftp-password>";

                    // The backup time is the last line of the downloaded file, or empty when the
                    // download fails; an empty time still lets the plaza rows be returned.
                    string FTPPath = ConfigTable.DefaultValue;
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Success, "DB backup file FTP Path = " + FTPPath + ".",
                                           HttpContext.Session.GetString("UserInfo"), "", 1);
                    // call FTP function to connect FTP and get file                   
                    string DB_BackupTime = GetFtpDirectoryContents(FTPPath, UserName, Password);   // Get the DB Backup time saved at FTP Location
                                       

                    string plazaQuery = " select PlazaID, Description, PlazaCode from mplazas Where PlazaID = " + loginInfo.PlazaID + "";
                    // AliasToBean matches the selected column aliases to Db_Dtl properties of the
                    // same names, so renaming a column here or a property there breaks the
                    // mapping.
                    var query = session.CreateSQLQuery(plazaQuery).SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean<Db_Dtl>());
                    IList<Db_Dtl> DBDTL = query.List<Db_Dtl>();
                    List<Db_Dtl> data = DBDTL.ToList();                    
                       // Each returned row gets the same time, since only one value is read from
                       // FTP per call.
                       foreach (var item in data)
                       {
                           item.DB_BackupTime = DB_BackupTime;
                       } 
                    // On success the result is a JSON array of objects with PlazaID, Description,
                    // PlazaCode and DB_BackupTime; after any exception json stays empty.
                    json = JsonConvert.SerializeObject(data);
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Success, "DB Details Grid Data fetch successfully.", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Failed, "Failed to Get Grid Data of DB Details", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException + ex.StackTrace, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return json;
        }

        [HttpPost]
        public string SaveTime(string oldTime , string newTime)
        {
            // Message starts as the success reply and is replaced only in the catch, so every path
            // that does not throw reports success.
            string Message = "[{\"status\": \"success\", \"Message\":\"DB backup time changed successfully.\"}]";                    
            string FTPPath = "";
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"); 
            // The right check runs before any session or FTP work, so a user without page-write
            // right gets noright with nothing uploaded or logged.
            if (!HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
            using (var session = NHibernateHelper.OpenSession())
            {
                try                            
                {
                    var ConfigTable = session.Query<MGeneralParameters>().Where(x => (x.ID == 74))
                    .FirstOrDefault();

                    string UserName = "<ftp-user>";
                    string Password = "<ftp-password>";
                    // The upload goes to the same address that GetDBDtl downloads from, so a
                    // successful upload is what GetDBDtl reads back on its next call.
                    FTPPath = ConfigTable.DefaultValue;
                    // call FTP function to connect FTP and write file                   
                    string DB_BackupTime = GetFtpDirectoryContents1(FTPPath, UserName, Password, oldTime, newTime);   // Save the DB Backup time at FTP Location
                    // This edit log is written once GetFtpDirectoryContents1 returns, including
                    // when that method caught and logged an FTP failure itself.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Edit, "DB backup time changed successfully Where OldTime=" + oldTime + " and NewTime=" + newTime + " and FTP Path = " + FTPPath + " .",
                                                                                     HttpContext.Session.GetString("UserInfo"), "", 1);   
                }
                catch (Exception ex)
                {
                    Message = "[{\"status\": \"alert\", \"Message\":\"Failed to change DB backup time.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Failed to change DB backup time OldTime = " + oldTime + " and NewTime = " + newTime + " and FTP Path = " + FTPPath + " SaveTime()", HttpContext.Session.GetString("UserInfo"),
                        ex.Message + ex.InnerException + ex.StackTrace, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return Message;
        }

        public static string GetFtpDirectoryContents(string FilePath, string UName, string UPass)
        {
            string line = "";
            try
            {
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(FilePath);
                request.Credentials = new NetworkCredential(UName, UPass);
                request.Method = WebRequestMethods.Ftp.DownloadFile;
                request.Timeout = 1000;
                using (Stream ftpStream = request.GetResponse().GetResponseStream())
                using (StreamReader reader = new StreamReader(ftpStream))
                {

                    while (!reader.EndOfStream)
                    {
                        line = reader.ReadLine();
                        Console.WriteLine(line);
                    }
                }
            }
            catch (Exception ex)
            {
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Success, "Failed to connect FTP Where FilePath= " + FilePath + " GetFtpDirectoryContents()",
                                                                      ex.Message + ex.InnerException + ex.StackTrace, "", 1);
            }
            return line;
        }

        /// <summary>
        /// Waits at most request.Timeout milliseconds for the asynchronous response. If the task
        /// finishes in time, its Result is returned, and a faulted task rethrows its error wrapped
        /// in AggregateException. Otherwise a TimeoutException is thrown while the request task
        /// keeps running; with Timeout 1000 the message ends in "timed out after 1,000 ms" under a
        /// comma-grouping culture.
        /// </summary>
        public static WebResponse GetResponseWithTimeout(WebRequest request)
        {
            Task<WebResponse> task = request.GetResponseAsync();
            if (Task.WaitAll(new Task[] { task }, request.Timeout))
                return task.Result;
            throw new TimeoutException(
                $"Web request to {request.RequestUri} timed out after {request.Timeout:N0} ms");
        }

        /// <summary>
        /// Uploads newTime as the content of the file at FilePath. Exceptions are logged here and
        /// not rethrown, and the return value is always an empty string, so callers cannot tell
        /// success from failure by it.
        /// </summary>
        public static string GetFtpDirectoryContents1(string FilePath, string UName, string UPass, string oldTime , string newTime)
        {
            string line = "";
            try
            {
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(FilePath);
                request.Method = WebRequestMethods.Ftp.UploadFile;
                request.Credentials = new NetworkCredential(UName, UPass);                
                request.ContentLength = newTime.Length;

                using (Stream writer = request.GetRequestStream())
                {
                    // The text is UTF-8 encoded and newTime.Length bytes are written; for 03:30
                    // the character and byte counts are both 5.
                    byte[] content = Encoding.UTF8.GetBytes(newTime);
                    writer.Write(content, 0, newTime.Length);
                    writer.Close();
                }

            }
            catch (Exception ex)
            {
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Success, "Failed to connect FTP Where FilePath= " + FilePath + " GetFtpDirectoryContents1()",
                                                                       ex.Message + ex.InnerException + ex.StackTrace, "", 1);
            }
            return line;
        }
        #endregion

        #region DB Restore
        /// <summary>
        /// Renders the DB_Restore view through OpenPage, stores LoginInfo back in session and logs
        /// the page opening.
        /// </summary>
        public IActionResult DB_Restore()
        {
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult retPage = new Web.Controllers.HelperController().OpenPage(View("DB_Restore"), loginInfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Open, "Review Violation Transaction", HttpContext.Session.GetString("UserInfo"), "", 1);
            return retPage;
        }
        #endregion

        #region SendCommand
        /// <summary>
        /// Holds the lane connection; it is replaced on every SendCommand call and lives as long as
        /// this controller instance.
        /// </summary>
        public Socket m_clientSocket;
        /// <summary>
        /// Sends the text LaneBackup to TCP port 6999 at laneIp and reports success once Send
        /// returns; no reply from the lane is read. Without a LoginInfo in session it returns the
        /// alert reply without connecting. An unparsable address, a refused connection or a send
        /// error lands in the catch and returns the alert reply.
        /// </summary>
        public string SendCommand(string laneIp)
        {
            string Message = "[{\"status\": \"success\", \"Message\":\"Lane DB backup take successfully.\"}]";            
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            if (loginInfo == null)
            {
                return "[{\"status\": \"alert\", \"Message\":\"Failed to take Lane DB backup.\"}]";
            }
            try
            {
                m_clientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                IPAddress ipAddress = IPAddress.Parse(laneIp);

                int portNo = 6999;
                IPEndPoint remoteEP = new IPEndPoint(ipAddress, portNo);
              
                m_clientSocket.Connect(remoteEP);              

                if (m_clientSocket.Connected)
                {
                    // The 10 ASCII bytes go out with no terminator or length prefix.
                    byte[] request = Encoding.ASCII.GetBytes("LaneBackup");
                    m_clientSocket.Send(request);
                    Message = "[{\"status\": \"success\", \"Message\":\"Lane DB backup take successfully.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Success, "Send Command to Lane (Lane IP= " + laneIp + ") to take backup SendCommand().", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
            }
            catch (Exception ex)
            {
                Message = "[{\"status\": \"alert\", \"Message\":\"Failed to take Lane DB backup.\"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Success, "Failed to Send Command to Lane (Lane IP= " + laneIp + ") to take backup SendCommand().", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException + ex.StackTrace, 1);
            }
            return Message;
        }
        #endregion

        /// <summary>
        /// Row shape for the plaza query: AliasToBean fills the first three properties from the
        /// selected columns, and GetDBDtl sets DB_BackupTime afterwards.
        /// </summary>
        public class Db_Dtl
        {
            public virtual int PlazaID { get; set; }
            public virtual string Description { get; set; }
            public virtual string PlazaCode { get; set; }
            public virtual string DB_BackupTime { get; set; }
        }
    }
}
