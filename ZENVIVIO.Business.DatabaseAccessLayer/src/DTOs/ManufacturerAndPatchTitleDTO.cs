/*
 * Holds a patch id, its title in three variants suffixed _EN, _DE and _IT, and a manufacturer
 * name. It does not derive from BaseDatabaseType, so it carries no SQL, table or key.
 */
using System.Xml.Serialization;

namespace ZENVIVIO.Business.DatabaseAccessLayer.DTOs
{
    public class ManufacturerAndPatchTitleDTO
    {
        #region Class Properties
        
        public long PatchID { get; set; }

        public string PatchTitle_EN { get; set; }
        
        public string PatchTitle_DE { get; set; }
        
        public string PatchTitle_IT { get; set; }
        
        public string ManufacturerName { get; set; }
        
        #endregion
    }
}
