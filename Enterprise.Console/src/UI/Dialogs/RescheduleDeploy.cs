using System;
using DevExpress.XtraGrid.Views.Grid;
using Enterprise.Arsenal.DatabaseAccessLayer;

namespace Enterprise.Console.UI.Dialogs
{
	/// <summary>
	/// Lists the pending deployments selected in a deployment grid and, on OK, reschedules each
	/// of them for the chosen product SKU and time.
	/// </summary>
	public class RescheduleDeploy : DeployStatusDialog
	{
		private int _productSku;
		private DateTime _deployAt;

		public RescheduleDeploy(GridView gridView, int productSku, DateTime deployAt)
			: base(gridView, string.Format("These computers will be deployed at {0}:", deployAt), "Failed to reschedule deployments.", null)
		{
			_productSku = productSku;
			_deployAt = deployAt;
		}

		protected override void Apply(AgentDeployStatusDAO status)
		{
			SALC.RescheduleDeployWithSKU(status.AGENTGUID, _productSku, _deployAt);
		}
	}
}
