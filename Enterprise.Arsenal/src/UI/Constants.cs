using System.Drawing;
using DevExpress.XtraCharts;

namespace Enterprise.Arsenal.UI
{
	/// <summary>
	/// Chart palettes of the patch management views, in the order of their data rows.
	/// </summary>
	public static class Constants
	{
		/// <summary>
		/// Patched, unpatched, not yet scanned (PatchLevelEnum order).
		/// </summary>
		public static readonly Palette UnpatchedToPatchedPalette = CreatePalette("UnpatchedToPatchedComputersPalette",
			Color.ForestGreen, Color.Firebrick, Color.Gray);

		/// <summary>
		/// Unknown, low, moderate, important, critical (the order of the missing patches rows).
		/// </summary>
		public static readonly Palette SeverityOfUnappliedPatchesPalette = CreatePalette("SeverityOfUnappliedPatchesPalette",
			Color.Gray, Color.Gold, Color.Orange, Color.DarkOrange, Color.Firebrick);

		private static Palette CreatePalette(string name, params Color[] colors)
		{
			Palette palette = new Palette(name);
			foreach (Color color in colors)
			{
				palette.Add(new PaletteEntry(color));
			}
			return palette;
		}
	}
}
