using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class pingioBehaviour : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine("grow");
    }
    /// <summary>
    /// Pulses between 2.5 and 3 forever by restarting itself every 0.6 s.
    /// </summary>
    IEnumerator grow()
    {
        transform.DOScale(2.5f, .3f);
        yield return new WaitForSecondsRealtime(.3f);
        transform.DOScale(3f, .3f);
        yield return new WaitForSecondsRealtime(.3f);
        StartCoroutine("grow");

    }
        // Update is called once per frame
        void Update()
    {
        
    }
}
