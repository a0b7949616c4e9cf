namespace Enterprise.Service.Agent
{
    /// <summary>
    /// The installed languages as VssConfig and the agent rows hold them (Utility.GetCultureCodeFromVSSConfig).
    /// </summary>
    public enum LanguageCodeEnum
    {
        EN,
        DE,
        IT,
        FR,
        ES,
        JA
    }
}
