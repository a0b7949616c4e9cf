/*
 * Trace kinds form one run of hex codes from Cookie (0x1) to HOOK_IDT (0x1f), plus Attachment at
 * 200. Every value is set explicitly.
 */
namespace ZENVIVIO.Business.CommonSDK.Enums
{
    public enum TraceTypesEnum
    {
        Cookie = 0x1,
        Memory = 0x2,
        Registry = 0x3,
        File = 0x4,
        Folder = 0x5,
        MD5 = 0x6,
        FILENAME = 0x7,
        RESUSCICATOR = 0x8,
        THREAT_DATA = 0x9,
        FILE_EXTN = 0x0a,
        MANAGED_KEY = 0x0b,
        MANAGED_EXE = 0x0c,
        MANAGED_FILE_PATH = 0x0d,
        MANAGED_MD5 = 0x0e,
        MEM_SIG = 0x0f,
        BUFFER = 0x10,
        DATE = 0x11,
        ARCHIVE_MEMBER = 0x12,

        /// <summary>
        /// ROOTKIT through HOOK_IDT continue the run without gaps, from 0x13 (19) to 0x1f (31).
        /// </summary>
        ROOTKIT = 0x13,
        PROCESS_THREAD = 0x14,
        PROCESS_MEMORY = 0x15,
        SYSTEM_MODULE = 0x16,
        HOOK_SSDT = 0x17,
        HOOK_NTDLL_EXPORT = 0x18,
        HOOK_NTOS_EXPORT = 0x19,
        HOOK_IAT = 0x1a,
        HOOK_SYSENTER = 0x1b,
        HOOK_DEVICES = 0x1c,
        HOOK_CODE_SECTION_RING0 = 0x1d,
        HOOK_CODE_SECTION_RING3 = 0x1e,
        HOOK_IDT = 0x1f,

        // Zenvivio additions for AgentDB
        Attachment = 200,
        /// <summary>
        /// Unknown is declared last but is set to 0 explicitly, so a default value reads Unknown.
        /// </summary>
        Unknown = 0
    }
}
