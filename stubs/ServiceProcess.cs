// Stand-in for System.ServiceProcess (the Windows service control manager), which Mono lacks:
// compiled in only off Windows. Each installed service's state is a file, %TEMP%/Services/<name>,
// holding its ServiceControllerStatus value, so that other processes (the XTGateway stand-in in
// stubs/, a test) see and set the same state. A started service is Running at once.
using System.IO;
using System.Threading;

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

    public class TimeoutException : SystemException
    {
        public TimeoutException(string message) : base(message)
        {
        }
    }

    public class ServiceController
    {
        private string m_serviceName;
        private string m_stateFile;

        public ServiceController(string name)
        {
            m_serviceName = name;
            m_stateFile = Path.Combine(Environment.GetEnvironmentVariable("TEMP"), "Services", name);
        }

        // Read from the state file at each call, so Refresh has nothing to do
        public ServiceControllerStatus Status
        {
            get
            {
                try
                {
                    return (ServiceControllerStatus)int.Parse(File.ReadAllText(m_stateFile));
                }
                catch (IOException)
                {
                    throw new InvalidOperationException("Service " + m_serviceName + " was not found on computer '.'.");
                }
            }
        }

        public void Start()
        {
            if (Status != ServiceControllerStatus.Stopped)
            {
                throw new InvalidOperationException("Cannot start service " + m_serviceName + ": it is not stopped.");
            }
            SetStatus(ServiceControllerStatus.Running);
        }

        public void Stop()
        {
            if (Status == ServiceControllerStatus.Stopped)
            {
                throw new InvalidOperationException("Cannot stop service " + m_serviceName + ": it is not started.");
            }
            SetStatus(ServiceControllerStatus.Stopped);
        }

        public void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout)
        {
            DateTime end = DateTime.UtcNow + timeout;
            while (Status != desiredStatus)
            {
                if (DateTime.UtcNow >= end)
                {
                    throw new TimeoutException("Time out has expired and the operation has not been completed.");
                }
                Thread.Sleep(250);
            }
        }

        public void Refresh()
        {
        }

        public void Close()
        {
        }

        // The one-digit value is written over the old one, so a reader never sees an empty file
        private void SetStatus(ServiceControllerStatus status)
        {
            using (FileStream state = new FileStream(m_stateFile, FileMode.Open, FileAccess.Write))
            {
                state.WriteByte((byte)('0' + (int)status));
            }
        }
    }
}
