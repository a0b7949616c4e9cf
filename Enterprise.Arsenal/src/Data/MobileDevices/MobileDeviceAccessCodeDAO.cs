/*
 * Holds an access code tied to a policy GUID, with its creation and expiry times.
 */
using System;

namespace Enterprise.Arsenal.Data.MobileDevices
{
    public class MobileDeviceAccessCodeDAO
    {
        public string AccessCode { get; set; }

        public string PolicyGuid { get; set; }

        public DateTime ExpireAt { get; set; }

        public DateTime CreatedAt { get; set; }
    }
}
