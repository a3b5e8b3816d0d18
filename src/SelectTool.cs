/*
 * Holds the selected tool as an index into generateList, with -1 for none, and hands out the world
 * positions of the two transforms that bound the target area.
 */
using UnityEngine;
using System.Collections.Generic;

public class SelectTool : MonoBehaviour {

	public static SelectTool Instance;
	public int ToolIndex = -1;
	public GameObject knifeWoundContainer;
	public List<ToolItem> generateList = new List<ToolItem>();
	public Transform tarAreaStart;
	public Transform tarAreaEnd;

	void Awake()
	{
		Instance = this;
	}

	public void GetTarAreaStartEndPos(out Vector3 start, out Vector3 end)
	{
		start = tarAreaStart.position;
		end = tarAreaEnd.position;
	}
}
