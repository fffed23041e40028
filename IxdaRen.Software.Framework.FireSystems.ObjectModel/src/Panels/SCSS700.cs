/*
 * Panel type that inherits all IFP2000 behavior and overrides only the reported model, as SCSS700.
 */
namespace IxdaRen.Software.Framework.FireSystems.ObjectModel.Panels
{
	internal class SCSS700 : IFP2000
	{
		#region Constructor(s)
		public SCSS700()
		{
		}
		#endregion


		#region Base Member Overrides
		public override PanelModels Model
		{
			get { return PanelModels.SCSS700; }
		}
		#endregion
	}
}
