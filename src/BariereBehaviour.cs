using UnityEngine;
using DG.Tweening;
/// <summary>
/// A knocked-out side's wall grows to a thin, tall, long slab over 0.3 s.
/// </summary>
public class BariereBehaviour : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        transform.DOScaleX(0.05f, 0.3f);
        transform.DOScaleY(4.25f, 0.3f);
        transform.DOScaleZ(15f, 0.3f);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
