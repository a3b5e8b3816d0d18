// Stand-in for NGUI's UIWidget: a widget's colour and size.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
	public int width = 100;
	public int height = 100;
}
