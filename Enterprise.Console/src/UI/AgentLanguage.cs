namespace Enterprise.Console.UI
{
    /// <summary>
    /// Combo item for an agent language: the code the site uses ("EN", "DE", ...) shown by its
    /// name.
    /// </summary>
    public class AgentLanguage
    {
        public string LanguageCode { get; set; }

        /// <summary>
        /// The name from the VC_Agents_Language{code} resource; a code without one shows as the
        /// code itself.
        /// </summary>
        public string LanguageLabel
        {
            get
            {
                string label = LanguageCode == null ? null : StringResources.ResourceManager.GetString("VC_Agents_Language" + LanguageCode.ToUpperInvariant(), StringResources.Culture);
                return string.IsNullOrEmpty(label) ? LanguageCode : label;
            }
        }

        public override string ToString()
        {
            return LanguageLabel;
        }
    }

    /// <summary>
    /// Combo item pairing an agent SKU with its display name; ToString supplies the text the combo
    /// shows.
    /// </summary>
    public class AgentType
    {
        public string AgentName { get; set; }
        public int AgentSKU { get; set; }

        public override string ToString()
        {
            return AgentName;
        }
    }
}
