// Stand-in for NGUI's UIAtlas: a sprite sheet that sprites name (only referenced here).
using UnityEngine;

public class UIAtlas : MonoBehaviour { }
