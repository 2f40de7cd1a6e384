/*
 * Checks or restarts a Windows service by name through ServiceController and reports the outcome
 * as a bool.
 */
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using System;
using System.ServiceProcess;
using static RalleLor.TMS.CommonLibrary.CommonLibrary;

namespace RalleLor.TMS.Web.Areas.FasTag.Controllers
{
    public class WindowServices
    {
        /// <summary>
        /// commandType 1 only reports whether the service is Running. commandType 2 stops the
        /// service if needed, waits up to 5 seconds for Stopped, starts it and waits up to 5
        /// seconds for Running. Any other value returns false. A timeout, an unknown service or an
        /// access error is logged and also yields false.
        /// </summary>
        public static bool RestartService(string ServiceCommand, int commandType)
        {
            bool restartSatus = false;
            try
            {
                ServiceController sc = new ServiceController(ServiceCommand);
                TimeSpan timeout = TimeSpan.FromMilliseconds(5000);
                var serviceStatus = sc.Status;
                if (commandType == 1)
                {
                    if (sc.Status.Equals(ServiceControllerStatus.Running))
                    {
                        restartSatus = true;
                    }
                }
                if (commandType == 2)
                {
                    // Stop is skipped for a service that is already stopped, because
                    // ServiceController raises an error when asked to stop a service that is not
                    // running.
                    if (!sc.Status.Equals(ServiceControllerStatus.Stopped))
                    {
                        sc.Stop();
                    }
                    sc.WaitForStatus(ServiceControllerStatus.Stopped, timeout);
                    sc.Start();
                    sc.WaitForStatus(ServiceControllerStatus.Running, timeout);
                    if (sc.Status.Equals(ServiceControllerStatus.Running))
                    {
                        restartSatus = true;
                    }
                }
            }
            catch (Exception e)
            {
                CommonLibrary.CommonLibrary.WriteLog(LogType.ServiceError, "RestartService() Failed to Restart Service in Windows Environment", "", e.Message + e.InnerException + e.StackTrace, 1);
                restartSatus = false;
            }

            return restartSatus;
        }
    }
}
