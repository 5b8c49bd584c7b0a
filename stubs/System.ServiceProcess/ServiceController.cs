// Stand-in for the Windows service manager (System.ServiceProcess.ServiceController), which Mono does not
// implement on Unix, written from its callers in AlteTia. The service table is the folder named by the
// environment variable ALTETIA_SERVICES_ROOT: one file a service, <service name in lower case>.service,
// holding its state (Running, Stopped, ...). A service with no file is not installed. Start and Stop
// change the state; no program runs. The PowerShell stand-in's `net` and `winrm` use the same table.
using System.ComponentModel;
using System.IO;
using System.Linq;

namespace System.ServiceProcess
{
    public enum ServiceControllerStatus
    {
        Stopped = 1,
        StartPending = 2,
        StopPending = 3,
        Running = 4,
        ContinuePending = 5,
        PausePending = 6,
        Paused = 7
    }

    public class ServiceController : Component
    {
        private const string RootVariable = "ALTETIA_SERVICES_ROOT";

        public ServiceController()
        {
        }

        public ServiceController(string name)
        {
            ServiceName = name;
        }

        public string ServiceName { get; set; } = string.Empty;

        public string MachineName { get; set; } = ".";

        /// <summary>Read from the table on each call; throws for a service that is not installed.</summary>
        public ServiceControllerStatus Status
        {
            get
            {
                string file = tableFile(ServiceName);
                if (file == null || !File.Exists(file))
                {
                    throw new InvalidOperationException("Service " + ServiceName + " was not found on computer '" + MachineName + "'.");
                }
                return (ServiceControllerStatus)Enum.Parse(typeof(ServiceControllerStatus), File.ReadAllText(file).Trim(), true);
            }
        }

        public void Start()
        {
            if (Status != ServiceControllerStatus.Stopped)
            {
                throw new InvalidOperationException("An instance of the service " + ServiceName + " is already running.");
            }
            File.WriteAllText(tableFile(ServiceName), ServiceControllerStatus.Running.ToString());
        }

        public void Stop()
        {
            if (Status == ServiceControllerStatus.Stopped)
            {
                throw new InvalidOperationException("The service " + ServiceName + " is not started.");
            }
            File.WriteAllText(tableFile(ServiceName), ServiceControllerStatus.Stopped.ToString());
        }

        /// <summary>Reads the table until the service has the given state.</summary>
        public void WaitForStatus(ServiceControllerStatus desiredStatus)
        {
            while (Status != desiredStatus)
            {
                Threading.Thread.Sleep(250);
            }
        }

        public static ServiceController[] GetServices()
        {
            string root = Environment.GetEnvironmentVariable(RootVariable);
            if (string.IsNullOrEmpty(root) || !Directory.Exists(root))
            {
                return new ServiceController[0];
            }
            return Directory.GetFiles(root, "*.service")
                .Select(file => new ServiceController(Path.GetFileNameWithoutExtension(file)))
                .ToArray();
        }

        private static string tableFile(string name)
        {
            string root = Environment.GetEnvironmentVariable(RootVariable);
            if (string.IsNullOrEmpty(root) || string.IsNullOrEmpty(name))
            {
                return null;
            }
            return Path.Combine(root, name.ToLowerInvariant() + ".service");
        }
    }
}
