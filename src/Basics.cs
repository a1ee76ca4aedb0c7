using UnityEngine;
using DG.Tweening;

public class Basics : MonoBehaviour
{
    public Transform cubeA;
    public Transform cubeB;

    void Start()
    {
        // Get tweeners that move the cubes by (-2, 2, 0) and back, looping forever
        DOTween.Init(false, true, LogBehaviour.ErrorsOnly);
        // SetRelative makes the target an offset, so the cube moves by (-2,2,0); -1 loops with
        // Yoyo go there and back forever.
        cubeA.DOMove(new Vector3(-2, 2, 0), 1).SetRelative().SetLoops(-1, LoopType.Yoyo);

        // Same motion built with the generic getter/setter tween.
        DOTween.To(() => cubeB.position, x => cubeB.position = x, new Vector3(-2, 2, 0), 1).SetRelative().SetLoops(-1, LoopType.Yoyo);
    }
}
