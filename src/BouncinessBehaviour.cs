/*
 * Drives a ball that enters from one of two spawn points and then bounces around the field. Start
 * fires the cannons on the ball's side and launches it with a fixed velocity while its
 * SphereCollider is off. When the ball first drops to y 2.2, Update turns the collider on and
 * locks its height. Every collision sends the ball off at speed 19 along the reflection of the
 * last recorded velocity. Leaving the play box or entering any trigger runs KillAndGenerate, which
 * spawns a replacement, shakes the camera through every Manager, plays an explosion and destroys
 * the ball.
 */
using UnityEngine;
using System.Collections;


[RequireComponent(typeof(Rigidbody))]
public class BouncinessBehaviour : MonoBehaviour {
    
	[SerializeField]
	[Tooltip("Just for debugging, adds some velocity during OnEnable")]
	private Vector3 initialVelocity;
	
	/// <summary>
	/// Copied every Update so collision handlers reflect the velocity from before the contact
	/// rather than what the physics step left behind.
	/// </summary>
	private Vector3 lastFrameVelocity;
	private Rigidbody rb;
	
	[SerializeField]
	private float minVelocity = 10;

    public GameObject newball;
    public GameObject explosion;

    /// <summary>
    /// Set the first time the ball reaches play height, so the collider and constraint switch
    /// happens only once.
    /// </summary>
    private bool done;

    private int randomspawningside;
	
    IEnumerator KillAndGenerate()
    {

        // The integer overload excludes the upper bound, so this yields only 1 or 2.
        randomspawningside = Random.Range(1, 3);

        if (randomspawningside == 1)
        Instantiate(newball, new Vector3(-11.14f, 7.46f, 10.87f), transform.rotation);
        else if (randomspawningside == 2)
            Instantiate(newball, new Vector3(11.14f, 7.46f, 10.87f), transform.rotation);

        // Each Manager-tagged object must carry a Global; 0.25 is the shake radius and 0.3 the
        // duration in seconds.
        GameObject[] managers = GameObject.FindGameObjectsWithTag("Manager");
        foreach (GameObject manager in managers)
            manager.GetComponent<Global>().shake(0.25f, 0.3f);

        Instantiate(explosion, transform.position, transform.rotation);
        Destroy(this.gameObject);
        return null;
    }


    void OnTriggerEnter(Collider col)
    {
        StartCoroutine("KillAndGenerate");
    }

	void Start () {

        if (this.transform.position.x == -11.14f)
        {
            GameObject[] cannons = GameObject.FindGameObjectsWithTag("left");
            foreach (GameObject cannon in cannons)
                cannon.GetComponent<CannonBbehaviour>().cannon();
        }
        else if (this.transform.position.x == 11.14f)
        {
            GameObject[] cannons = GameObject.FindGameObjectsWithTag("right");
            foreach (GameObject cannon in cannons)
                cannon.GetComponent<CannonBbehaviour>().cannon();
        }

        // The collider stays off during the descent so the ball cannot hit anything until Update
        // enables it at y 2.2.
        gameObject.GetComponent<SphereCollider>().enabled = false;
        rb = GetComponent<Rigidbody>();
        rb.constraints = RigidbodyConstraints.None;
        done = false;

         if (this.transform.position.x == -11.14f)
         {
             initialVelocity = new Vector3(12f, -8f, -7f);
         }
         else if (this.transform.position.x == 11.14f)
         {
             initialVelocity = new Vector3(-12f, -8f, -7f);
         }
        // If the x position matches neither spawn point, the inspector value of initialVelocity is
        // used unchanged.
        rb.velocity = initialVelocity;

	}

    void Update()
    {


        // The play box is ±16 on x and z and ±15 on y; outside it the ball is replaced.
        if (this.transform.position.x > 16f || this.transform.position.x < -16f || this.transform.position.z > 16f || this.transform.position.z < -16f || this.transform.position.y > 15f || this.transform.position.y < -15f)
            StartCoroutine("KillAndGenerate");


            lastFrameVelocity = rb.velocity;

            if (this.transform.position.y <= 2.2f && !done)
            {
                done = true;
                gameObject.GetComponent<SphereCollider>().enabled = true;
                // Freezing Y keeps the ball on the playing plane for the rest of its life.
                rb.constraints = RigidbodyConstraints.FreezePositionY;

            }

    }

	void OnCollisionEnter(Collision collision)
	{
        
            // Only the first contact's normal is used; for example, moving (10,0,0) into a normal
            // of (-1,0,0) gives (-19,0,0).
            Bounce(collision.contacts[0].normal);
	}

    void OnCollisionStay(Collision collision)
    {

        // A ball stuck at rest against a surface is relaunched at speed 19 along the reflection of
        // its last motion.
        if (rb.velocity == Vector3.zero)
        {
            Vector3 direction = Vector3.Reflect(lastFrameVelocity.normalized, collision.contacts[0].normal);
            rb.velocity = direction * 19f;
        }
    }
    
	private void Bounce(Vector3 collisionNormal)
	{
		// The outgoing speed is always 19 regardless of incoming speed.
		var direction = Vector3.Reflect(lastFrameVelocity.normalized, collisionNormal);

		rb.velocity = direction * 19f;
	}
}
