/*
 * Shows the debug panel while the Menu key is held and hides it when the key is released. The text
 * is refilled with spillLog(60) only when the panel goes from hidden to shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class Jw_DebugOutputPanel_Presentation : MonoBehaviour
{
	
	public GameObject debugPanel;
	public Text debugText;
	
	
	void OnGUI()
	{
		if (Input.GetKeyDown(KeyCode.Menu))
		{
			makeSureDebugPanelIsActive();
		}
		if (Input.GetKeyUp(KeyCode.Menu))
		{
			makeSureDebugPanelIsInactive();
		}
	}
	
	private void makeSureDebugPanelIsActive()
	{
		if (!debugPanel.activeSelf)
		{
			debugText.text = Jw_Debug.instance.spillLog(60);
		}
		debugPanel.SetActive(true);
	}
	
	private void makeSureDebugPanelIsInactive()
	{
		debugPanel.SetActive(false);
	}
}
