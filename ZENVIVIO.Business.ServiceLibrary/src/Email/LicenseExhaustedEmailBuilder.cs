/*
 * Turns a count of agents beyond the license seat limit into an EmailData with a fixed kind label,
 * a shared subject and a body picked by that count.
 */
using Enterprise.Arsenal.Email;

namespace ZENVIVIO.Business.ServiceLibrary.Email
{
    public class LicenseExhaustedEmailBuilder : IEmailBuilder
    {
        private const string KIND = "License exhausted";
        public int AgentsExceedingLicenseSeatsCount { get; private set; }

        public LicenseExhaustedEmailBuilder(int agentsExceedingLicenseSeatsCount)
        {
            AgentsExceedingLicenseSeatsCount = agentsExceedingLicenseSeatsCount;
        }

        public EmailData Build()
        {
            // Only counts above 1 use the formatted plural body. For example, 3 fills the
            // placeholder with 3, while 1, 0 and negative counts all get the single-agent text.
            return new EmailData()
            {
                Body = AgentsExceedingLicenseSeatsCount > 1 ? string.Format(StringResources.NumberOfLicenseSeatsExceededAgentMessage_Body, AgentsExceedingLicenseSeatsCount) : StringResources.NumberOfLicenseSeatsExceededOneAgentMessage_Body,
                Subject = StringResources.NumberOfLicenseSeatsExceededAgentMessage_Subject,
                Kind = KIND
            };
        }
    }
}
