using UnityEngine;
using UnityEngine.UI;

public class CashText : MonoBehaviour
{


    public Text showMoneyText;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Rebuilt every frame, so it reads whatever value is current with no change notification.
        showMoneyText.text = Variables.playerMoney + "Fr";
    }
}
