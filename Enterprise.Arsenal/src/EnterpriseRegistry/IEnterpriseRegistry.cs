/*
 * Declares named storage for string and 32-bit integer values, with separate typed getters and
 * setters and deletion of a value by name.
 */
using System.Security.AccessControl;

namespace Enterprise.Arsenal.EnterpriseRegistry
{
    public interface IEnterpriseRegistry
    {
        string GetString(string name);
        void SetString(string name, string value);
        int GetInt32(string name);
        void SetInt32(string name, int value);
        void DeleteValue(string name);
    }
}
