/*
 * Declares the contract for queuing pending agent commands, pinging, starting up and shutting
 * down.
 */
namespace Enterprise.Arsenal.DeferredWorkQueue
{
    public interface IDeferredWorkAgentPinger
    {
        #region Methods

        void AddPendingAgentCommand(PendingAgentCommand command);

        void Ping();

        void Shutdown();

        void Startup();

        #endregion Methods
    }
}
