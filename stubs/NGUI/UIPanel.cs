// Stand-in for NGUI's UIPanel: its clipping offset.
using UnityEngine;

public class UIPanel : MonoBehaviour
{
	public Vector2 clipOffset;
}
