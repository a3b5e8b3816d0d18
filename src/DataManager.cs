/*
 * Keeps game-wide settings and a sale countdown in whole seconds. Update moves only whole elapsed
 * seconds out of saleClock and keeps the fraction, so no time is lost between frames.
 */
using UnityEngine;

public class DataManager : MonoBehaviour {

	public static DataManager Instance;
	public int curLevelIndex;
	public bool Notification = true;
	public bool IsLowPerformance;
	public bool showSBGesture;
	public int knifeTimes;
	public GameObject undoWound;
	public float undoHealth;
	public float undoBleeding;
	public int leftSaleTime = 5 * 172800 - 1;
	private float saleClock;

	public int curSaleIndex
	{
		// Each sale period is 172800 s. The start value 5*172800-1 = 863999 gives index 4, which
		// drops by one each time a full period passes.
		get { return leftSaleTime / 172800; }
	}

	void Awake()
	{
		Instance = this;
	}

	void Update()
	{
		saleClock += Time.deltaTime;
		int seconds = (int)saleClock;
		saleClock -= seconds;
		leftSaleTime = Mathf.Max(0, leftSaleTime - seconds);
	}
}
