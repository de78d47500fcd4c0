/*
 * Every frame rewrites four labels with the counts in Variables.shopCard1 to shopCard4. Once a
 * count reaches 5, the limit ShopButton keeps, the label shows MAX instead of the price line.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Xml.Serialization;

public class ShopController : MonoBehaviour {

	public Text inStock1;
	public Text inStock2;
	public Text inStock3;
	public Text inStock4;

	void Start () {
		SavedVariables.Load ();
	}
	
	void Update () {


		inStock1.text = "In deck: " + Variables.shopCard1 + "\nCard price";
		inStock2.text = "In deck: " + Variables.shopCard2 + "\nCard price";
		inStock3.text = "In deck: " + Variables.shopCard3 + "\nCard price";
		inStock4.text = "In deck: " + Variables.shopCard4 + "\nCard price";

		// This overwrites the text set above, so a count of 5 gives "In deck: 5" followed by "MAX
		// !!!".
		if (Variables.shopCard1 >= 5) {
			inStock1.text = "In deck: " + Variables.shopCard1 + "\nMAX !!!";		
		}
		if (Variables.shopCard2 >= 5) {
			inStock2.text = "In deck: " + Variables.shopCard2 + "\nMAX !!!";		
		}
		if (Variables.shopCard3 >= 5) {
			inStock3.text = "In deck: " + Variables.shopCard3 + "\nMAX !!!";		
		}
		if (Variables.shopCard4 >= 5) {
			inStock4.text = "In deck: " + Variables.shopCard4 + "\nMAX !!!";		
		}

	}

}
