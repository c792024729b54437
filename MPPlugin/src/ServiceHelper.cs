using System;
using System.ServiceProcess;

namespace MPDisplay.Utils
{
    /// <summary>
    /// Looks up and restarts Windows services through the service manager.
    /// </summary>
    public static class ServiceHelper
    {
        /// <summary>
        /// Where no service manager answers (under Mono the controller throws
        /// NotImplementedException) the service does not exist.
        /// </summary>
        public static bool CheckIfServiceExists(string name)
        {
            try
            {
                foreach (ServiceController _service in ServiceController.GetServices())
                {
                    if (_service.ServiceName == name)
                        return true;
                }
            }
            catch { }
            return false;
        }

        public static bool IsServiceRunning(string name)
        {
            using (ServiceController _service = new ServiceController(name))
                return _service.Status == ServiceControllerStatus.Running;
        }

        public static string GetServiceStatus(string name)
        {
            using (ServiceController _service = new ServiceController(name))
                return _service.Status.ToString();
        }

        /// <summary>
        /// Restarts the service: stops it first when it runs, then starts it, waiting at most
        /// the given seconds for each.
        /// </summary>
        public static void StartService(string name, int seconds)
        {
            using (ServiceController _service = new ServiceController(name))
            {
                try
                {
                    if (_service.Status == ServiceControllerStatus.Running)
                    {
                        _service.Stop();
                        _service.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(seconds));
                    }
                    _service.Start();
                    _service.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(seconds));
                }
                catch (System.ServiceProcess.TimeoutException) { }
            }
        }
    }
}
