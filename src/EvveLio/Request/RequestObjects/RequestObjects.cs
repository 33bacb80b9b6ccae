using System;

namespace EvveLio.Request.RequestObjects
{
    /// <summary>The service's answer to login and signup.</summary>
    public class AuthResponse
    {
        public long user_id;
        public string device_id;
        /// <summary>The service's own current time.</summary>
        public DateTime datetime;
        /// <summary>The credentials sent with the calls that follow.</summary>
        public string token;
    }

    /// <summary>One step of the device's setup, reported to the service.</summary>
    public class DeviceDebugListItem
    {
        public DeviceDebugListItem(string name, DateTime time, string value)
        {
            this.name = name;
            this.time = time;
            this.value = value;
        }

        public string name;
        public DateTime time;
        public string value;
    }
}
