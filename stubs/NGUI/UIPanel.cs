// Stand-in for NGUI's UIPanel: gathers the widgets under it for drawing (nothing is drawn here).
using UnityEngine;

public class UIPanel : MonoBehaviour { }
