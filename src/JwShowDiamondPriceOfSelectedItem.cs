using UnityEngine;
using UnityEngine.UI;

public class JwShowDiamondPriceOfSelectedItem : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		Text thisText = this.gameObject.GetComponent<Text>();
		// Needs an object tagged GameController with a JwCurrentSelectedItem that has a selected
		// item.
		thisText.text = "" + GameObject.FindGameObjectWithTag("GameController")
				.GetComponent<JwCurrentSelectedItem>().selectedItem.diamondPrice;
	}
}
