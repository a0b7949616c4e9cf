/*
 * Defines license brands, license statuses and an interface over a single license: its key,
 * status, seat counts, dates, flags and site product code. Seats and expiry are tracked twice,
 * once for ordinary seats and once for Hyper-V, and the interface also keeps which Hyper-V hosts
 * have been emailed. A license can be turned into XML with ToXmlString, copied with Clone and
 * watched for edits through PropertyChanged.
 */
using System;
using System.Collections.Generic;
using ZENVIVIO.Business.CommonSDK.Enums;

namespace Enterprise.Arsenal.Licensing
{
    /// <summary>
    /// Only the first four brands carry a Description attribute with display text; code that reads
    /// that attribute finds none on the other four.
    /// </summary>
    public enum LicenseBrandEnum
    {
        [System.ComponentModel.Description("CounterSpy Enterprise License")]
        CSE,
        [System.ComponentModel.Description("ZENVIVIO Business License")]
        SVE,
        [System.ComponentModel.Description("ZENVIVIO Business Premium License")]
        VEP,
        [System.ComponentModel.Description("ZENVIVIO Business Endpoint Security License")]
        VES,
        ZenvivioForPartnersVsphere,
        ZenvivioForPartnersCloud,
        ZENVIVIO,
        VC3
    }

    /// <summary>
    /// Members are numbered implicitly from 0, so inserting one shifts the value of every member
    /// after it; Description attributes stop after Disabled.
    /// </summary>
    public enum LicenseStatusEnum
    {
        [System.ComponentModel.Description("Enum_LicenseStatusEnum_NoKeyEvaluation")]
        NoKeyEvaluation,
        [System.ComponentModel.Description("Enum_LicenseStatusEnum_ExpiredNoKeyEvaluation")]
        NoKeyEvaluationExpired,
        [System.ComponentModel.Description("Enum_LicenseStatusEnum_KeyedEvaluation")]
        KeyedEvaluation,
        [System.ComponentModel.Description("Enum_LicenseStatusEnum_ExpiredKeyedEvaluation")]
        KeyedEvaluationExpired,
        [System.ComponentModel.Description("Enum_LicenseStatusEnum_Valid")]
        Valid,
        [System.ComponentModel.Description("Enum_LicenseStatusEnum_ExpiredKey")]
        ValidExpired,
        [System.ComponentModel.Description("Enum_LicenseStatusEnum_InvalidKey")]
        Invalid,
        [System.ComponentModel.Description("Enum_LicenseStatusEnum_UnreservedKey")]
        Unreserved,
        [System.ComponentModel.Description("Enum_LicenseStatusEnum_DisabledKey")]
        Disabled,
        FreeMonthly,
        StandAlone,
        Grace,
        Subscription,
        ChangedToPid,
        DeviceActivationExceeded,
        AntiVirusExpired,
        AntiVirusOnlyExpired,
        EvaluationLicensePending,
        TrialWithLimitedAccess
    }

    public interface ICseLicense
    {
        string LicenseKey { get; set; }
        LicenseStatusEnum LicenseStatus { get; set; }
        int NumberOfLicensedSeats { get; set; }
        int NumberOfSeatsInUse { get; set; }
        int NumberOfLicensedHyperVSeats { get; set; }
        int NumberOfHyperVSeatsInUse { get; set; }
        DateTime ExpirationDate { get; set; }
        DateTime HyperVHostExpirationDate { get; set; }
        DateTime InstallDate { get; set; }
        string SkmsString { get; set; }
        /// <summary>
        /// Get-only, so callers add host GUIDs to the list it returns rather than assigning a new
        /// list.
        /// </summary>
        List<string> SentEmailForHyperVHostGUIDs { get; }
        bool SentEmailForExpiredHyperVLicense { get; set; }
        LicenseBrandEnum LicenseBrand { get; set; }
        bool IsBypassKey { get; set; }
        bool IsBypassKeyActive { get; set; }
        bool IsAutoRenew { get; set; }
        bool LicenseAllowsUpdates { get; }
        ProductCodeEnum SiteProductCode { get; set; }
        string SkmsStatus { get; }
        string ToXmlString();
        /// <summary>
        /// Returns the concrete CseLicense rather than ICseLicense.
        /// </summary>
        CseLicense Clone();
        event Enterprise.Arsenal.Audit.PropertyChangedEventHandler PropertyChanged;
    }
}
