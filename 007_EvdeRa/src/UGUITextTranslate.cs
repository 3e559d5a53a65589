/*
 * On start, replaces the attached UI Text with its T.UI translation.
 */
using UnityEngine;

public class UGUITextTranslate : MonoBehaviour {
	private string text;
	private UnityEngine.UI.Text tet;
	void Start () {
		tet= GetComponent<UnityEngine.UI.Text>();
		text=tet.text;

		tet.text = T.UI(text);
	}
}
