/*
 * Base for panels. Awake and Start call overridable hooks, and the helpers get or add a ButtonBase
 * and play a scale tween that grows the panel from zero. UIManager sets curPanelType after
 * instantiating the panel, so the field still holds its default during PanelAwake. The escape
 * handler uses it to close the right panel.
 */
using UnityEngine;

public class UIPanelFunc : MonoBehaviour {

	public UIManager.UIPanelType curPanelType;

	void Awake()
	{
		PanelAwake();
	}

	void Start()
	{
		PanelStart();
	}

	protected virtual void PanelAwake()
	{
	}

	protected virtual void PanelStart()
	{
	}

	protected virtual void InitAllButton()
	{
	}

	protected ButtonBase InitSingleButton(GameObject obj)
	{
		ButtonBase btnBase = obj.GetComponent<ButtonBase>();
		if(btnBase == null)
		{
			btnBase = obj.AddComponent<ButtonBase>();
		}
		return btnBase;
	}

	protected void StartTweenScale(float duration, System.Action callback)
	{
		TweenScale tweenScale = gameObject.AddComponent<TweenScale>();
		tweenScale.from = Vector3.zero;
		tweenScale.duration = duration;
		tweenScale.onFinished = callback;
		tweenScale.PlayForward();
	}

	public void OnEscapeKeyBtnClick()
	{
		UIManager.Instance.DisableUIPanel(curPanelType);
	}
}
