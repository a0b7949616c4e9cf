using DevExpress.XtraGrid.Views.Grid;
using Enterprise.Arsenal.DatabaseAccessLayer;

namespace Enterprise.Console.UI.Dialogs
{
	/// <summary>
	/// Lists the deployment records selected in a deployment grid and, on OK, deletes them from
	/// the site; a pending deployment deleted this way is cancelled.
	/// </summary>
	public class DeleteDeployHistory : DeployStatusDialog
	{
		public DeleteDeployHistory(GridView gridView)
			: base(gridView, "The deployment records of these computers will be deleted:", "Failed to delete deployment records.", StringResources.RES_DeleteDeployHistory_DeleteFailed)
		{
		}

		protected override void Apply(AgentDeployStatusDAO status)
		{
			SALC.DeleteAgentDeployStatusByID(status.AGENTDEPLOYSTATUSID, status.POLICYGUID);
		}
	}
}
