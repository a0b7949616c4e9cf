/*
 * Logging verbosity, ordered so that higher values include lower ones; Description holds resource
 * keys.
 */
using System.ComponentModel;

namespace Enterprise.Logging
{
    public enum VerbosityLevel
    {
        [Description("Enum_VerbosityLevel_None")]
        None = 0,
        [Description("Enum_VerbosityLevel_Error")]
        Error = 1,
        [Description("Enum_VerbosityLevel_Trace")]
        Trace = 2,
        [Description("Enum_VerbosityLevel_Verbose")]
        Verbose = 3
    }
}
