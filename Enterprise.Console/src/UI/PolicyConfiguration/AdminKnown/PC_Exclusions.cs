using ZENVIVIO.Business.CommonUI.Help;

namespace Enterprise.Console.UI.PolicyConfiguration.AdminKnown
{
    /// <summary>
    /// Always allowed: the files, file paths and folders the policy's agents never treat as threats (the policy's custom known-good list).
    /// </summary>
    public class PC_Exclusions : PC_BaseKnownItems
    {
        public override HelpTopicEnum HelpTopic { get { return HelpTopicEnum.HELP_POLICY_EXCEPTIONS_ALWAYS_ALLOWED; } }

        public PC_Exclusions()
            : base(true, StringResources.RES_PC_Exclusions_PageTitle, StringResources.RES_PC_Exclusions_RemovePrompt, StringResources.RES_PC_Exclusions_RemoveTitle)
        {
            this.ImageName = "AdminKnownGood16";
            this.ImageNameSelected = "AdminKnownGood16";
        }
    }
}
