/*
 * Parameterless, void-returning callback type for loading configuration values.
 */
namespace Enterprise.Console.UI.VssConfiguration
{
    public delegate void LoadConfigValuesDelegate();
}
