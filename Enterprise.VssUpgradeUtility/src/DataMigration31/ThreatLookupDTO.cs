/*
 * Plain data holder for one threat lookup record: an integer ID and severity, plus name, category,
 * description, URL and author strings.
 */
namespace Enterprise.VssUpgradeUtility.DataMigration31
{
    public class ThreatLookupDTO
    {
        public int ThreatID { get; set; }
        public string ThreatName { get; set; }
        public string ThreatCategory { get; set; }
        public string ThreatDesc { get; set; }
        public string ThreatURL { get; set; }
        public int ThreatSeverity { get; set; }
        public string ThreatAuthor { get; set; }
    }
}
