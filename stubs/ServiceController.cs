// Stand-in for System.ServiceProcess.ServiceController: Mono has no Windows service manager on
// Linux (its ServiceController throws NotImplementedException). The Firebird server here is not
// a Windows service, so Stop and Start only record the state that Status and WaitForStatus then
// see. The state is kept per service name, so every controller of one service sees it.
using System;
using System.Collections.Generic;

namespace System.ServiceProcess
{
    public enum ServiceControllerStatus { Stopped = 1, StartPending, StopPending, Running }

    public class ServiceController
    {
        private static readonly Dictionary<string, ServiceControllerStatus> states = new Dictionary<string, ServiceControllerStatus>();

        public string ServiceName;

        public ServiceController(string name)
        {
            ServiceName = name;
        }

        public ServiceControllerStatus Status
        {
            get
            {
                ServiceControllerStatus status;
                return states.TryGetValue(ServiceName, out status) ? status : ServiceControllerStatus.Running;
            }
        }

        public void Stop()
        {
            states[ServiceName] = ServiceControllerStatus.Stopped;
        }

        public void Start()
        {
            states[ServiceName] = ServiceControllerStatus.Running;
        }

        public void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout)
        {
            if (Status != desiredStatus)
                throw new System.TimeoutException(ServiceName + " did not reach " + desiredStatus);
        }
    }
}
