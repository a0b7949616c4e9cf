namespace ZENVIVIO.Business.ServiceLibrary.Configuration
{
    /// <summary>
    /// Raised by VssConfigCache after a saved configuration has been applied.
    /// </summary>
    public delegate void ConfigChangedEventHandler();
}
