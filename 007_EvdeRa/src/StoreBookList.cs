using System;
using UnityEngine;

/// <summary>
/// Builds a grid of radio buttons, one per creative category except Hide, and keeps the StoreBook
/// showing the selected category. Start calls Init, which clears old children, instantiates prefab
/// for each category and labels it. Init makes this transform the radio root and routes each
/// button's radio event to OnRadio with the category name; OnRadio reloads the book. The first
/// button created starts checked and selected, and loads its category at once. OnEnable gives UI
/// selection back to that button.
/// </summary>
public class StoreBookList : MonoBehaviour {

	// The Storebook parent of this component
	public StoreBook storeBook;

	// The list prefab
	public GameObject prefab;

	// The value messaged into the storeBook to specify what
	// the book should load
	public string value;

	// Event trigger inside this obejct list instance
	public GameObject eventReceiver;
	public string functionName;
	/// <summary>
	/// Counts the buttons created; only the first sees zero.
	/// </summary>
	private int checkedItem = 0;

	private GameObject first;
	public int padding = 30;
	/// <summary>
	/// cpacing is the horizontal step, padding the vertical step and colums the buttons per row.
	/// </summary>
	public int cpacing = 30;
	public int colums = 1;

	public void ClearChildren() {
		Transform select = this.transform;
    
		for (int i=0; i<select.childCount; i++) {
			// Destroy takes effect at the end of the frame, so childCount and the indexes stay
			// stable through the loop.
			Destroy (select.GetChild(i).gameObject);
		}
    }

    private void Start () {
		this.Init ();
	}

	private void Init () {
		this.ClearChildren();
		int ypadding = 0;
		int xpadding = 0;
		int count = 1;

		foreach (object val in Enum.GetValues(typeof(InvBaseItem.CreativeCategory)))
		{
			if (val.ToString () != "Hide") {
				GameObject newObj = (GameObject)Instantiate (this.prefab);
				newObj.transform.parent = this.transform;
				newObj.transform.localPosition = new Vector3(xpadding, -ypadding, 0);
				newObj.transform.localScale = new Vector3(1f, 1f, 1f);
				newObj.transform.localRotation = Quaternion.identity;

				//Move localy this item
				if(this.colums > count) {
					xpadding += this.cpacing;
				} else if(this.colums == count) {
					xpadding = 0;
					ypadding += this.padding;
					count = 0;
				}

				// Set text
				UILabel lbl = newObj.GetComponentInChildren<UILabel>();
				lbl.text = val.ToString ();

				// Setup checkbox events and link
				UICheckbox item = newObj.GetComponentInChildren<UICheckbox>();
				item.radioButtonRoot = this.transform;
				if(checkedItem == 0) {
					item.startsChecked = true;

					UIAutoButtonKey key = newObj.GetComponent<UIAutoButtonKey>();
					key.defaultSelected = true;
					first = newObj;
					// The book is filled as soon as the first button exists, before the remaining
					// buttons are built.
					storeBook.LoadItems(val.ToString());
				}

				// Set event radio
				UIRadioEvent checkbox = newObj.GetComponentInChildren<UIRadioEvent>();
				checkbox.eventReceiver = this.gameObject;
				// UIRadioEvent calls this method by name, so renaming OnRadio breaks the link.
				checkbox.functionName = "OnRadio";
				checkbox.value = val.ToString ();

				count += 1;
				checkedItem ++;
			}
		}

		// Stays null if every category is Hide.
		UICamera.selectedObject = first;
	}

	private void OnEnable() {

		if (first != null) 
		{
			UICamera.selectedObject = first;
		}

	}

	private void OnRadio (string value) {
		storeBook.LoadItems (value);
	}
}
