namespace ZENVIVIO.Business.CommonSDK.Enums
{
    /// <summary>
    /// RPC return value enum
    /// </summary>
    public enum AgentRpcReturnValueEnum
    {
        /// <summary>
        /// Response successful 
        /// </summary>
        Success,



        /// <summary>
        /// Invalid license
        /// </summary>
        InvalidLicense,



        /// <summary>
        /// Authentication failed
        /// </summary>
        AuthenticationFailed,



        /// <summary>
        /// Server busy
        /// </summary>
        ServerBusy,



        /// <summary>
        /// Internal server error
        /// </summary>
        InternalServerError,



        /// <summary>
        /// Invalid chunk index
        /// </summary>
        InvalidChunkIndex,



        /// <summary>
        /// Invalid file name
        /// </summary>
        InvalidFileName,



        /// <summary>
        /// No updates allowed
        /// </summary>
        NoUpdatesAllowed,
        ResultSequenceError,
        ERROR_DATABASE_GENERAL,
        ERROR_DATABASE_NOT_CONNECTED
    }
}
