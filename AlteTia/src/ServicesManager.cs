/*
 * Reads service information through the service control manager and makes changes through WMI's
 * Win32_Service class. IsServiceInstalled and GetServiceState read through ServiceController.
 * InstallService calls the static Create method with a filled parameter object. Start, stop and
 * delete all go through invokeServiceMethod, which binds one Win32_Service instance by name. Every
 * WMI result is an integer cast straight into ReturnValue, and non-zero codes are not thrown, so
 * callers must check the returned value.
 */
using System;
using System.Management;
using System.ServiceProcess;

namespace AlteTia
{
    /// <summary>
    /// Installs, starts, stops and removes Windows services through the service control manager
    /// (ServiceController) and WMI's Win32_Service class.
    /// </summary>
    public class ServicesManager
    {
        /// <summary>
        /// Return codes of the Win32_Service methods.
        /// </summary>
        public enum ReturnValue
        {
            /// <summary>
            /// Values are cast directly from the WMI return code, so each number must stay as it
            /// is. A code not listed here still casts, but to an unnamed value.
            /// </summary>
            Success = 0,
            NotSupported = 1,
            AccessDenied = 2,
            DependentServicesRunning = 3,
            InvalidServiceControl = 4,
            ServiceCannotAcceptControl = 5,
            ServiceNotActive = 6,
            ServiceRequestTimeout = 7,
            UnknownFailure = 8,
            PathNotFound = 9,
            ServiceAlreadyRunning = 10,
            ServiceDatabaseLocked = 11,
            ServiceDependencyDeleted = 12,
            ServiceDependencyFailure = 13,
            ServiceDisabled = 14,
            ServiceLogonFailed = 15,
            ServiceMarkedForDeletion = 16,
            ServiceNoThread = 17,
            StatusCircularDependency = 18,
            StatusDuplicateName = 19,
            StatusInvalidName = 20,
            StatusInvalidParameter = 21,
            StatusInvalidServiceAccount = 22,
            StatusServiceExists = 23,
            ServiceAlreadyPaused = 24
        }

        /// <summary>
        /// Win32_Service.Create ServiceType values.
        /// </summary>
        public enum ServiceType
        {
            /// <summary>
            /// Cast to byte when passed to Create, so values must fit in 0 to 255.
            /// </summary>
            OwnProcess = 16
        }

        /// <summary>
        /// Win32_Service.Create ErrorControl values.
        /// </summary>
        public enum OnError
        {
            UserIsNotNotified = 0
        }

        /// <summary>
        /// Win32_Service.Create StartMode values (passed by name).
        /// </summary>
        public enum StartMode
        {
            /// <summary>
            /// The member name itself is sent through ToString, so renaming it changes the
            /// StartMode value WMI receives.
            /// </summary>
            Automatic
        }

        /// <summary>
        /// Holds no state; every member is static.
        /// </summary>
        public ServicesManager()
        {
        }

        public static bool IsServiceInstalled(string serviceName)
        {
            foreach (ServiceController service in ServiceController.GetServices())
            {
                // Compares only the service name, ignoring case, so a display name never matches.
                // An empty service list yields false.
                if (service.ServiceName.Equals(serviceName, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        public static ServiceControllerStatus GetServiceState(string serviceName)
        {
            // If no service has this name, reading Status throws an InvalidOperationException.
            using (ServiceController service = new ServiceController(serviceName))
            {
                return service.Status;
            }
        }

        public static ReturnValue InstallService(string serviceName, string displayName, string pathName, ServiceType serviceType, OnError errorControl, StartMode startMode, bool desktopInteract, string startName, string startPassword, string loadOrderGroup, string[] loadOrderGroupDependencies, string[] serviceDependencies)
        {
            using (ManagementClass serviceClass = new ManagementClass("Win32_Service"))
            {
                ManagementBaseObject inParams = serviceClass.GetMethodParameters("Create");
                inParams["Name"] = serviceName;
                inParams["DisplayName"] = displayName;
                inParams["PathName"] = pathName;
                inParams["ServiceType"] = (byte)serviceType;
                inParams["ErrorControl"] = (byte)errorControl;
                inParams["StartMode"] = startMode.ToString();
                inParams["DesktopInteract"] = desktopInteract;
                inParams["StartName"] = startName;
                inParams["StartPassword"] = startPassword;
                inParams["LoadOrderGroup"] = loadOrderGroup;
                inParams["LoadOrderGroupDependencies"] = loadOrderGroupDependencies;
                inParams["ServiceDependencies"] = serviceDependencies;
                // The output object carries the numeric result in its ReturnValue property.
                // Convert.ToInt32 unboxes whatever integer type WMI returns.
                ManagementBaseObject outParams = serviceClass.InvokeMethod("Create", inParams, null);
                return (ReturnValue)Convert.ToInt32(outParams["ReturnValue"]);
            }
        }

        public static ReturnValue StartService(string serviceName)
        {
            return invokeServiceMethod(serviceName, "StartService");
        }

        public static ReturnValue StopService(string serviceName)
        {
            return invokeServiceMethod(serviceName, "StopService");
        }

        public static ReturnValue UninstallService(string serviceName)
        {
            return invokeServiceMethod(serviceName, "Delete");
        }

        private static ReturnValue invokeServiceMethod(string serviceName, string methodName)
        {
            // The object path names the instance by its Name key. The instance is bound when
            // InvokeMethod runs, so an unknown name surfaces there as a ManagementException rather
            // than as a ReturnValue.
            using (ManagementObject service = new ManagementObject("Win32_Service.Name='" + serviceName + "'"))
            {
                object result = service.InvokeMethod(methodName, null);
                return (ReturnValue)Convert.ToInt32(result);
            }
        }
    }
}
