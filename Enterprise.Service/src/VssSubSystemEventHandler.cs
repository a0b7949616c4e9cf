/*
 * Delegate type that receives a status string and returns a bool.
 */
namespace Enterprise.Service
{
    public delegate bool VssSubSystemEventHandler(string status);
}
