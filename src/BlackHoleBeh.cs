/*
 * Places the black hole entrance effect on the enter tile and the exit effect on the exit tile,
 * using each tile's position and sort order; Close hides both.
 */
using UnityEngine;

public class BlackHoleBeh : MonoBehaviour
{
	public BlackHoleEntranceBeh blackHoleEntrance;
	public BlackHoleExportBeh blackHoleExport;

	public void Show(int enter, int exit)
	{
		AbsTileBeh tileBeh = TileLayerBeh.Instance().GetTileBeh(enter);
		blackHoleEntrance.Show(tileBeh.transform.position, tileBeh.GetBlackHoleSortInLayer());

		tileBeh = TileLayerBeh.Instance().GetTileBeh(exit);
		blackHoleExport.Show(tileBeh.transform.position, tileBeh.GetBlackHoleSortInLayer());
	}

	public void Close()
	{
		blackHoleEntrance.Close();
		blackHoleExport.Close();
	}
}
