using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using RalleLor.TMS.CommonLibrary.Helper;

namespace RalleLor.TMS.CommonLibrary
{
    /// <summary>
    /// Shared helpers of the application: the log writer, password and key encryption, and the
    /// page and module the current request works on.
    /// </summary>
    public partial class CommonLibrary
    {
        /// <summary>
        /// Every log category the application writes; the name is written into the log line.
        /// </summary>
        public enum LogType
        {
            ACT, ADD, Activity, Add, AddData, AddEditFail, AddFail, AddFailed, Add_Unsuccessful,
            Alert, AlertDelete, AlterError, Application, ApplicationError, Approve, ApproveFail,
            Audit, Authentication, BLOCK, Both, Bug, C, CHANGE, CONCURRENCYEXCEPTION,
            CONSTRAINTEXCEPTION, CRUD, Cancel, CancelError, CardNumberLogType, CheckDuplicate,
            CommonMessage, Create, CreateError, CreateException, CreatePageLog, Critical,
            CustomError, D, DASHBOARD, DEBUG, DELETE, DELETED, DELETEERROR, DELETEFAILED,
            DELETE_ERROR, DELETE_EXCEPTION, Data, DataAccess, DataBase, DataCreatedNew,
            DataCreationFailed, DataDelete, DataDeletionFailed, DataEdit, DataFailedCreateNew,
            DataFailedDataFetch, DataFailedDelete, DataFailedEdit, DataFecthData, DataLoad,
            DataRetrievingFailed, DataUpdationFailed, DatabaseError, Datalist, DateTimeError,
            DayClosed, DbDelete, DbUpdate, Debug, Delete, DeleteData, DeleteDataError, DeleteError,
            DeleteEx, DeleteException, DeleteFail, DeleteFailed, DeleteFailure, DeleteList,
            DeleteProtection, DeleteRecord, DeleteSuccess, Delete_Error, Deleted,
            Deleted_Unsuccessful, Deletefailed, DenominationError, DetailFetchFail, DeteleData,
            DeteleDataException, Display, Duplicate, E, ERROR, ETCLossFile, EXCEPTION, Edit,
            EditData, EditDataError, EditError, EditEx, EditException, EditFail, EditPageLog, Error,
            ErrorDelete, ErrorDeleteList, ErrorEdit, ErrorFetchingList, ErrorForView, ErrorGet,
            ErrorInCreating, ErrorInDeleting, ErrorInUpdating, ErrorLog, ErrorMessage,
            ErrorOnDelete, ErrorOnEdit, ErrorOnSave, ErrorOnSelect, ErrorOnUpdate, ErrorRead,
            ErrorSelect, ErrorUpdate, ErrorUpdateMenu, ErrorView, Ex, Exc, Exception,
            ExceptionError, ExceptionLog, ExceptiononDelete, F, FAILED, FAILURE, Failed,
            FailedCreate, FailedToRetrieved, Failure, Fast_Tag_Delete, Fast_Tag_Delete_Error,
            Fast_Tag_Update_Error, Fast_Tag_Updated, Fastag_Transaction, FatalError, FatchDataError,
            Fault, Fetch, FetchError, Financial_Year_Delete, Financial_Year_Delete_Error,
            Financial_Year_Update_Error, Financial_Year_Updated, G, GET, General_Error, Get,
            GetDataException, GetError, GetFailed, GetList, GetListEx, GetListException,
            GetListReturnStringError, GetRecord, Grid, H, INFO, INSERT, INSERTERROR,
            INSERT_EXCEPTION, IOError, Info, Information, InformationLog, Infromational, Insert,
            InsertAndUpload, InsertData, InsertDataException, InsertError, Inserted, Java_Script, K,
            LIST, LISTFAILED, List, ListError, ListException, List_Fetching_Error, Log, Logging,
            LoginInfo, MODIFY, Modify, ModifyError, ModifyFailed, Modify_UnSuccessful, Month_Close,
            Month_Closer, New, NoDelete, NotDeleted, NotModify, NotUpdated, Nportal, Open, Other,
            POS, PageLoad, Panel, Process, ProcessError, Query, Read, ReadFailure, Reject, Remove,
            RemoveError, Report, ReportLogDetail, Retrieve, Rollback, Route, RouteError, SAVE,
            SELECT, SHOW_EXCEPTION, SUCCESS, SYSTEM, Save, SaveData, SaveDataError, SaveError,
            SaveEx, SaveException, SaveFailure, SaveLog, SaveMenu, SaveRecord, SaveSuccess, Saved,
            SelectData, SelectDataException, SerachOrView, ServiceError, StoreProcedure, Success,
            SuccessfulDeleted, System, TAMS, TC_CashupOnFloatPlaza, TmsModuleVersionUpdate, ToError,
            ToLogFile, Trace, Transaction, Transaction_Review_Report, Truncate, UPDATE, UPDATED,
            UPDATEERROR, UPDATEFAILED, UPDATE_ERROR, UPDATE_EXCEPTION, UnableToDelete,
            UnableToUpdate, UpDel, UpExp, Update, UpdateData, UpdateDataException, UpdateError,
            UpdateException, UpdateFail, UpdateFailed, UpdateFailure, UpdateMenu, UpdateProtection,
            UpdateRecord, UpdateSave, UpdateSuccess, Update_Error, Updated, Validation, View,
            ViewError, ViewListFailed, View_Unsuccessful, Warning, Web, Write, WriteError, _Error_,
            errorLog, mobile, serverLog, system
        }

        // Text key of the default encryption; the login page encrypts the password with the same key.
        private const string DefaultKey = "RalleLor.TMS.Web";
        private static readonly object logLock = new object();

        public static int PageID { get; set; }
        public static int ModuleID { get; set; }
        public static int UserInfoID { get; set; }

        /// <summary>
        /// Appends one line to the day's log file under Config.LoggedPath (the working folder when
        /// none is set). A failure to write is ignored, so logging never breaks a request.
        /// </summary>
        public static void WriteLog(LogType logType, string title, string user = "", string detail = "", int level = 0)
        {
            try
            {
                string folder = string.IsNullOrEmpty(Config.LoggedPath) ? "" : Config.LoggedPath;
                if (folder != "" && !Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }
                string fileName = Path.Combine(folder, "TMS_Log_" + DateTime.Now.ToString("dd_MM_yyyy") + ".log");
                string line = string.Format("{0}\t{1}\t{2}\t{3}\t{4}{5}", DateTime.Now.ToString("HH:mm:ss.fff"), logType, user, title, detail, Environment.NewLine);
                lock (logLock)
                {
                    File.AppendAllText(fileName, line);
                }
            }
            catch (Exception)
            {
            }
        }

        public string Encrypt(string plainText)
        {
            return Encrypt(plainText, DefaultKey);
        }

        /// <summary>
        /// AES-256-CBC with PKCS7 padding; the key is the SHA-256 of keyText and the IV the MD5 of
        /// keyText. The result is Base64.
        /// </summary>
        public string Encrypt(string plainText, string keyText)
        {
            using (Aes aes = CreateAes(keyText))
            using (ICryptoTransform encryptor = aes.CreateEncryptor())
            {
                byte[] plain = Encoding.UTF8.GetBytes(plainText ?? "");
                return Convert.ToBase64String(encryptor.TransformFinalBlock(plain, 0, plain.Length));
            }
        }

        public string Decrypt(string cipherText)
        {
            return Decrypt(cipherText, DefaultKey);
        }

        /// <summary>
        /// Reverses Encrypt with the same keyText. Text that is not Base64 or not encrypted with
        /// that key throws.
        /// </summary>
        public string Decrypt(string cipherText, string keyText)
        {
            using (Aes aes = CreateAes(keyText))
            using (ICryptoTransform decryptor = aes.CreateDecryptor())
            {
                byte[] cipher = Convert.FromBase64String(cipherText);
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(cipher, 0, cipher.Length));
            }
        }

        private static Aes CreateAes(string keyText)
        {
            Aes aes = Aes.Create();
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            aes.Key = SHA256.HashData(Encoding.UTF8.GetBytes(keyText));
            aes.IV = MD5.HashData(Encoding.UTF8.GetBytes(keyText));
            return aes;
        }
    }

    /// <summary>
    /// Writes a long number as text, which JSON.parse keeps whole (a JavaScript number holds 15-16
    /// digits); reading is left to the serializer, which takes the text or the number.
    /// </summary>
    public class NumberAsText : Newtonsoft.Json.JsonConverter
    {
        public override bool CanRead => false;
        public override bool CanConvert(Type objectType) => objectType == typeof(long);
        public override void WriteJson(Newtonsoft.Json.JsonWriter writer, object value, Newtonsoft.Json.JsonSerializer serializer) => writer.WriteValue(Convert.ToString(value));
        public override object ReadJson(Newtonsoft.Json.JsonReader reader, Type objectType, object existingValue, Newtonsoft.Json.JsonSerializer serializer) => throw new NotSupportedException();
    }
}
