/*
 * Sells one card per click. buyCard checks that the player has enough money and that isCashedOnce
 * is clear. It then adds one to the Variables field named after prodCard, subtracts the price,
 * calls SavedVariables.SaveVariables and plays a sound. A coroutine clears isCashedOnce 3.5
 * seconds later.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using System.Xml.Serialization;

public class ShopButton : MonoBehaviour {

    public enum shopProd
    {
		shopCard1,
		shopCard2,
		shopCard3,
		shopCard4
	    };

    public shopProd prodCard;
	
	public string currentShopProdukt;
	public int currentCardPrice;
    public int currentCardQuantity;

    public int quant1;

	public AudioClip audioClip1;


    void Start() {
	    SavedVariables.Load();
		isCashedOnce = false;

    }
 
    void Update() {
     
    }

    public void buyCard() {

        if (Variables.playerMoney >= currentCardPrice && !isCashedOnce)
        {
		isCashedOnce = true;


		currentShopProdukt = prodCard.ToString();

        // GetField returns null if no public static field has this name, and GetValue would then
        // throw. The cast needs that field to be an int.
        quant1 = (int)typeof(Variables).GetField(currentShopProdukt).GetValue(null);

        // At 5 nothing is bought and no coroutine starts, so isCashedOnce stays true and later
        // clicks on this button do nothing.
        if (quant1 < 5){

        quant1++;

        typeof(Variables).GetField(currentShopProdukt).SetValue(null, quant1);   

        Variables.playerMoney = Variables.playerMoney - currentCardPrice;
               
        SavedVariables.SaveVariables();

				
		// Needs an AudioSource on the same GameObject.
		AudioSource savedAudioPlayer1 = GetComponent<AudioSource>();
						   
		savedAudioPlayer1.pitch = 1.0f;
		savedAudioPlayer1.PlayOneShot(audioClip1, 1.0f);

		StartCoroutine("WaitForCashSound");
	}
	}


	}

	public bool isCashedOnce;

	IEnumerator WaitForCashSound()
	{
		yield return new WaitForSeconds(3.5f);
		isCashedOnce = false;
	}

}
