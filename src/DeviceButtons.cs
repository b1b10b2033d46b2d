/*
 * On Escape, quits the application when endGameOnEscape is set, otherwise loads the scene named in
 * sceneToLoadOnEcapeButton.
 */
using UnityEngine;

public class DeviceButtons : MonoBehaviour {

	public bool endGameOnEscape = false;

	public string sceneToLoadOnEcapeButton = "MainMenue";

	void OnGUI()
	{
		if(Input.GetKeyDown(KeyCode.Escape)){
			if(endGameOnEscape){
				Application.Quit();
			}else{
				Application.LoadLevel(sceneToLoadOnEcapeButton);
			}
			
		}
	}
}
