using System;

namespace Enterprise.Arsenal.Data
{
    /// <summary>
    /// Snort Rule Object is used to information transfers forth and back BVM
    /// </summary>
    [Serializable]
    public class SnortRule
    {
        /// <summary>
        /// Checks whether the snort rule is flagged for Dectation or not
        /// </summary>
        public bool RuleEnabled { get; set; }
        /// <summary>
        /// Checks whether the snort rule is created by Admin or received 
        /// from agent as a notification rule
        /// </summary>
        public bool AdminCreated { get; set; }
        /// <summary>
        /// ID of the Snort Rule
        /// </summary>
        public int DefsRuleID { get; set; }
        /// <summary>
        /// Gets set the category of the rule .
        /// </summary>
        public string Category { get; set; }
        /// <summary>
        /// Gets set the rule language and the rule syntax
        /// </summary>
        public string Rule { get; set; }
        /// <summary>
        /// Getes set the tempplate Name of vthe rule.
        /// </summary>
        public string TemplateName { get; set; }
        /// <summary>
        /// Value of severity - 0 - low, 1 - medium, 2 - high
        /// </summary>
        public int LevelValue { get; set; }
        /// <summary>
        /// ToString of severity of the rule based upon LevelValue property.
        /// </summary>
        public string Level
        {
            // Maps the stored severity number to its display text. Any value outside 0 to 2 yields
            // an empty string rather than an error, so callers must not treat an empty Level as
            // "Low".
            get
            {
                switch (LevelValue)
                {
                    case 0:
                        return "Low";
                    case 1:
                        return "Medium";
                    case 2:
                        return "High";
                    default:
                        return string.Empty;
                }
            } //get
        } //Level

        /// <summary>
        /// Initalizes default values of rule object 
        /// </summary>
        public SnortRule()
        {
            this.RuleEnabled = true;
            this.AdminCreated = true;
            this.DefsRuleID = -1;
            this.Category = string.Empty;
            // A new rule starts enabled, admin-created and unsaved (DefsRuleID -1), with
            // placeholder rule text taken from the resource table so the editor shows something to
            // replace.
            this.Rule = Resource.ResourceManager["Const_String_NEWRULE"];
            this.TemplateName = string.Empty;
            this.LevelValue = 0;
        }//SnortRule()
    }//class SnortRule      
}//namespace Enterprise.Arsenal.Data
