using Enterprise.Logging;
using System;
using System.Xml;
using System.Xml.Serialization;

namespace Enterprise.Arsenal
{
    /// <summary>
    /// Threat action of a policy for one threat category.
    /// </summary>
    [Serializable]
    public sealed class ThreatActionXmlData
    {
        /// <summary>
        /// a summary for the threat actions that give the actions user friendly names
        /// not to be inserted into the database, but used by for building policy description
        /// </summary>
        [XmlIgnore]
        public string Summary
        {
            get;
            set;
        }

        #region Preset Action Type
        /// <summary>
        /// preset type with threat action constants
        /// this is Threat Action Category class
        /// </summary>
        private PolicyCategoryTypeActionsEnum _action = PolicyCategoryTypeActionsEnum.ReportOnly;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor with no parameters.
        /// </summary>
        public ThreatActionXmlData()
        {
            // XmlSerializer uses this constructor, so the defaults here apply to any attribute
            // missing from the XML. The action keeps its field default of ReportOnly.
            ThreatDescription = string.Empty;
            IsThreatType = true;
        }

        /// <summary>
        /// Constructor with validation of the threat category type
        /// </summary>
        public ThreatActionXmlData(string threatDescription, bool isThreatType, int action,int CategoryID)
        {
            // Only the four defined actions are accepted here. The Action setter and the
            // parameterless constructor do no such check, so deserialized XML can carry any
            // integer.
            if ((action != (int)PolicyCategoryTypeActionsEnum.Ignore) && (action != (int)PolicyCategoryTypeActionsEnum.ReportOnly)
                    && (action != (int)PolicyCategoryTypeActionsEnum.Quarantine) && (action != (int)PolicyCategoryTypeActionsEnum.Delete)
                    )
            {
                // The log message receives the rejected value followed by each allowed value
                // paired with its name, in resource-format order. Keep the argument order in step
                // with the resource string.
                Logger.Instance.Error(StringResources.RES_InvalidThreatAction, action, PolicyCategoryTypeActionsEnum.Ignore.ToString(),
                    (int)PolicyCategoryTypeActionsEnum.ReportOnly, PolicyCategoryTypeActionsEnum.ReportOnly.ToString(),
                    (int)PolicyCategoryTypeActionsEnum.Quarantine, PolicyCategoryTypeActionsEnum.Quarantine.ToString(),
                    (int)PolicyCategoryTypeActionsEnum.Delete, PolicyCategoryTypeActionsEnum.Delete.ToString(),
                    (int)PolicyCategoryTypeActionsEnum.Ignore);
                throw new Exception("Invalid ThreatAction.");
            }

            ThreatDescription = threatDescription;
            IsThreatType = isThreatType;
            Action = action;
            ThreatCategoryID = CategoryID;
        }
        #endregion
        #region Properties

        /// <summary>
        /// Threat description
        /// </summary>
        [XmlAttribute("ThreatDescription", DataType = "string")]
        public string ThreatDescription
        {
            get;
            set;
        }

        /// <summary>
        /// IsThreatType
        /// </summary>
        [XmlAttribute("IsThreatType", DataType = "boolean")]
        public bool IsThreatType
        {
            get;
            set;
        }

        /// <summary>
        /// Threat Category ID
        /// </summary>
        [XmlAttribute("ThreatCategoryID", DataType = "int")]
        public int ThreatCategoryID
        {
            get;
            set;
        }

        /// <summary>
        /// Action
        /// </summary>
        [XmlAttribute("Action", DataType = "int")]
        public int Action
        {
            get
            {
                return (int)_action;
            }
            set
            {
                // An integer outside the enum range is stored as is. ActionDesc then returns the
                // bare number, for example "7", instead of a name.
                _action = (PolicyCategoryTypeActionsEnum)value;
            }
        }

        /// <summary>
        /// ActionDesc
        /// </summary>
        [XmlAttribute("ActionDesc", DataType = "string")]
        public string ActionDesc
        {
            get
            {
                // Read-only, so XmlSerializer writes this attribute but never reads it back.
                return _action.ToString();
            }
        }
        /// <summary>
        /// clone method
        /// </summary>
        public ThreatActionXmlData Clone()
        {
            // Copies the private field directly, which skips the setter and the constructor check.
            // ThreatDescription is set explicitly, so the constructor's empty-string default is
            // overwritten.
            return new ThreatActionXmlData()
            {
                ThreatDescription = ThreatDescription,
                IsThreatType = IsThreatType,
                _action = _action,
                ThreatCategoryID = ThreatCategoryID,
                Summary = Summary
            };
        }

        /// <summary>
        /// this is for audit string. do NOT change
        /// </summary>
        public string AuditString
        {
            get
            {
                // The key is the category ID plus T or F for IsThreatType, for example category 12
                // with IsThreatType false gives "12.F". Audit entries depend on this exact format.
                return ThreatCategoryID.ToString() + "." + (IsThreatType ? "T" : "F");
            }
        }
        #endregion
    }
}
