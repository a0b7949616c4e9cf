/*
 * Holds the single shared IAudit, created as an Audit and replaceable through the setter.
 */
using Enterprise.Arsenal.Audit;

namespace ZENVIVIO.Business.ServiceLibrary.Audit
{
    public static class AuditCache
    {
        public static IAudit Instance { get; set; }

        static AuditCache()
        {
            Instance = new ZENVIVIO.Business.ServiceLibrary.Audit.Audit();
        }

    }
}
