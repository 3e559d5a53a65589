// Stand-in for iTween (the tweening asset): there is no renderer here, so a fade changes nothing anyone sees.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public static void FadeFrom(GameObject target, Hashtable args) { }
}
