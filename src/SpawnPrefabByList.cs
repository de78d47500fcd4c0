/*
 * Sets up a card scene at Start. It first fixes the touch, anti-aliasing, sleep and time-scale
 * settings, then loads every GameObject prefab under the PrefabsPlayer and PrefabsEnemy resource
 * folders into two lists. Each list is shuffled in place, and then the first prefab of each is
 * instantiated. Only the player card gets a TapToSelectAndStrike component, added at runtime.
 * Update reloads the scene on a four-finger touch, which runs Start again and deals a fresh
 * shuffle.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
 
public class SpawnPrefabByList : MonoBehaviour
{
 
    public List<GameObject> playerDeck;
    public List<GameObject> enemyDeck;
    public Text testText;
 
    GameObject newCardP;
    GameObject newCardE;
 
    float scrSzer = Screen.width; 
    float scrWys = Screen.height;
    float pasKart = Screen.width * 0.8f;
    float odstep = (Screen.width * 0.8f) * 0.1f;
 
    // Use this for initialization
    void Start()
    {
 
        //Touch Simulation
        Input.simulateMouseWithTouches = true;
        //set Alpha
        QualitySettings.antiAliasing = 8;
        //Start Application Sleep off
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        //Start Scalling 1
        Time.timeScale = 1f;
 
        //Player Deck
        playerDeck = Resources.LoadAll<GameObject>("PrefabsPlayer").ToList();
 
        //Enemy Deck
        enemyDeck = Resources.LoadAll<GameObject>("PrefabsEnemy").ToList();
 
        foreach (var item in playerDeck) { 
        }
 
        //The order of the Deck is Shuffle
 
        ShufflerPlayer();
 
        foreach (var item in playerDeck) { 
        }
 
        // Runs once (i = 0), so x = -2000 and only playerDeck[0] is spawned, at z -1550; an empty
        // PrefabsPlayer folder makes that index throw.
        for (int i = 0; i < 1; i++) // Ile Kart Gracza
        {
            float xPosition = -2000 + (i * 2000);
            float zPosition = -1550f;
            Vector3 position = new Vector3(xPosition, 100f, zPosition);
            Quaternion rotation = Quaternion.Euler(0f, 180f, 0f);
            newCardP = Instantiate(playerDeck[i], position, rotation) as GameObject;
            newCardP.gameObject.AddComponent<TapToSelectAndStrike>();
        }
 
        //The order of the Deck is Shuffle
 
        ShufflerEnemy();
 
        // Enemy card mirrors the player one, at z 1550 and height 0 instead of 100.
        for (int i = 0; i < 1; i++) // Ile Kart Przeciwnika
        {
            float xPositionE = -2000 + (i * 2000);
            float zPositionE = 1550f;
            Vector3 positionE = new Vector3(xPositionE, 0f, zPositionE);
            Quaternion rotationE = Quaternion.Euler(0f, 180f, 0f);
            newCardE = Instantiate(enemyDeck[i], positionE, rotationE) as GameObject;
        }
    }
 
    void Update()
    {
        //Touch Ekapresowy wystartowania poczatkowego
        if (Input.touchCount == 4)
        {
            Handheld.StartActivityIndicator();
            Application.LoadLevel(Application.loadedLevel);
        }
    }
    /// <summary>
    /// Fisher–Yates shuffle: slot i swaps with a random slot from i to Count-1, because int Range
    /// excludes its max. For example, with Count 3, i=0 picks among 0..2 and i=2 swaps with itself.
    /// </summary>
    void ShufflerPlayer(){
        for (int i = 0; i < playerDeck.Count; i++) {
            GameObject temp = playerDeck[i];
            int randomIndex = UnityEngine.Random.Range(i, playerDeck.Count);
            playerDeck[i] = playerDeck[randomIndex];
            playerDeck[randomIndex] = temp;
        }
    }
 
    void ShufflerEnemy(){
        for (int i = 0; i < enemyDeck.Count; i++) {
            GameObject temp = enemyDeck[i];
            int randomIndex = UnityEngine.Random.Range(i, enemyDeck.Count);
            enemyDeck[i] = enemyDeck[randomIndex];
            enemyDeck[randomIndex] = temp;
        }
    }
}
