/*
 * Contract for starting, stopping, checking and repointing an external process.
 */
namespace Enterprise.Service.Polipo
{
    public interface IApplicationAsProcess
    {
        void Start();
        void Stop();
        bool IsProcessRunning();
        void Update(string fullPath, string arguments);
    }
}
