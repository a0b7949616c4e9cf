/*
 * Holds three integer counts and a total that is recomputed from them on every read.
 */
namespace ZENVIVIO.Business.CommonSDK
{
    public class AgentsNotScanning
    {
        public int LongerThan7Days { get; set; }
        public int Between2And7Days { get; set; }
        public int WithinLast2Days { get; set; }
        /// <summary>
        /// Not stored, so it always matches the three counts; for example, 3, 5 and 2 give 10.
        /// </summary>
        public int Total { get { return LongerThan7Days + Between2And7Days + WithinLast2Days; } }
    }
}
