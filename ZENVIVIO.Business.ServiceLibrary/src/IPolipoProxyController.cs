/*
 * Declares a two-method contract to start and stop a proxy.
 */
namespace ZENVIVIO.Business.ServiceLibrary
{
    public interface IPolipoProxyController
    {
        void Start();
        void Stop();
    }
}
