/*
 * Describes the XSL templates package: a full, non-incremental definitions package that does not
 * apply to every SKU and is unpacked into a Templates folder. File names carry only the version,
 * so version 12 gives XSLTemplates_12.zip, and GetPattern puts * in its place to match any
 * version.
 */
using System;

namespace ZENVIVIO.Business.ServiceLibrary.UpdateService
{
	public sealed class XSLTemplatesPackage : SpursPackageDefinition
    {
		public const string PACKAGE_NAME_TYPE = "XSLTemplates";
        public const string PACKAGE_FILE_PATTERN = "XSLTemplates_{0}.zip";
		
		public override SpursPackageDefinitionType Type
		{
			get { return SpursPackageDefinitionType.XSLTemplates; }
		}

        public override Boolean IsIncremental
        {
            get { return false; }
        }

        public override Boolean IsApplicableToAllSKU
        {
            get { return false; }
        }

        public override PackageKindEnum Kind
        {
            get { return PackageKindEnum.Definitions; }
        }

		public override string Name
		{
            get { return PACKAGE_NAME_TYPE; }
		}

        public override String DestinationFolderName
        {
            get { return "Templates"; }
        }
		
		/// <summary>
		/// skuCode and packageData are ignored, so every SKU maps to the same file name for a given
		/// version.
		/// </summary>
		public override string GetFileName(int skuCode, Int32 packageVersion, String packageData)
		{
            return String.Format(PACKAGE_FILE_PATTERN, packageVersion);
		}

		public override String GetPattern()
		{
            return String.Format(PACKAGE_FILE_PATTERN, "*");
        }
	}
}
