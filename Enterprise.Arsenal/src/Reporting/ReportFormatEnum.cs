/*
 * Report output formats, each with a readable Description; the values count up from PDF at 0 to
 * TEXT at 5.
 */
using System.ComponentModel;

namespace Enterprise.Arsenal.Reporting
{
    public enum ReportFormatEnum
    {
        [Description("Portable Document Format (PDF)")]
        PDF,
        [Description("Microsoft Excel (XLS)")]
        EXCEL,
        [Description("Rich Text Format (RTF)")]
        RTF,
        [Description("TIFF Format (TIF)")]
        TIFF,
        [Description("HTML Format (HTM)")]
        HTML,
        [Description("Text Format (TXT)")]
        TEXT,
    }
}
