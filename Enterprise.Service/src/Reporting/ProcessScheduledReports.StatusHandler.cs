/*
 * Delegate type that takes a status string and returns a bool.
 */
namespace Enterprise.Service.Reporting
{
    public delegate bool ProcessScheduledReportsStatusEventHandler(string status);
}
