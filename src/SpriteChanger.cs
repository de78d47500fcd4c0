/*
 * Chooses this renderer's sprite once, at Start, from the parent's tag and the parent's CardStats.
 * The parent and its CardStats must exist.
 */
using UnityEngine;
 
public class SpriteChanger : MonoBehaviour
{
 
    public Sprite sprit1;
    public Sprite sprit2;
 
    void Start()
    {
        string parentTag = transform.parent.gameObject.tag;
        if (parentTag == "EnemyHand" || parentTag == "Enemy")
        {
            // Enemy cards get sprit2 only when power and defence are both at least 6. For example,
            // power 7 with defence 5 gives sprit1.
            if (transform.parent.gameObject.GetComponent<CardStats>().cardPower >= 6 && transform.parent.gameObject.GetComponent<CardStats>().cardDefence >= 6)
            {
                GetComponent<SpriteRenderer>().sprite = sprit2;
            }
            if (transform.parent.gameObject.GetComponent<CardStats>().cardPower < 6 || transform.parent.gameObject.GetComponent<CardStats>().cardDefence < 6)
            {
                GetComponent<SpriteRenderer>().sprite = sprit1;
            }
        }
        // Boss-special cards on the player side also get sprit2.
        if (transform.parent.gameObject.GetComponent<CardStats>().isBossSpecial == true)
        {
            if (parentTag == "Player" || parentTag == "PlayerHand")
            {
                GetComponent<SpriteRenderer>().sprite = sprit2;
            }
        }
    }
 
    // Update is called once per frame
    void Update()
    {
    }
}
