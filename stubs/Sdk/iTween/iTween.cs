// Stand-in for iTween (the tweening asset): there is no renderer here, so a fade changes nothing anyone sees.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public static void FadeFrom(GameObject target, Hashtable args) { }

    /// <summary>Puts the target at "position" (local when "islocal" is true) at once: nothing is drawn, so the way there is not played.</summary>
    public static void MoveTo(GameObject target, Hashtable args)
    {
        Vector3 position = (Vector3)args["position"];
        if (args.ContainsKey("islocal") && (bool)args["islocal"]) target.transform.localPosition = position;
        else target.transform.position = position;
    }
}
