/*
 * Pops the object on a goal. It scales to 1.2 over 0.3 s, settles to 1, then after a further 1.5 s
 * shrinks to 0. DOKill first stops any tweens left running on the transform.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class Goalbehaviour : MonoBehaviour
{
    IEnumerator go()
    {
        transform.DOKill();
        transform.DOScale(1.2f, .3f);
        yield return new WaitForSecondsRealtime(.3f);
        transform.DOScale(1f, 0.1f);
        yield return new WaitForSecondsRealtime(1.5f);
        transform.DOScale(0f, 0.1f);
    }

    public void goal()
    {
        StartCoroutine("go");
    }
}
