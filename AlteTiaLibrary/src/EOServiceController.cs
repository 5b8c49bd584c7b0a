using System.ServiceProcess;

namespace AlteTiaLibrary
{
    /// <summary>
    /// Asks the service manager whether a Windows service (e.g. winrm) is running.
    /// </summary>
    public class EOServiceController
    {
        public bool IsServiceRunning(string serviceName)
        {
            using (ServiceController service = new ServiceController(serviceName))
            {
                return service.Status == ServiceControllerStatus.Running;
            }
        }
    }
}
