using Enterprise.Arsenal.AccessControl;

namespace ZENVIVIO.Business.ServiceLibrary.AccessControl
{
    /// <summary>
    /// Access control information of the users of the site.
    /// </summary>
    public interface IAccessControlList
    {
        void OnVssConfigChanged();

        UserAccessControlList GetUACL();
    }
}
