using System.ComponentModel;

namespace Enterprise.Console.UI.Dialogs
{
	/// <summary>
	/// Indicates whether a policy copy or rename is being performed.
	/// </summary>
	public enum PolicyRenamePromptEnum
	{
		/// <summary>
        /// Policy is actually being copied
		/// </summary>
		[Description("Enum_PolicyRenamePromptEnum_Copy")]
		Copy,
		/// <summary>
        /// Policy has been copied and is being renamed
		/// </summary>
		[Description("Enum_PolicyRenamePromptEnum_Rename")]
		Rename
	}
}
