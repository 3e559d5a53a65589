/*
 * On each enable, places this object at half of _transform's local position.
 */
using UnityEngine;

public class LDTransform : MonoBehaviour {

    public Transform _transform;
    void OnEnable()
    {
        Vector3 temppose = _transform.localPosition;
        temppose *= 0.5f;
        this.transform.localPosition =  temppose ;
    }
}
