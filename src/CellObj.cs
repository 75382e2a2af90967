/*
 * Sets up one floor cell view: InitCellObj creates its Cell data, places it at its row and column,
 * picks a checkerboard sprite and hides Tip; ShowRemove plays a short-lived effect.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
public class CellObj : MonoBehaviour {

	public Cell cell;

	public GameObject render;

	public GameObject Tip; 


	public GameObject par_underframe_light;



	GameObject function;


	public void candy2(){
	}

	public void InitCellObj(int row, int col, string key){
		cell = new Cell ();
		cell.Key = key;
		cell.Position = new Vector2 (row,col);
		transform.localPosition = Singleton<DataManager>.Instance.GetPositionByRowCol (row,col);

		// Parity of row plus column alternates sprites: (2,3) sums to 5, odd, so CellSprite[1].
		render.GetComponent<SpriteRenderer> ().sprite = GameController.Instance.CellSprite [(cell.Position.x + cell.Position.y) % 2 == 0 ? 0 : 1];

		Tip.SetActive (false);
	}
		
	public void ShowRemove(){
		GameObject remove = Instantiate(par_underframe_light);
		remove.transform.SetParent (render.transform,false);
		Destroy (remove,1.3f);
	}

	public void ShowTip(){
	}
	public void HideTip(){
	}

	public void CheckRemove(){
	}
}
