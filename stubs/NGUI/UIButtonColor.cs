// Stand-in for NGUI's UIButtonColor: tints a button on hover and press (nothing is drawn here).
using UnityEngine;

public class UIButtonColor : MonoBehaviour { }
