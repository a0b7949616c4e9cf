/*
 * Exposes the fixed version 10.1.0 through a read-only static property backed by a private field.
 */
namespace Enterprise.Arsenal.Data
{
    public static class DatabaseManagement
    {
        static System.Version _CURRENT_ZENVIVIO_VERSION = new System.Version(10, 1, 0);
        public static System.Version CURRENT_ZENVIVIO_VERSION { get { return _CURRENT_ZENVIVIO_VERSION; } }
    }
}
