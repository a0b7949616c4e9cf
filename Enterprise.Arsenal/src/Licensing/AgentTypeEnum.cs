/*
 * Lists agent platform kinds. Most have explicit numbers, and the last three are numbered
 * implicitly.
 */
using System.Diagnostics.CodeAnalysis;

namespace Enterprise.Arsenal.Licensing
{
    public enum AgentTypeEnum
    {
        Windows = 1,
        Mac = 2,
        iOS = 3,
        Android = 4,
        HyperVHost = 5,
        HyperVVM = 6,
        Unknown = 99,
        /// <summary>
        /// Entercept, IntelliOS and Standalone have no explicit value, so they continue from
        /// Unknown as 100, 101 and 102. Adding a member before them would shift those numbers.
        /// </summary>
        Entercept,
        IntelliOS,
        Standalone
    }
}
