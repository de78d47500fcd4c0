/*
 * Handles a player's card in play: pressing it enlarges it after a half-second hold, and during
 * the player's turn dragging from it picks a target. A selected card dragged over an attackable
 * enemy strikes it and slides onto it and back. A selected booster dragged over another player
 * card boosts that card and destroys itself. A quick second tap sends a non-booster straight at
 * the Enemy1 card. Every press first recomputes which enemies may be attacked through
 * ActivateShields.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TapToSelectAndStrike : MonoBehaviour
{
    private bool isStrike;
    private bool isProvoc;

    public bool checkShield;
    public bool isScaleCardView;

    /// <summary>
    /// Sets the Lerp speed of the attack slide: each frame the card covers Time.deltaTime *
    /// duration of the remaining gap, which is half of it at 30 frames per second.
    /// </summary>
    public float duration = 15f;
    /// <summary>
    /// Sets the length of the window after a release in which a second tap on this card counts as a
    /// fast attack.
    /// </summary>
    public float fastTapTime = 0.5f;

    public bool isHit;
    public bool isSelected;

    public bool flag;

    public bool stopOnEnd;
    public Vector3 endPoint;
    public Vector3 startPoint;

    /// <summary>
    /// Zadawacz holds the target's CardStats and Otrzymywacz this card's own, both set during a
    /// drag.
    /// </summary>
    public CardStats Zadawacz;
    public CardStats Otrzymywacz;

    /// <summary>
    /// atakPower and defencePower hold this card's stats, and atakEnemy and defenceEnemy hold the
    /// target's, each copied when selection or targeting happens.
    /// </summary>
    public int atakPower;
    public int defencePower;
    public int atakEnemy;
    public int defenceEnemy;
    private float yAxis;
    public float fastTapAttack;
    public int fastClick;
    public bool fastClickGO;
    public bool stillGO;
    public Vector3 point;
    private Vector3 current_scale;
    private Vector3 moveUpCard;

    public AudioClip audioClip1;

    // Use this for initialization
    private void Start () {

        Input.simulateMouseWithTouches = true;

        isSelected = false;
        flag = false;
        stopOnEnd = true;
        startPoint = transform.position;
        current_scale = transform.localScale;
        moveUpCard = new Vector3 (0f,200f,0f);
        }

    // Update is called once per frame
    private void Update () {

        // Re-read each frame, so a card whose isStrike was cleared after an attack cannot be
        // selected while it stays false.
        isStrike = gameObject.GetComponent<CardStats>().isStrike;
        isProvoc = gameObject.GetComponent<CardStats>().isProvoc;

        // Every release, wherever it happens, cancels a pending enlargement, restores scale and
        // puts the card back over startPoint at height 150.
        if (Input.GetMouseButtonUp(0))
        {

            StopAllCoroutines();
            isScaleCardView = false;
            transform.localScale = current_scale;
            transform.position = new Vector3(startPoint.x,150,startPoint.z);

            // fastClick is 1 only when this card was selected during the drag, so only such a
            // release opens the fast-tap window: released at t = 10 s, a tap before 10.5 s counts.
            if (fastClick == 1) {
                
                fastTapAttack = Time.time + fastTapTime;
                fastClickGO = true;

            }

        }

        if (Input.GetMouseButtonDown(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;

            if (Physics.Raycast(ray, out hit))
            {
                if (hit.collider.gameObject.GetInstanceID() == gameObject.GetInstanceID())
                {
                    StartCoroutine(ScaleCardView());
                }
            }
            // Runs on every press, hit or not, so canBeAttacked is current before the held-button
            // block below reads it in the same frame.
            ActivateShields();
        }

        if (Variables.isPlayerTurn) {
            if (Input.GetMouseButton(0))
            {
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                RaycastHit hit;

                if (Physics.Raycast(ray, out hit))
                {

                    // Selection needs the ray on this card, isStrike set and the card not
                    // enlarged. Because the hit object is this card, atakPower, defencePower and
                    // Otrzymywacz all describe this card.
                    if (hit.collider.gameObject.GetInstanceID() == gameObject.GetInstanceID() && isStrike && !isScaleCardView)
                    {
                        isHit = true;
                        isSelected = true;
                        stopOnEnd = false;

                        atakPower = hit.collider.gameObject.GetComponent<CardStats>().cardPower;
                        defencePower = hit.collider.gameObject.GetComponent<CardStats>().cardDefence;
                        Otrzymywacz = hit.collider.gameObject.GetComponent<CardStats>();

                        fastClick = 1;

                        // Clearing fastClickGO allows at most one fast attack per release, and
                        // boosters never take this path.
                        if (Time.time < fastTapAttack && fastClickGO)
                        {
                            fastClickGO = false;

                            if (!hit.collider.gameObject.GetComponent<CardStats>().isBooster)
                            {
                                TapToStrikeEnemyBoss();
                                stillGO = true;

                                addTrail();

                            }
                        }

                    }

                    // Dragging onto the board or the player's own area cancels the selection.
                    if (hit.collider.gameObject.tag == "Board" || hit.collider.gameObject.tag == "Player1" || hit.collider.gameObject.tag == "PlayerHand")
                    {
                        isSelected = false;
                        isHit = false;

                        fastClick = 0;
                    }

                    // For a non-booster, touching another player card cancels the selection and
                    // stops any slide in progress.
                    if (hit.collider.gameObject.tag == "Player" && hit.collider.gameObject.GetInstanceID() != gameObject.GetInstanceID() && !gameObject.GetComponent<CardStats>().isBooster)
                    {
                        flag = false;
                        isSelected = false;
                        isHit = false;

                        fastClick = 0;
                    }

                    // A selected booster dragged onto another player card repairs it, and Naprawa
                    // then destroys this card.
                    if (hit.collider.gameObject.tag == "Player" && isHit && hit.collider.gameObject.GetInstanceID() != gameObject.GetInstanceID() && gameObject.GetComponent<CardStats>().isBooster)
                    {

                        isHit = false;
                        isSelected = false;
                        flag = true;
                        endPoint = hit.point;
                        
                        fastClick = 0;

                        atakEnemy = hit.collider.gameObject.GetComponent<CardStats>().cardPower;
                        defenceEnemy = hit.collider.gameObject.GetComponent<CardStats>().cardDefence;
                        Zadawacz = hit.collider.gameObject.GetComponent<CardStats>();

                        Naprawa();
                    }


                    if (hit.collider.gameObject.tag == "Enemy" || hit.collider.gameObject.tag == "Enemy1"  ) {
                        // The target needs canBeAttacked as set by ActivateShields. endPoint is
                        // raised 200 on y so the card slides in above the target.
                        if (isHit && hit.collider.gameObject.GetComponent<CardStats>().canBeAttacked && !gameObject.GetComponent<CardStats>().isBooster) {

                            isHit = false;
                            isSelected = false;
                            flag = true;
                            endPoint = hit.point + moveUpCard;

                            fastClick = 0;

                            atakEnemy = hit.collider.gameObject.GetComponent<CardStats>().cardPower;
                            defenceEnemy = hit.collider.gameObject.GetComponent<CardStats>().cardDefence;
                            Zadawacz = hit.collider.gameObject.GetComponent<CardStats>();

                            addTrail();
                            Uderzenie();
                        }
                    }

                }
            }

            // The slide runs every frame of the player's turn, not only while the button is held.
            // It eases toward endPoint, then endPoint becomes startPoint so the card returns.
            if (flag) {
                // Arrival means the card stands on endPoint itself.
                if (Vector3.Distance(gameObject.transform.position, endPoint) >= 0.01f)
                {
                    gameObject.transform.position = Vector3.Lerp(gameObject.transform.position, endPoint, Time.deltaTime * duration);
                }
                else
                {
                    endPoint = startPoint;
                }
            }
            // The endPoint == startPoint test ends the slide only once the card is back home, not
            // when it first reaches the target.
            if (flag) {
                if (Vector3.Distance(gameObject.transform.position, endPoint) < 0.01f && endPoint == startPoint)
                {
                    flag = false;
                }
            }

        }

    }

    /// <summary>
    /// Spawns the Trail prefab as a child 300 units below the card, so it moves with the card's
    /// slide.
    /// </summary>
    public void addTrail () {

        GameObject trail = Instantiate(Resources.Load("Explos/Trail", typeof(GameObject))) as GameObject;

        trail.transform.parent = transform;
        trail.transform.localPosition = new Vector3(0f, -300f, 0f);

        }

    /// <summary>
    /// Applies this booster's stats to the target through Booster and plays effects above the
    /// target and at this card. It picks the sound by Variables.enemyDeckName, then destroys this
    /// card.
    /// </summary>
    public void Naprawa () {

        Vector3 addHex = new Vector3(0, 300, 0);
        Vector3 repairPos = Zadawacz.transform.position + addHex;

        Quaternion explosionRot = Quaternion.identity;

        Zadawacz.Booster(atakPower,defencePower);

        Instantiate(Resources.Load("Explos/ServiceBooster", typeof(GameObject)),repairPos, explosionRot);
        Instantiate(Resources.Load("Explos/Destruction1", typeof(GameObject)), transform.position, transform.rotation);

        if (Variables.enemyDeckName != "SEA")
        {
            Instantiate(Resources.Load("Sounds/BoosterSound3", typeof(GameObject)));
        }

         if (Variables.enemyDeckName == "SEA")
        {
            Instantiate(Resources.Load("Sounds/BoosterSoundSEAPL", typeof(GameObject)));
        }

        Destroy(gameObject);


    }

    /// <summary>
    /// Fast-tap attack on the Enemy1 card. It expects at least one object with that tag, uses the
    /// first one found, and does nothing while that card's canBeAttacked is false.
    /// </summary>
    public void TapToStrikeEnemyBoss () {


        GameObject[] result = GameObject.FindGameObjectsWithTag("Enemy1");

        if (result[0].gameObject.GetComponent<CardStats>().canBeAttacked) {

            atakEnemy = result[0].gameObject.GetComponent<CardStats>().cardPower;
            defenceEnemy = result[0].gameObject.GetComponent<CardStats>().cardDefence;
            Zadawacz = result[0].gameObject.GetComponent<CardStats>();

            isHit = false;
            isSelected = false;
            flag = true;
            endPoint = result[0].gameObject.transform.position + moveUpCard;

            Vector3 addHex = new Vector3(0, 200, 0);
            Vector3 addendPoint = endPoint + addHex;

            Quaternion explosionRot = Quaternion.Euler(90, 0, 0);

            // Each side is struck with the other's stats: this card receives the target's power
            // and defence, and the target receives this card's.
            Otrzymywacz.Strike(atakEnemy, defenceEnemy);
            Zadawacz.Strike(atakPower, defencePower);
            gameObject.GetComponent<CardStats>().isStrike = false;

            // Range with int bounds excludes the upper one, so shot is 1 or 2.
            int shot = UnityEngine.Random.Range(1, 3);

            if (shot == 1)
            {
                Instantiate(Resources.Load("ShotSound1", typeof(GameObject)));
            }

            if (shot == 2)
            {
                Instantiate(Resources.Load("ShotSound2", typeof(GameObject)));
            }

            Instantiate(Resources.Load("Explos/Strike1", typeof(GameObject)), addendPoint, explosionRot);
            GameObject camera = GameObject.Find("MainCamera");
            HitShakeCamera hitShakeCamera = camera.GetComponent<HitShakeCamera>();
               // The shake strength follows this card's power.
               hitShakeCamera.ShakeCamera(atakPower);

        }

    }

    /// <summary>
    /// Resolves an attack on the target chosen in Update. It calls Strike on both cards and clears
    /// isStrike so this card cannot be selected again. It then plays a random shot sound and spawns
    /// a Strike1 effect 200 above endPoint.
    /// </summary>
    public void Uderzenie () {

        Vector3 addHex = new Vector3(0, 200, 0);
        Vector3 addendPoint = endPoint + addHex;

        Quaternion explosionRot = Quaternion.Euler(90, 0, 0);

        Otrzymywacz.Strike(atakEnemy, defenceEnemy);
        Zadawacz.Strike(atakPower, defencePower);
        gameObject.GetComponent<CardStats>().isStrike = false;

        int shot = UnityEngine.Random.Range(1, 3);

        if (shot == 1)
        {
            Instantiate(Resources.Load("ShotSound1", typeof(GameObject)));
        }

        if (shot == 2)
        {
            Instantiate(Resources.Load("ShotSound2", typeof(GameObject)));
        }

        if (shot == 3)
        {
            Instantiate(Resources.Load("ShotSound3", typeof(GameObject)));
        }

        if (shot == 4)
        {
            Instantiate(Resources.Load("ShotSound4", typeof(GameObject)));
        }

        Instantiate(Resources.Load("Explos/Strike1", typeof(GameObject)), addendPoint, explosionRot);

        // Only hits on the Enemy1 card shake the camera, and they vibrate the device only when
        // Variables.isVibrationON is 1.
        if (Zadawacz.tag == "Enemy1") {
            GameObject camera = GameObject.Find("MainCamera");
            HitShakeCamera hitShakeCamera = camera.GetComponent<HitShakeCamera>();
            hitShakeCamera.ShakeCamera(atakPower);
            if (Variables.isVibrationON == 1)
            {
                Handheld.Vibrate();
            }
        }
        // Fires when the target's defence exceeds this card's attack and its attack reaches this
        // card's defence, and only when isVibrationON is 1. For example, this card at 3/4 against
        // 5/6 gives 6 > 3 and 5 >= 4.
        if (defenceEnemy > atakPower && atakEnemy >= defencePower && Variables.isVibrationON == 1) {
            Instantiate(Resources.Load("Sounds/Smiechy", typeof(GameObject)));

        }   
    
    }

    /// <summary>
    /// If any Enemy card has isProvoc, every non-provoc Enemy card and every Enemy1 card becomes
    /// unattackable, while provoc cards keep their current canBeAttacked. If none does, all Enemy
    /// and Enemy1 cards become attackable.
    /// </summary>
    public void ActivateShields () {

        checkShield = false;
        GameObject[] result = GameObject.FindGameObjectsWithTag("Enemy");
        foreach (GameObject card in result)
        {
            if (card.gameObject.GetComponent<CardStats>().isProvoc)
            {
                checkShield = true;
            }

        }

        if (!checkShield)
        {
            foreach (GameObject card in result) {
                card.gameObject.GetComponent<CardStats>().canBeAttacked = true;
            }
        }

        if (checkShield)
        {
            foreach (GameObject card in result)
            {
                if (!card.gameObject.GetComponent<CardStats>().isProvoc)
                {
                    card.gameObject.GetComponent<CardStats>().canBeAttacked = false;
                }
            }
        }

        GameObject[] result2 = GameObject.FindGameObjectsWithTag("Enemy1");
        foreach (GameObject card in result2)
        {
            if (checkShield) {
                card.gameObject.GetComponent<CardStats>().canBeAttacked = false;
            }
            if (!checkShield) {
                card.gameObject.GetComponent<CardStats>().canBeAttacked = true;
            }
        }

    }

    /// <summary>
    /// After a 0.5 s hold, moves the card to a fixed spot at inspection scale. isScaleCardView then
    /// blocks selection in Update until the next release clears it.
    /// </summary>
    private IEnumerator ScaleCardView()
    {
        yield return new WaitForSeconds(0.5f);

            transform.position = new Vector3(-4500, 300, 0);
            transform.localScale = new Vector3(500, 1, 700);
        isScaleCardView = true;
    }

}
