/*
 * Checks a sender and a comma-separated recipient list with EmailController.IsValidEmailAddress as
 * soon as the object is built. It keeps the valid recipients, rejoined, as ToEmail and sets
 * CanSendEmail to false when the sender is invalid or no recipient passes. Callers read
 * CanSendEmail before they use the addresses.
 */
namespace Enterprise.Arsenal
{
    using System.Collections.Generic;
    using System.Linq;
    using Logging;
    public class EmailAddressHandler
    {
        private bool _canSendEmail = true;
        public bool CanSendEmail
        {
            get
            {
                return _canSendEmail;
            }
        }

        private List<string> _unFilteredtoEmails = new List<string>();

        private string _toEmail = string.Empty;
        public string ToEmail
        {
            get { return _toEmail; }
        }

        private string _fromEmail = string.Empty;
        public string FromEmail
        {
            get { return _fromEmail; }
        }

        public EmailAddressHandler(string fromEmail, string toEmails)
        {
            _fromEmail = fromEmail;
            // toEmails must not be null, since Split is called on it directly. Entries are not
            // trimmed before they are checked.
            _unFilteredtoEmails = toEmails.Split(',').ToList();
            CheckFromEmail();
            // Both checks always run, whatever the result of the first. Either one can clear
            // _canSendEmail, and nothing sets it back to true.
            CleanToEmailAddresses();
        }

        private void CheckFromEmail()
        {
            if(!EmailController.IsValidEmailAddress(FromEmail))
            {
                _canSendEmail = false;
                Logger.Instance.Verbose("SendMail error: Invalid EmailFrom address {0}", FromEmail);
            }
        }

        private void CleanToEmailAddresses()
        {
            List<string> cleanToEmails = new List<string>();
            foreach(string email in _unFilteredtoEmails)
            {
                if(EmailController.IsValidEmailAddress(email))
                    cleanToEmails.Add(email);
                else
                    Logger.Instance.Verbose("SendMail error: Invalid EmailTo address {0}",email);
            }
            if(cleanToEmails.Count == 0)
            {
                _canSendEmail = false;
                return;
            }
            _toEmail = string.Join(",",cleanToEmails.ToArray());
        }
    }
}
