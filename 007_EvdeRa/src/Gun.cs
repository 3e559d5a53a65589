using UnityEngine;

/// <summary>The gun held in the hand; it is off while the third-person view shows it.</summary>
public class Gun : MonoBehaviour
{
}
