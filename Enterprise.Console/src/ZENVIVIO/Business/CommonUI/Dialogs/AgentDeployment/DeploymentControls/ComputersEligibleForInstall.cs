/*
 * Serializable pair of a computer name and its description, both null until set.
 */
using System;

namespace ZENVIVIO.Business.CommonUI.Dialogs.AgentDeployment.DeploymentControls
{
    [Serializable]
    public class ComputersEligibleForInstall
    {
        public string ComputerName { get; set; }
        public string Description { get; set; }
    }
}
