namespace Enterprise.Arsenal
{
	using System.ComponentModel;

	/// <summary>
	/// The action a policy takes on a threat category or type.
	/// </summary>
	public enum PolicyCategoryTypeActionsEnum
	{
		[Description("Enum_PolicyCategoryTypeActionsEnum_Ignore")]
		Ignore = 0,
		[Description("Enum_PolicyCategoryTypeActionsEnum_ReportOnly")]
		ReportOnly,
		[Description("Enum_PolicyCategoryTypeActionsEnum_Quarantine")]
		Quarantine,
		[Description("Enum_PolicyCategoryTypeActionsEnum_Delete")]
		Delete,
		[Description("Enum_PolicyCategoryTypeActionsEnum_Failed")]
		Failed
	}
}
