using UnityEngine;

/// <summary>Screen effects of the first-person camera; the third-person view switches it off.</summary>
public class CameraEffect : MonoBehaviour
{
}
