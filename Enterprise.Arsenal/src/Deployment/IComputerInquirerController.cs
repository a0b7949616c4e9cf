/*
 * Starts an inquiry on the given agent guids and passes along what triggered it.
 */
using System.Collections.Generic;

namespace Enterprise.Arsenal.Deployment
{
    public interface IComputerInquirerController
    {
        void InquireNow(InquiryTriggerEnum triggeredBy, List<string> agentGuids);
    }
}
