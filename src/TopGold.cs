/*
 * Pops this object up when the top AI has strictly more lives than the player and both other AIs,
 * and shrinks it to zero otherwise. GoldTopDone makes the pop run once per lead. It also clears
 * the other three gold flags, so they can pop again when their side takes the lead.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class TopGold : MonoBehaviour {

	public static bool GoldTopDone;

    IEnumerator Grow()
    {
        // Stops any running shrink so it cannot fight the grow tween.
        transform.DOKill();
        transform.DOScale(140f, 0.3f);
        yield return new WaitForSecondsRealtime(0.3f);
        transform.DOScale(120f, 0.15f);
       
    }
	

	// Update is called once per frame
	void Update () {

        if (AiTop.TopBothLives > Sliding.PlayerLives && AiTop.TopBothLives > AiRight.RightBothLives && AiTop.TopBothLives > AiLEFT.LeftBothLives)
        {
            if (!GoldTopDone)
            {
                GoldTopDone = true;
                LeftGold.GoldLeftDone = false;
                RightGold.GoldRightDone = false;
                OurPlayerGold.GoldPlayerDone = false;


                StartCoroutine("Grow");
           
            }
            
        }
        else
        {
            GoldTopDone = false;
            transform.DOScale(0f, 0.2f);
        }
	}
}
