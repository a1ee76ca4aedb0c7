/*
 * Shows a gold badge while the player has strictly more lives than all three AI paddles. It grows
 * the badge once on gaining the lead and shrinks it to zero on every other frame.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class OurPlayerGold : MonoBehaviour
{
    IEnumerator Grow()
    {
        transform.DOKill();
        transform.DOScale(140, .3f);
        yield return new WaitForSecondsRealtime(.3f);
        transform.DOScale(120, .15f);
    }
    public static bool GoldPlayerDone;
    // Update is called once per frame
    void Update()
    {
        if (Sliding.PlayerLives > AiTop.TopBothLives && Sliding.PlayerLives>AiRight.RightBothLives && Sliding.PlayerLives> AiLEFT.LeftBothLives)
        {
            if (!GoldPlayerDone)
            {

                GoldPlayerDone = true;
                // Clearing the other badges' flags lets each one pop again when it next leads.
                // With a tie for most lives, no badge shows.
                LeftGold.GoldLeftDone = false;
                RightGold.GoldRightDone = false;
                TopGold.GoldTopDone = false;
                StartCoroutine("Grow");
            }
        }
        else
        {
            GoldPlayerDone = false;
            transform.DOScale(0, .2f);

        }
    }
}
