/*
 * Eases three material floats toward the g, c and b targets while "_Active" is above 0, and toward
 * the neutral values 0, 0 and 1 otherwise. ActivateShader and DeactivateShader only change
 * "_Active". Every material write is skipped while the component is disabled. OnDestroy writes the
 * neutral values and clears "_Active".
 */
using UnityEngine;

public class ShaderTest : MonoBehaviour 
{
	[SerializeField] private Material renderMaterial;

	[SerializeField] private float value;
	[SerializeField] private float currentValue;

	private float cg;
	private float cc;
	private float cb = 1f;
	[SerializeField] private float g = 0.161f;
	[SerializeField] private float c = 1.232f;
	[SerializeField] private float b = 0.750f;
	
	private float shaderChangeSpeed = 2f;

	void Start () 
	{
		renderMaterial.SetFloat("_Active", 0);

		currentValue = 0;
	}

	void Update () 
	{
		if(renderMaterial.GetFloat("_Active") > 0)
		{
			// Each frame closes the fraction deltaTime * 2 of the remaining gap. At 60 fps that is
			// about 0.033, so cg moves from 0 to about 0.0054 on the first frame toward 0.161.
			cg = Mathf.Lerp(cg, g, Time.deltaTime * shaderChangeSpeed);
			cc = Mathf.Lerp(cc, c, Time.deltaTime * shaderChangeSpeed);
			cb = Mathf.Lerp(cb, b, Time.deltaTime * shaderChangeSpeed);
		}
		else
		{
			cg = Mathf.Lerp (cg, 0f, Time.deltaTime * shaderChangeSpeed);
			cc = Mathf.Lerp (cc, 0f, Time.deltaTime * shaderChangeSpeed);
			cb = Mathf.Lerp (cb, 1f, Time.deltaTime * shaderChangeSpeed);
		}
		
		UpdateMaterialValue("_Grayscale", cg);
		UpdateMaterialValue("_Contrast", cc);
		UpdateMaterialValue("_Bright", cb);
	}

	void OnDestroy()
	{
		UpdateMaterialValue("_Grayscale", 0 );
		UpdateMaterialValue("_Contrast", 0 );
		UpdateMaterialValue("_Bright", 1 );
		
		DeactivateShader();
	}
	
	public void ActivateShader()
	{
		UpdateMaterial(1);
	}

	public void DeactivateShader()
	{
		UpdateMaterial(0);
	}
	
	private void UpdateMaterial(float _value)
	{
		if(!enabled)
			return;
		
		renderMaterial.SetFloat("_Active", _value);
		value = _value;
	}
	
	private void UpdateMaterialValue(string _name, float _value)
	{
		if(!enabled)
			return;
		
		renderMaterial.SetFloat(_name, _value);
	}
}
