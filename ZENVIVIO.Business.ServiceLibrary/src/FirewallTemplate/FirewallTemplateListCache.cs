/*
 * Holds one shared IFirewallTemplateList. The static constructor creates an empty
 * FirewallTemplateList, and the setter can replace it; the list stays empty until Initialize or
 * SaveTemplates fills it.
 */
namespace ZENVIVIO.Business.ServiceLibrary.FirewallTemplate
{
    using Enterprise.Arsenal.FirewallTemplate;

    public static class FirewallTemplateListCache
    {
        public static IFirewallTemplateList Instance { get; set; }       
     
        static FirewallTemplateListCache()
        {
            Instance = new FirewallTemplateList();
        }
    }
}
