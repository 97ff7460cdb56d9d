using UnityEngine;

/// <summary>
/// One of a map's 12 stage cells; its button picks the stage.
/// </summary>
public class CellSet : MonoBehaviour {
	public int itemId;
	public int cellId;

	public void SetCurrCellId()
	{
		PlayerPrefs.SetInt ("CurrItemId", itemId);
		PlayerPrefs.SetInt ("CurrCellId", cellId);
	}
}
