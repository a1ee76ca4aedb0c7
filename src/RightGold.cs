/*
 * Shows a gold badge while the right paddle has strictly more lives than the player and the other
 * two paddles. It pops once per lead, and otherwise shrinks to zero and clears its flag on each
 * frame.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class RightGold : MonoBehaviour
{
    IEnumerator Grow()
    {
        transform.DOKill();
        transform.DOScale(140, .3f);
        yield return new WaitForSecondsRealtime(.3f);
        transform.DOScale(120, .15f);
    }
    public static bool GoldRightDone;
    // Update is called once per frame
    void Update()
    {
        // For example, with right 3, player 3, left 1 and top 2, the tie fails the strict test, so
        // the badge shrinks.
        if (AiRight.RightBothLives > Sliding.PlayerLives && AiRight.RightBothLives > AiLEFT.LeftBothLives && AiRight.RightBothLives > AiTop.TopBothLives )
        {
            if (!GoldRightDone)
            {

                GoldRightDone = true;
                LeftGold.GoldLeftDone = false;
                TopGold.GoldTopDone = false;
                OurPlayerGold.GoldPlayerDone = false;
                StartCoroutine("Grow");
            }
        }
        else
        {
            GoldRightDone = false;
            transform.DOScale(0, .2f);

        }
    }
}
