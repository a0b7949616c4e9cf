namespace Enterprise.Service.Agent
{
    /// <summary>
    /// Product id of the policy's patch management product that carries the upgrade instructions
    /// for roaming pre-9.5 agents (see RoamingController.ProcessAnyUpgradeForPre95Agents).
    /// </summary>
    public enum PatchManagementProductEnum
    {
        UpgradeDeviceProductId = 0
    }

    /// <summary>
    /// Manufacturer id of that patch management product.
    /// </summary>
    public enum PatchManagementManufacturerIdEnum
    {
        RoamingAgents = 1
    }
}
