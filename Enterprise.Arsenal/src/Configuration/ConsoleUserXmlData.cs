/*
 * Holds one console user's settings as XML-serializable data and reports each real change as an
 * audit event. Each scalar setter compares the new value with the old one, stores it, then calls
 * OnPropertyChanged. That helper adds the user name to the front of the event target and stamps
 * LastChangedAt. Events from the Policies list go through the same helper, so policy changes also
 * carry the user name and refresh the timestamp.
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
	public sealed class ConsoleUserXmlData : IAuditable
	{
		// events
		public event PropertyChangedEventHandler PropertyChanged;

		// private event helpers
		private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// LastChangedAt is refreshed even when no handler is attached, so the timestamp
			// follows changes whether or not anyone listens.
			if (PropertyChanged != null)
			{
				e.PrependTarget(_userName);
				PropertyChanged(this, e);
			}

			LastChangedAt = DateTime.UtcNow;
		}

		#region ctor / dtor

		public ConsoleUserXmlData()
		{
			LastChangedAt = DateTime.UtcNow;
			// The field is assigned only here and never replaced, so the handler attached on the
			// next line stays on the list that Policies returns.
			_policies = new AuditableList<PolicyAccessXmlData>(PropertyNameEnum.ConsoleUserXmlData_Policies);
			_policies.PropertyChanged += OnPropertyChanged;
		}
		~ConsoleUserXmlData()
		{
			_policies.PropertyChanged -= OnPropertyChanged;
		}
		#endregion ctor / dtor

		#region IAuditableItem Members
		public string Key
		{
			get { return _userName; }
		}
		#endregion IAuditable Members

		#region Properties

		[XmlAttribute("UserName", DataType = "string")]
		public string UserName
		{
			get
			{ return _userName; }
			set
			{
				// Assigning the current value raises nothing and leaves LastChangedAt alone. The
				// field is stored before raising, so the added target is the new name while
				// OldValue keeps the old one.
				if (_userName != value)
				{
					PropertyChangedEventArgs eventArgs = new PropertyChangedEventArgs { PropertyNameEnum = PropertyNameEnum.ConsoleUserXmlData_UserName,
						OldValue = _userName.ToString(),
						Value = value.ToString()
					};

					_userName = value;
					OnPropertyChanged(this, eventArgs);
				}
			}
		} private string _userName = string.Empty;

		[XmlAttribute("SiteLevelAccessID", DataType = "int")]
		public int SiteLevelAccessID
		{
			get
			{ return _siteLevelAccessID; }
			set
			{ 
				if (_siteLevelAccessID != value)
					{
					// Example: changing 0 to 3 gives OldValue "0" and Value "3", with the user
					// name added to the target.
					PropertyChangedEventArgs eventArgs = new PropertyChangedEventArgs { PropertyNameEnum = PropertyNameEnum.ConsoleUserXmlData_SiteLevelAccessID,
						OldValue = _siteLevelAccessID.ToString(),
						Value = value.ToString()
					};

					_siteLevelAccessID = value;
					OnPropertyChanged(this, eventArgs);
				}
			}
		} private int _siteLevelAccessID = 0;

		[XmlAttribute("PolicyLevelAccessID", DataType = "int")]
		public int PolicyLevelAccessID
		{
			get
			{ return _policyLevelAccessID; }
			set
			{
				if (_policyLevelAccessID != value)
				{
					PropertyChangedEventArgs eventArgs = new PropertyChangedEventArgs { PropertyNameEnum = PropertyNameEnum.ConsoleUserXmlData_PolicyLevelAccessID,
						OldValue = _policyLevelAccessID.ToString(),
						Value = value.ToString()
					};

					_policyLevelAccessID = value;
					OnPropertyChanged(this, eventArgs);
				}
			}
		} private int _policyLevelAccessID = 0;

		[XmlElement("Policies", Type = typeof(PolicyAccessXmlData))]
		public AuditableList<PolicyAccessXmlData> Policies
		{
			get { return _policies; }
			// Passes the incoming list to CopyChanges on the existing instance instead of swapping
			// the field, which keeps the constructor's subscription in place.
			set { _policies.CopyChanges(value); }
		} private AuditableList<PolicyAccessXmlData> _policies;

		[XmlAttribute("LastChangedAt", DataType = "dateTime")]
		public DateTime LastChangedAt { get; set; }

		#endregion Properties
	}
}
