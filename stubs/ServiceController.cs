// Stand-in for System.ServiceProcess.ServiceController: Mono has no Windows service manager on
// Linux (its ServiceController throws NotImplementedException). The Firebird server here is not
// a Windows service, so Stop and Start only record the state that WaitForStatus then sees.
using System;

namespace System.ServiceProcess
{
    public enum ServiceControllerStatus { Stopped = 1, StartPending, StopPending, Running }

    public class ServiceController
    {
        public string ServiceName;
        public ServiceControllerStatus Status = ServiceControllerStatus.Running;

        public ServiceController(string name)
        {
            ServiceName = name;
        }

        public void Stop()
        {
            Status = ServiceControllerStatus.Stopped;
        }

        public void Start()
        {
            Status = ServiceControllerStatus.Running;
        }

        public void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout)
        {
            if (Status != desiredStatus)
                throw new System.TimeoutException(ServiceName + " did not reach " + desiredStatus);
        }
    }
}
