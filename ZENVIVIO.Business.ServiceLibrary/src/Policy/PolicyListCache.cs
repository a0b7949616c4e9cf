namespace ZENVIVIO.Business.ServiceLibrary.Policy
{
    public static class PolicyListCache
    {
        /// <summary>
        /// Replaceable setter. The default instance holds no policies until Initialize is called.
        /// </summary>
        public static IPolicyList Instance { get; set; }

        static PolicyListCache()
        {
            Instance = new PolicyList();
        }
    }
}
