/*
 * Two static classes keep game state shared between scripts for as long as the app runs, with no
 * methods of their own. Each value starts at its initializer or the type default. The shop scripts
 * read and write Variables directly. RunTime and Variables each declare their own advertBuyTime,
 * currentRoundPlayer and currentRoundEnemy, and these are separate fields.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Security.Cryptography;


public static class RunTime
{
	public static float advertBuyTime;

	public static int playerCardCountInGame;
	public static int enemyCardCountInGame;

	public static int isRaceStarted;

	public static int betCash;

	public static int currentRoundPlayer;
	public static int currentRoundEnemy;

	/// <summary>
	/// Starts as an empty string rather than null, so it can be concatenated or compared without a
	/// null check.
	/// </summary>
	public static string currentRaceWinner = string.Empty;

}


public static class Variables
{

    public static string playerName = "Napoleon";
    public static string GameID = string.Empty;

    public static int playerMoney;

    public static bool isCardSelected;
    public static bool isSearching;

    public static bool isPlayerTurn = true;

    public static string currentBetTank;

    public static string currentEnemyName = "Enemy";
    public static string currentPlayerName = "Napoleon";

    public static int allWinsPlayer;
    public static int allLostPlayer;

    public static float totalGameTime;
    
    /// <summary>
    /// Starts at 1, while the RunTime fields with the same names start at 0.
    /// </summary>
    public static int currentRoundPlayer = 1;
    public static int currentRoundEnemy = 1;
    public static int currentGameBonus;

    public static float advertBuyTime;

    /// <summary>
    /// ShopButton finds these four fields by name through reflection, using the names of its
    /// shopProd enum members. Renaming a field or a member breaks buying, and ShopController shows
    /// MAX once a field reaches 5.
    /// </summary>
    public static int shopCard1;
    public static int shopCard2;
    public static int shopCard3;
    public static int shopCard4;
    
    public static  int turnTime = 120;
    public static  int tableNumber = 1;

    public static string playerDeckName = "Standard";
    public static string enemyDeckName = "ENG";

    public static string currentGameType = "Normal";

    public static int currentCampaignStage = 1;
    public static int currentCampaignBattle = 1;

    public static int playerBossHealth = 30;
    public static int enemyBossHealth = 30;
    public static int camMaxSize = 5000;

    public static int isVibrationON;
    public static int isHistMapON = 1;

}
