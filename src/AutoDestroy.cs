/*
 * Destroys its GameObject once the attached particle system has stopped and has no live particles.
 */
using UnityEngine;

public class AutoDestroy : MonoBehaviour
{
    ParticleSystem ps;


    void Start()
    {
        ps = GetComponent<ParticleSystem>();
    }

    void Update()
    {
        if (ps && !ps.IsAlive())
            Destroy(gameObject);

    }
}
