/*
 * Holds one policy's access level for a console user, keyed by its policy GUID. PolicyGuid and
 * AccessLevelID raise a change event on each real change. The event target is prefixed with the
 * policy name, or with the GUID when the name is empty. PolicyName is stored without any event.
 */
using System;
using System.ServiceModel;
using System.Xml;
using System.Xml.Serialization;
using Enterprise.Arsenal.Audit;
using Enterprise.Arsenal.Data;

namespace Enterprise.Arsenal.Configuration
{
	[Serializable]
	public sealed class PolicyAccessXmlData : IAuditable
	{
		// events
		public event PropertyChangedEventHandler PropertyChanged;

		// private event helpers
		private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (PropertyChanged != null)
			{
				// Setters store before raising, so a PolicyGuid change on an unnamed policy adds
				// the new GUID as target, while OldValue still holds the previous one.
				if (!string.IsNullOrEmpty(_policyName))
				{
					e.PrependTarget( _policyName );
				}
				else
				{
					e.PrependTarget( PolicyGuid );
				}
				PropertyChanged(this, e);
			}
		}

		#region Properties

		[XmlAttribute("PolicyName", DataType = "string")]
		public string PolicyName
		{
			get
			{ return _policyName; }
			// There is no comparison and no event here, so a rename is never reported, although
			// later events use the new name as their target.
			set
			{ _policyName = value; }
		} private string _policyName = string.Empty;

		#region IAuditableItem Members
		public string Key
		{
			get { return _policyGuid; }
		}
		#endregion IAuditable Members

		[XmlAttribute("PolicyGuid", DataType = "string")]
		public string PolicyGuid
		{
			get
			{ return _policyGuid; }
			set
			{
				if (_policyGuid != value)
				{
					PropertyChangedEventArgs eventArgs = new PropertyChangedEventArgs { PropertyNameEnum = PropertyNameEnum.PolicyAccessXmlData_PolicyGuid,
						OldValue = _policyGuid.ToString(),
						Value = value.ToString()
					};

					_policyGuid = value;
					OnPropertyChanged(this, eventArgs);
				}
			}
		} private string _policyGuid = string.Empty;

		[XmlAttribute("AccessLevelID", DataType = "int")]
		public int AccessLevelID
		{
			get
			{ return _accessLevelID; }
			set
			{
				if (_accessLevelID != value)
				{
					// Example: changing 0 to 2 gives OldValue "0" and Value "2".
					PropertyChangedEventArgs eventArgs = new PropertyChangedEventArgs { PropertyNameEnum = PropertyNameEnum.PolicyAccessXmlData_AccessLevelID,
						OldValue = _accessLevelID.ToString(),
						Value = value.ToString()
					};

					_accessLevelID = value;
					OnPropertyChanged(this, eventArgs);
				}
			}
		} private int _accessLevelID = 0;

		#endregion Properties
	}
}
