/*
 * Runs the bed-cleaning step. Each frame it checks whether every garbage child under parentgarbage
 * is gone. It then reveals the tutorial arrows, and finally the next button once the blanket flag
 * in Reg is set, parenttarget holds exactly one child and the lamp has been switched off. Clicks
 * toggle the lamp or leave for the Eating scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class BaseCleanBed : Scene
{


	string ASSET_LOCATION=string.Empty;
	public GameObject parentgarbage;
	public GameObject parenttarget,bin,cahayaLampu,arrowTutorLamp,arrowTutorSelimut,dark;
	
	bool lampuMati;
	GameObject tempGo;
	public GameObject btn_next;
	bool sudahAbis;

    public Sprite GetSprite()
    {
        return Resources.Load<Sprite>(ASSET_LOCATION);
    }

	public GameObject GetPrefab(){
		
		return Resources.Load<GameObject>(ASSET_LOCATION);
	}

	bool once;

    public override void HandleClick(string id,string value)
    {
		switch(id)
		{
			// Turning the lamp off spawns a new Stars prefab at local (-5, 2) on every switch-off.
			// ASSET_LOCATION is set just before GetPrefab reads it.
			case "lamp":
				if(lampuMati==false){  
					dark.SetActive(true);
					cahayaLampu.SetActive(false);
					lampuMati=true;
					ASSET_LOCATION = "Prefab/Stars";
					tempGo = Instantiate(GetPrefab() );
					LeanTween.moveLocal(tempGo,new Vector2(-5f,2f),0f);
					Resound.PlaySFX("Lamp", false);
				}else{
					dark.SetActive(false);
					cahayaLampu.SetActive(true);
					lampuMati=false;
					Resound.PlaySFX("Lamp", false);
				}
				break;
				case "Finish":
				SceneSwitchR.To("Eating",false);  Resound.PlaySFX("click",false);
				break;
			}
    }
     void Update(){
        CheckGarbage();
	}

	public void CheckGarbage(){
		// Check garbage
		if(parentgarbage.transform.childCount == 0){
			if(arrowTutorSelimut != null && !once)
			{
				arrowTutorSelimut.SetActive(true);
				once = true;
			}
			if(Reg.lipatSelimut == true && parenttarget.transform.childCount == 1)
			{
				arrowTutorLamp.SetActive(true);
			}
		}
		
		// sudahAbis lets this completion run at most once; it shows the next button and hides the
		// bin together.
		if(parentgarbage.transform.childCount == 0 && sudahAbis == false){
			if(lampuMati == true){
				if(parenttarget.transform.childCount == 1 && Reg.lipatSelimut == true)
				{
					btn_next.SetActive(true);
					sudahAbis = true;
					bin.SetActive(false);
				}
			}
		}
	}


}
