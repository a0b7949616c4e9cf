namespace Gatherer
{
	/// <summary>
	/// The contact and case details entered on the gatherer form, sent along with the logs.
	/// </summary>
	public class CustomerInfo
	{
		/// <summary>
		/// Values are stored as given. Validation happens in GathererController.VerifyFields, and
		/// for local-only requests it is skipped.
		/// </summary>
		public CustomerInfo(string firstName, string lastName, string email, string phone, string company, string caseNumber, string country, string language)
		{
			FirstName = firstName;
			LastName = lastName;
			Email = email;
			Phone = phone;
			Company = company;
			CaseNumber = caseNumber;
			Country = country;
			Language = language;
		}

		public string FirstName { get; private set; }
		public string LastName { get; private set; }
		public string Email { get; private set; }
		public string Phone { get; private set; }
		public string Company { get; private set; }
		public string CaseNumber { get; private set; }
		public string Country { get; private set; }
		public string Language { get; private set; }

		public override string ToString()
		{
			// Writes one "Label: value" line per field, each ending in CRLF. A null field prints
			// as an empty value.
			return string.Format("First name: {0}\r\nLast name: {1}\r\nEmail: {2}\r\nPhone: {3}\r\nCompany: {4}\r\nCase number: {5}\r\nCountry: {6}\r\nLanguage: {7}\r\n",
				FirstName, LastName, Email, Phone, Company, CaseNumber, Country, Language);
		}
	}
}
