/*
 * Animates the target with a sequence played four times, alternating forward and back.
 */
using UnityEngine;
using DG.Tweening;

public class Sequences : MonoBehaviour
{
    public Transform target;

    void Start()
    {
        // Get a Sequence instance to animate the target

        Sequence seq = DOTween.Sequence();

        seq.Append(target.DOMoveY(2f, 1f));
        seq.Join(target.DORotate(new Vector3(0f, 135f, 0f), 1, RotateMode.Fast));
        seq.Append(target.DOScaleY(0.2f, 1f));
        // Duration(true) is read after the two appends, giving 2 s, so this relative x move spans
        // the whole sequence from time 0.
        seq.Insert(0, target.DOMoveX(4f, seq.Duration(true)).SetRelative());

        seq.SetLoops(4, LoopType.Yoyo);
    }
}
