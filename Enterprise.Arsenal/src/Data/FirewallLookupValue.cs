namespace Enterprise.Arsenal.Data
{
    /// <summary>
    /// Container class for a firewall lookup value.
    /// </summary>
    public class FirewallLookupValue
    {
        /// <summary>
        /// Description for the lookup value.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Lookup value id.
        /// </summary>
        public int Value { get; set; }

        /// <summary>
        /// Returns the lookup description.
        /// </summary>
        /// <returns>String representing the lookup value description.</returns>
        public override string ToString()
        {
            // Returns null when Description was never set.
            return this.Description;
        }
    }
}
