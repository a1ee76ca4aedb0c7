using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class LeftGold : MonoBehaviour
{
    IEnumerator Grow()
    {
        transform.DOKill();
        transform.DOScale(140, .3f);
        yield return new WaitForSecondsRealtime(.3f);
        transform.DOScale(120, .15f);
    }
    /// <summary>
    /// Only one badge is active at a time; a new leader clears the other three flags so they can
    /// pop again later.
    /// </summary>
    public static bool GoldLeftDone;
    void Update()
    {
        // Needs a strict lead, so a tie with any side hides the badge.
        if (AiLEFT.LeftBothLives>Sliding.PlayerLives && AiLEFT.LeftBothLives>AiRight.RightBothLives && AiLEFT.LeftBothLives > AiTop.TopBothLives)
        {
            if (!GoldLeftDone)
            {
                
                GoldLeftDone = true;
                RightGold.GoldRightDone = false;
                TopGold.GoldTopDone = false;
                OurPlayerGold.GoldPlayerDone = false;
                StartCoroutine("Grow");
            }
        }
        else
        {
            // Runs every frame while not leading, which keeps the badge at scale 0 and clears the
            // flag so it pops again on the next lead.
            GoldLeftDone = false;
            transform.DOScale(0, .2f);
        }
    }
}
