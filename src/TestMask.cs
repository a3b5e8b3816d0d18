/*
 * Animates a material's "_Light" value. Start may spawn a prefab, disables the component when
 * image effects are unsupported or performance is low, and allows flashing only in the Elevator
 * scene; Update then sets "_Light" from a sine-weighted lerp, which stays 0 without flashing.
 */
using UnityEngine;

public class TestMask : MonoBehaviour {
	public Material mat;
	public Camera organCam;
	
	private bool materialEnabled;
	private float time;
	private bool canFlash;
	
	// Use this for initialization
	void Start () {
		
		if(OperationCamMov.Instance.curScence == OperationCamMov.ScenceName.Normal && !DataManager.Instance.IsLowPerformance)
		{
			Instantiate(Resources.Load("OperationScenceThing"));
		}


		if(!SystemInfo.supportsImageEffects || !mat.shader.isSupported|| DataManager.Instance.IsLowPerformance)
			enabled = false;
		else
		{
			//目前只有在电梯时才有红光的变换。手术里不需要
			canFlash = OperationCamMov.Instance.curScence == OperationCamMov.ScenceName.Elevator;
			time = Time.time;
			this.materialEnabled = SystemInfo.supportsImageEffects && this.mat.shader.isSupported;
		}
	}
	
	void Update ()
	{
		if(this.materialEnabled)
		{
			float minEffect = 0;
			
			if((Time.time - time > 1f) && canFlash)
			{
				// The integer range 1..100 gives t in 0.01..1, so minEffect falls between -0.396
				// and 0; this happens only in the second half of each two-second cycle.
				minEffect = Mathf.Lerp(-0.4f, 0, Random.Range(1,101) / 100f);
				if(Time.time - time > 2)
					time = Time.time;
				
			}
			this.mat.SetFloat("_Light",GenerateLightEffectCeof(minEffect, 0));
		}
	}
	float GenerateLightEffectCeof(float minLight,float maxLight){
		
		if(!canFlash)
			return 0;
		
		float coef = Mathf.Sin (Time.time );
		coef = (coef+1)/2;
		
		return  Mathf.Lerp (minLight, maxLight,coef);
	}
}
