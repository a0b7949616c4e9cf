namespace Enterprise.VssUpgradeUtility.PolicyConversion.To70.Policies {
    /// <summary>
    /// WiFiEncryptionType enum.
    /// </summary>
    public enum WiFiEncryptionType {
        /// <summary>
        /// None.
        /// </summary>
        None = 0,

        /// <summary>
        /// WEP.
        /// </summary>
        WEP = 1,

        /// <summary>
        /// WPA and WPA2.
        /// </summary>
        [System.ComponentModel.Description("WPA/WPA2")]
        WPA = 2,

        /// <summary>
        /// Any.
        /// </summary>
        ANY = 4
    }

    /// <summary>
    /// WiFiProxyType enum.
    /// </summary>
    public enum WiFiProxyType {
        /// <summary>
        /// None.
        /// </summary>
        None = 0,

        /// <summary>
        /// Manual.
        /// </summary>
        Manual = 1,

        /// <summary>
        /// Auto.
        /// </summary>
        [System.ComponentModel.Description("Automatic")]
        Auto = 2
    }
}
