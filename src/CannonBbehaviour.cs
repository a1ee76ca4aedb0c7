/*
 * Plays a recoil pulse on z scale: stop running tweens, squash to 0.008 over 0.1 s, then ease back
 * to 0.009.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class CannonBbehaviour : MonoBehaviour
{
    IEnumerator can()
    {
        transform.DOKill();
        transform.DOScaleZ(.008f, 0.1f);
        yield return new WaitForSecondsRealtime(.1f);
        transform.DOScaleZ(.009f, 0.5f);
    }

    public void cannon()
    {
        StartCoroutine("can");
    }
}
