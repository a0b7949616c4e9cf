/*
 * Scan activity list filled from JSON. The string constructor deserializes a second instance
 * through FromJSON and copies only its activities list, so this instance's code, message and
 * SuccessfulRequest keep their defaults.
 */
using System.Collections.Generic;
using Enterprise.Logging;
using Enterprise.Arsenal.Data.Extensions;

namespace Enterprise.Arsenal.Data.MobileDevices
{
    public class AndroidScanActivities : IMobileResponse
    {
        public List<AndroidScanData> activities;
        #region IMobileResponse
        private bool _successfulRequest;
        public bool SuccessfulRequest
        {
            get { return _successfulRequest; }
            set { _successfulRequest = value; }
        }
        public int code { get; set; }
        public string message { get; set; }
        #endregion

        public AndroidScanActivities() { }
        public AndroidScanActivities(string jsonString)
        {
            // FromJSON logs and rethrows on malformed JSON, so the constructor throws too.
            var received = this.FromJSON(jsonString);
            this.activities = received.activities;
        }
    }

}
