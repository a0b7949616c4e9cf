namespace Enterprise.Arsenal.Data
{
    /// <summary>
    /// Header data for a detected threat. ThreatID is a long while QuarantineID is kept as a
    /// string.
    /// </summary>
    public class ThreatHeader
    {
        /// <summary>
        /// Gets or sets the quarantine ID.
        /// </summary>
        public string QuarantineID { get; set; }
        /// <summary>
        /// Gets or sets the threat ID.
        /// </summary>
        public long ThreatID { get; set; }
        /// <summary>
        /// Gets or sets the name of the threat.
        /// </summary>
        public string ThreatName { get; set; }
        /// <summary>
        /// Gets or sets the name of the category.
        /// </summary>
        public string CategoryName { get; set; }
    }
}
