using UnityEngine;

//This class provides a func. to hide the popup. The show-function depens more on thee specific popup.


//This class must be inherited.
public class Jw_Popup_Presentation : MonoBehaviour
{
	//REFS
	public GameObject popupWindow;//The window, which can be seen, when this script works


	/// <summary>
	/// Subclasses may override this. The base version only deactivates popupWindow.
	/// </summary>
	public virtual void HidePopup(){
		popupWindow.SetActive(false);
	}

}
