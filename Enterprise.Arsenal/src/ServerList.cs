namespace Enterprise.Arsenal
{
	/// <summary>
	/// The servers a new policy points its agents at, as ServerTypesEnum numbers: the policy
	/// service, the site (update) service and the reporting site service.
	/// </summary>
	public enum ServerList
	{
		VM_POLICIES = Data.ServerTypesEnum.Policy,
		VM_VSS = Data.ServerTypesEnum.Update,
		VM_SITESERVICE = Data.ServerTypesEnum.Reporting
	}
}
