using ZENVIVIO.Business.CommonUI.Help;

namespace Enterprise.Console.UI.PolicyConfiguration.AdminKnown
{
    /// <summary>
    /// Always blocked: the files, file paths and folders the policy's agents always treat as threats (the policy's custom known-bad list).
    /// </summary>
    public class PC_Inclusions : PC_BaseKnownItems
    {
        public override HelpTopicEnum HelpTopic { get { return HelpTopicEnum.HELP_POLICY_EXCEPTIONS_ALWAYS_BLOCKED; } }

        public PC_Inclusions()
            : base(false, StringResources.RES_PC_Inclusions_PageTitle, StringResources.RES_PC_Inclusions_RemovePrompt, StringResources.RES_PC_Inclusions_RemoveTitle)
        {
            this.ImageName = "AdminKnownBad16";
            this.ImageNameSelected = "AdminKnownBad16";
        }
    }
}
