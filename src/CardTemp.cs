using System;

/// <summary>
/// Card record sorted by cardNumber through IComparable, so List.Sort orders cards by number.
/// </summary>
public class CardTemp : IComparable<CardTemp>
{

	public int cardNumber;                            // each specific card by number
	public string cardName;                         // Name of Card
	public string cardClass;						// Class (Type: Gunner, Scout, Tanky, Special)
	public int cardFuel;                          // How much fuel the card needs to use
	public int cardPower;                         // the power/attack of the card
	public int cardDefence;                 // defence aka Health of the card.

	public bool isNormal;
	public bool isProvoc;
	public bool isStrike;
	public bool isBooster;
	public bool isBunker;                           // True/False if the card has Iron Wall(Cannot be attacked by Non-Gunner cards)
	public bool isBossSpecial;

	public CardTemp(int newNumber, string newName, string newClass, int newFuel, int newPower, int newDefence, 
		bool newNormal, bool newProvoc, bool newStrike, bool newBooster, 
		bool newBunker, bool newBossSpecial)
	{
		cardNumber = newNumber;
		cardName = newName;
		cardClass = newClass;
		cardFuel = newFuel;
		cardPower = newPower;
		cardDefence = newDefence;
		isNormal = newNormal;
		isProvoc = newProvoc;
		isStrike = newStrike;
		isBooster = newBooster;
		isBunker = newBunker;
		isBossSpecial = newBossSpecial;
	}

	/// <summary>
	/// A null other counts as smaller, so null entries sort before every card.
	/// </summary>
	public int CompareTo(CardTemp other)
	{
		if(other == null) {
			return 1;
		}

		//Return the difference in card number
		return cardNumber - other.cardNumber;
	}

}
