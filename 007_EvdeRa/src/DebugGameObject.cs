/*
 * Logs each lifecycle callback as a warning, passing the object as context so a console entry
 * points back to it.
 */
using UnityEngine;

public class DebugGameObject : MonoBehaviour {

    void Awake () {
        Debug.LogWarning("Awake",gameObject);

    }

    void OnEnable () {
        Debug.LogWarning("OnEnable",gameObject);

    }

    void Start () {
        Debug.LogWarning("Start",gameObject);

    }

    void OnDisable () {
        Debug.LogWarning("OnDisable",gameObject);
 
    }

}
