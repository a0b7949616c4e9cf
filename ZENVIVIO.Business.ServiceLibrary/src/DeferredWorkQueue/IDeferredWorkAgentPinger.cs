/*
 * Declares the contract for a component that accepts pending agent commands, pings agents, starts
 * up and shuts down, and handles notifications of downloaded software updates.
 */
using Enterprise.Arsenal.DeferredWorkQueue;
using ZENVIVIO.Business.ServiceLibrary.UpdateService;

namespace ZENVIVIO.Business.ServiceLibrary.DeferredWorkQueue
{
    public delegate bool DeferredWorkAgentPingerEventHandler();

    public interface IDeferredWorkAgentPinger
    {
        void AddPendingAgentCommand(PendingAgentCommand command);
        void Ping();
        void Shutdown();
        void Startup();
        void SoftwareUpdateDownloaded(object sender, UpdateDownloadedEventArgs e);
    }
}
