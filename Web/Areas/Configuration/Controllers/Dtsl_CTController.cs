/*
 * Serves a configuration page and JSON-text endpoints that list, add, update and deactivate
 * Dtsl_CT table-definition rows through NHibernate. Each write endpoint reads LoginInfo from the
 * HTTP session and checks the PageWrite right, returning a noright status when it is missing.
 * SaveUpdateDtsl deserializes a JSON payload and routes it to Create or Edit by operation type, so
 * those two methods also run as plain calls from inside it. Every data method opens and closes its
 * own session and reports its outcome as a JSON array string with a status and a message instead
 * of throwing.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using NHibernate.Criterion;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.Configuration.Models;
using RalleLor.TMS.Web.Controllers;
using RalleLor.TMS.Web.Models;
using NHibernate;
using ISession = NHibernate.ISession;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;

namespace RalleLor.TMS.Web.Areas.Configuration.Controllers
{
    using CommonLibrary = RalleLor.TMS.CommonLibrary.CommonLibrary;
	/// <summary>
	/// MVC controller whose actions return JSON strings built by hand or taken from CommonMessage,
	/// which client script reads through the status field.
	/// </summary>
	public class Dtsl_CTController : Controller
	{
		public IActionResult Index()
		{
			LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
			// The page-access helper decides which result to return for this login and request
			// path, and LoginInfo is then stored back in the session.
			var Access = new HelperController().OpenPage(View(), loginInfo, Request.Path.ToString());
			HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
			return Access;
		}

		//////////****** Here Save is defined, using NHibernate.ISession Session.Save *******///////////////

		[HttpPost]
		public string Create(Dtsl_CT newDtsl)
		{
			var message = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
			LoginInfo rightInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
			if (!HelperController.HasRight(rightInfo, HelperController.RightType.PageWrite))
				return "[{\"status\": \"noright\"}]";
			// check duplication
			using (ISession session = NHibernateHelper.OpenSession())
			{
				try
				{
					// Duplicates are detected only by exact TablesName equality across all rows,
					// regardless of project or plaza.
					List<Dtsl_CT> dupliCheck = session.Query<Dtsl_CT>().Where(x => x.TablesName == newDtsl.TablesName).ToList();
					if (dupliCheck.Count == 0)
					{
						LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
						int isApprovalRequired = Convert.ToInt32(loginInfo.IsApprovalRequired);
						using (ITransaction transaction = session.BeginTransaction())
						{
							// create new
							int? ID = session.Query<Dtsl_CT>().Max(x => (int?)x.CTDTSLID);
							// Max over an empty table gives null, which Convert.ToInt32 turns into
							// 0, so the first TableValue is 1; otherwise it is the highest
							// existing value plus one, so 4 becomes 5.
							int? tableValue = session.Query<Dtsl_CT>().Max(x => (int?)x.TableValue);
							// Same numbering for the key: null or 0 gives 1, and a current maximum
							// of 7 gives 8.
							ID = (ID == 0 ? 1 : System.Convert.ToInt32(ID) + 1);
							newDtsl.CTDTSLID = ID.Value;
							newDtsl.ProjectID = loginInfo.ProjectID;
							// PlazaID 0 is the value GetList filters on, so rows created here
							// appear in the list.
							newDtsl.PlazaID = 0;
							newDtsl.TableValue = System.Convert.ToInt32(tableValue) + 1;
							session.SaveOrUpdate(newDtsl);

							transaction.Commit();
						}
						message = CommonMessage.SaveMessage;
					}
					else
						message = "[{\"status\": \"alert\", \"Message\":\"Table name already exist.\"}]";
					// Runs after either branch, so a Save log entry is written for both a new row
					// and a rejected duplicate.
					CommonLibrary.WriteLog(CommonLibrary.LogType.Save, "DTSL Tables List_CT", HttpContext.Session.GetString("UserInfo"), "", 1);
				}
				catch (Exception e)
				{
					message = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
					CommonLibrary.WriteLog(CommonLibrary.LogType.Save, "DTSL Tables List_CT", HttpContext.Session.GetString("UserInfo"), e.Message, 1);
				}
				finally
				{
					session.Close();
				}
			}

			return message;
		}

		//////////****** Here Save is defined, using NHibernate.ISession Session.Save *******///////////////

		[HttpPost]
		[ValidateAntiForgeryToken]
		public string Edit(int id, Dtsl_CT dtslData, Boolean checkDupli)
		{
			var message = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
			LoginInfo rightInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
			if (!HelperController.HasRight(rightInfo, HelperController.RightType.PageWrite))
				return "[{\"status\": \"noright\"}]";
			using (ISession session = NHibernateHelper.OpenSession())
			{
				try
				{
					LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
					int userid = Convert.ToInt32(loginInfo.UserID);
					// Target rows are found by the TableValue in the payload, not by id, and every
					// matching row receives all the incoming field values.
					List<Dtsl_CT> existingDtsl = session.Query<Dtsl_CT>().Where(x => x.TableValue == dtslData.TableValue).ToList();


					foreach (Dtsl_CT result in existingDtsl)
					{

						result.TableValue = dtslData.TableValue;
						result.TablesName = dtslData.TablesName;
						result.Description = dtslData.Description;
						result.TableType = dtslData.TableType;
						result.LaneTableValue = dtslData.LaneTableValue;
						result.DefaultTFDStatus = dtslData.DefaultTFDStatus;
						result.PlazaTFDStatus = dtslData.PlazaTFDStatus;
						result.CTTFDStatus = dtslData.CTTFDStatus;
						result.TableFieldsList = dtslData.TableFieldsList;
						result.TablePrimaryKey = dtslData.TablePrimaryKey;
						result.CPlazaID = dtslData.CPlazaID;
						result.LastSynchDateTime = dtslData.LastSynchDateTime;
						result.Active = dtslData.Active;
						result.IsPlazaID = dtslData.IsPlazaID;
						session.Merge(result);
					}
					// The merged changes are flushed when this transaction commits; without the
					// commit the updates would not reach the database.
					using (ITransaction transaction = session.BeginTransaction())
					{                        
						transaction.Commit();
					}

					message = CommonMessage.UpdateMessage;
					CommonLibrary.WriteLog(CommonLibrary.LogType.Update, "DTSL Tables List_CT", HttpContext.Session.GetString("UserInfo"), "", 1);
				}
				catch (Exception e)
				{
					message = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
					CommonLibrary.WriteLog(CommonLibrary.LogType.ErrorOnUpdate, "DTSL Tables List_CT", HttpContext.Session.GetString("UserInfo"), e.Message, 1);
				}
				finally
				{
					session.Close();
				}
			}
			return message;
		}


		[HttpPost]
		public string SaveUpdateDtsl(int operationType, string jsonData, Boolean checkDupli)
		{
			string result = String.Empty;
			try
			{
				LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
				if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
				{
					Dtsl_CT dtslData = Newtonsoft.Json.JsonConvert.DeserializeObject<Dtsl_CT>(jsonData);
					// Operation types other than Save and Update match no case and leave result as
					// an empty string.
					switch (operationType)
					{
						case (int)CommonMessage.OperationType.Save:
							result = Create(dtslData);
							break;
						case (int)CommonMessage.OperationType.Update:
							result = Edit(dtslData.CTDTSLID, dtslData, checkDupli);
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
				// The exception text is embedded in the returned message as is.
				result = "[{\"status\": \"warning\", \"Message\":\"Error  " + ex.Message + "\"}]";
				CommonLibrary.WriteLog(CommonLibrary.LogType.ErrorOnSave, "DTSL Tables List_CT", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
			}

			return result;
		}


		[HttpPost]
		public string GetList()
		{
			string result = "";
			using (ISession session = NHibernateHelper.OpenSession())
			{
				try
				{
					// Only rows with PlazaID 0 are returned, inactive ones included; on error the
					// result stays an empty string and the failure is only logged.
					var query = session.Query<Dtsl_CT>().Where(x => x.PlazaID == 0).ToList();
					result = Newtonsoft.Json.JsonConvert.SerializeObject(query);
				}
				catch (Exception e)
				{
					CommonLibrary.WriteLog(CommonLibrary.LogType.CRUD, "DTSL Tables List_CT", HttpContext.Session.GetString("UserInfo"), e.Message, 1);
				}
				finally
				{
					session.Close();
				}
			}
			return result;
		}


		//////////****** Here Delete is defined, using NHibernate.ISession Session.Save *******///////////////
		[HttpPost]
		public string Delete(int id)
		{
			using (ISession session = NHibernateHelper.OpenSession())
				try
				{
					var message = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";
					LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
					if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
					{
						int userid = Convert.ToInt32(loginInfo.UserID);
						// Get returns null for an unknown id, so the next line throws and the
						// catch returns the No delete alert.
						Dtsl_CT ObjDtslCT = session.Get<Dtsl_CT>(id);
						// Deletion is a soft delete: the row remains and only Active is set to 0.
						ObjDtslCT.Active = 0;
						using (ITransaction transaction = session.BeginTransaction())
						{
							session.Save(ObjDtslCT);
							transaction.Commit();
							message = CommonMessage.DeleteSatus;
						}
						CommonLibrary.WriteLog(CommonLibrary.LogType.Delete, "DTSL Tables List_CT", HttpContext.Session.GetString("UserInfo"), "", 1);
					}
					else
						message = "[{\"status\": \"noright\"}]";
					return message;
				}
				catch (Exception e)
				{
					var message = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
					CommonLibrary.WriteLog(CommonLibrary.LogType.ErrorOnDelete, "DTSL Tables List_CT", HttpContext.Session.GetString("UserInfo"), e.Message, 1);
					return message;
				}
				finally
				{
					// Runs after either return, so the session is closed on success, on a missing
					// right and on failure.
					session.Close();
				}
		}
		//////////****** Here Delete is defined, using NHibernate.ISession Session.Save *******///////////////
	}
}
