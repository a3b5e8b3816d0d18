/*
 * Moves the main camera in to the target area and back out through a CameraMoveInterface, which
 * advances the move on each Update. isIn changes only when that interface reports a move as
 * finished.
 */
using UnityEngine;

public class OperationCamMov : MonoBehaviour {

	public enum ScenceName {
		Normal,
		Elevator
	}

	public static OperationCamMov Instance;
	public ScenceName curScence;
	public float moveInZAngle;
	public bool isIn;
	public float[] camPosLimit = {-3, 3, 2, 8, -2, 6};
	private CameraMoveInterface camMove;

	void Awake()
	{
		Instance = this;
	}

	void Start()
	{
		camMove = new CameraMoveInterface(gameObject, camPosLimit);
		camMove.MovInFinish += OnMovInFinish;
		camMove.MovOutFinish += OnMovOutFinish;
	}

	void Update()
	{
		camMove.CameraMove();
	}

	public void OnCamMovBtnClick()
	{
		if(isIn)
		{
			camMove.StartMovOut();
			return;
		}
		Vector3 start, end;
		SelectTool.Instance.GetTarAreaStartEndPos(out start, out end);
		// Aims at the midpoint of the target area: ends at (-1,1,0) and (1,1,0) give (0,1,0).
		Vector3 center = (start + end) / 2f;
		camMove.StartMovIn(transform.position, center, center);
	}

	private void OnMovInFinish()
	{
		isIn = true;
	}

	private void OnMovOutFinish()
	{
		isIn = false;
	}
}
