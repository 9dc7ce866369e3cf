/*
 * Runs once when the scene starts. It reads flags on the GUIManager and GameManager singletons to
 * pick which mission's level select panel to show and which main state to set. Every mission
 * branch also requires scene index 1, and every branch that matches hides the loading screen.
 */
using UnityEngine;

/// <summary>
/// When scene index 1 starts, this reopens the level select for the mission last played. It then
/// clears reopenLevelSelect so the reopening happens only once per time the flag is set.
/// </summary>
public class cancelloading : MonoBehaviour {

	// Use this for initialization
	void Start () {

	if(GUIManager.Instance.reopenLevelSelect)
		{
			// Sets the MENU state and clears backToMainMenu so the return is handled only once.
			// Branches further down may still overwrite mainstate.
			if(Application.loadedLevel==1 && GUIManager.Instance.backToMainMenu)
			{
				GameManager.Instance.mainstate=GameManager.MainStates.MENU;
				GUIManager.Instance.backToMainMenu=false;
			}
			
			// When level1 is 3 the next branch runs instead. It shows the same mission 1 panel but
			// sets LEVEL2.
			if(GUIManager.Instance.MissionNumber1 && Application.loadedLevel==1 && GUIManager.Instance.level1!=3){
				GUIManager.Instance.levelsObj.SetActive(true);
				GUIManager.Instance.SelectLevel1.SetActive(true);
				GameManager.Instance.mainstate=GameManager.MainStates.LEVEL1;
				
				GUIManager.Instance.loadingscreen.SetActive(false);
			}
			else
				if(GUIManager.Instance.MissionNumber1 && GUIManager.Instance.level1==3){
					
					if(Application.loadedLevel==1){
						GUIManager.Instance.levelsObj.SetActive(true);
						GUIManager.Instance.SelectLevel1.SetActive(true);
						GameManager.Instance.mainstate=GameManager.MainStates.LEVEL2;	
						GUIManager.Instance.loadingscreen.SetActive(false);
					}
				}	
			
				else
				
				if(GUIManager.Instance.MissionNumber2 && Application.loadedLevel==1 && GUIManager.Instance.level2!=3){
					GUIManager.Instance.levelsObj.SetActive(true);
					GameManager.Instance.mainstate=GameManager.MainStates.LEVEL2;
					GUIManager.Instance.SelectLevel2.SetActive(true);
				
					GUIManager.Instance.loadingscreen.SetActive(false);
				}
				else
					if(GUIManager.Instance.MissionNumber2 && GUIManager.Instance.level2==3 && Application.loadedLevel==1){
						GUIManager.Instance.levelsObj.SetActive(true);
						GUIManager.Instance.SelectLevel2.SetActive(true);
						GameManager.Instance.mainstate=GameManager.MainStates.LEVEL3;
					
						GUIManager.Instance.loadingscreen.SetActive(false);
					}
			
				// This block and the next are separate ifs, outside the else chain above. They are
				// checked even after a mission 1 or 2 branch has run, so if MissionNumber3 is also
				// set, its panel and state win.
				if(GUIManager.Instance.MissionNumber3 && Application.loadedLevel==1 && GUIManager.Instance.level3!=3){
					GUIManager.Instance.levelsObj.SetActive(true);
					GameManager.Instance.mainstate=GameManager.MainStates.LEVEL3;
					GUIManager.Instance.SelectLevel3.SetActive(true);
				
				
				GUIManager.Instance.loadingscreen.SetActive(false);
			}
			if(GUIManager.Instance.MissionNumber3 && GUIManager.Instance.level3==3 && Application.loadedLevel==1){
				GUIManager.Instance.levelsObj.SetActive(true);
				GUIManager.Instance.SelectLevel3.SetActive(true);
				// When level3 is 3 the state returns to MENU instead of a further level.
				GameManager.Instance.mainstate=GameManager.MainStates.MENU;
			
				GUIManager.Instance.loadingscreen.SetActive(false);
			}
			// Cleared whether or not any branch matched, including when the scene index is not 1.
			GUIManager.Instance.reopenLevelSelect=false;
		}
		
	}
}
