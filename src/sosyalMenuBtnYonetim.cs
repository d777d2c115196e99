using UnityEngine;

public class sosyalMenuBtnYonetim : MonoBehaviour
{
	public GameObject[] sosyalBtn;

	public void sosyalBtnDisable ()
	{
		foreach (GameObject btn in sosyalBtn) {
			btn.SetActive (false);
		}
	}
}
