/*
 * Shows or hides an optional target object; a null button is ignored.
 */
using UnityEngine;

public class ButtonEnabler : MonoBehaviour {

    public GameObject button;

    public void Activate(bool isActive)
    {
        if (button != null)
            button.SetActive(isActive);
    }

}
