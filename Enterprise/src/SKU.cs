/*
 * Resolves the product tier once from the brand's product code string and exposes it as static
 * read-only values in several forms, plus tier flags. Every value is set together in the static
 * constructor when the class is first used, so they stay consistent for the life of the process.
 */
using ZENVIVIO.Business.CommonSDK.Enums;
using ZENVIVIO.Foundation;

namespace Enterprise
{
	public static class SKU
	{
		/// <summary>
		/// This starting value is replaced in the static constructor, which runs after the field
		/// initializers.
		/// </summary>
		private static readonly ProductCodeEnum code = ProductCodeEnum.VPE;
		
		private static readonly string description = code.Description();

		public static ProductCodeEnum Code { get { return code; } }

		public static string CodeAsString { get; private set; }

		public static int CodeAsInt { get; private set; }

		public static string CodeAsIntToString { get; private set; }

		public static string Description { get { return description; } }

		public static bool IsStandard { get; private set; }

		public static bool IsPremium { get; private set; }

		public static bool IsEndpointSecurity { get; private set; }

		public static bool IsPremiumOrBetter { get; private set; }

		/// <summary>Initialises all of the static variations of SKU</summary>
		static SKU()
		{
			code = SetProductCodeFromString();
			CodeAsInt = (int)code;
			CodeAsString = code.ToString();
			CodeAsIntToString = CodeAsInt.ToString();
			description = code.Description();
			IsStandard = code == ProductCodeEnum.VPE;
			IsPremium = code == ProductCodeEnum.VEP;
			IsEndpointSecurity = code == ProductCodeEnum.VES;
			// Premium or better covers both non-default tiers. For example, code "443" gives VES,
			// so this flag and IsEndpointSecurity are true while IsPremium is false.
			IsPremiumOrBetter = code == ProductCodeEnum.VEP || code == ProductCodeEnum.VES;
		}

		private static ProductCodeEnum SetProductCodeFromString()
		{
			// Any unrecognised value, including null, falls to the default, so standard VPE is the
			// fallback tier.
			switch (Brand.ProductCode)
			{
				case "402":
					return ProductCodeEnum.VEP;
				case "443":
					return ProductCodeEnum.VES;
				default:
					return ProductCodeEnum.VPE;
			}
		}
	}
}
