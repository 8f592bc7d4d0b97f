/*
 * At start, replaces the renderer's materials with LowMaterials when Goals reports device
 * performance "low"; otherwise the materials stay unchanged.
 */
using UnityEngine;

[System.Serializable]
public class SetMetrailToSplitLite : MonoBehaviour {
	
	public Material[] LowMaterials;
	
	public virtual void Start (){

			if(Goals.iso_device_performance == "low")
			renderer.materials = LowMaterials;
	}
	
	public virtual void Update (){
	}
}
