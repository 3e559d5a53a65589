// Stand-in for NGUI's UIFont: the font labels print with.
using UnityEngine;

public class UIFont : MonoBehaviour { }
