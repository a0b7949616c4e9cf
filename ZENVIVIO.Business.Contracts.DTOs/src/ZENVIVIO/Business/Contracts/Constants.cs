/*
 * These are the XML namespaces of the contracts, and changing either value changes the wire
 * contract.
 */
namespace ZENVIVIO.Business.Contracts
{
    static class Constants
    {
        public const string NamespaceV1 = "http://contracts.example/2013/05/13/Contracts";
        public const string NamespaceHyperVAgentMethodsV1 = "http://contracts.example/2013/05/13/HyperVAgentMethods";
    }
}
