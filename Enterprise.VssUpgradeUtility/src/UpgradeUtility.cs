/*
 * Defines the handler signature for upgrade status change notifications.
 */
namespace Enterprise.VssUpgradeUtility
{
    /// <summary>
    /// Handlers receive the sender and its status-change event arguments.
    /// </summary>
    public delegate void UpgradeStatusChangedEventHandler(object sender, UpgradeStatusChangedEventArgs e);
}
