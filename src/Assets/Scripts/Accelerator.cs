/*
 * Changes the player's velocity once on contact, then destroys itself: a trigger contact mirrors
 * the velocity and a solid collision scales it. Both effects grow as the object gets smaller.
 */
using UnityEngine;

public class Accelerator : MonoBehaviour {

    private float energyK = 2f;

    void Start () {

    }

    void Update () {

    }

    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.CompareTag("Player")) {
            float k = 1f / this.gameObject.transform.localScale.x;
            float degree = this.gameObject.transform.eulerAngles.z;
            // x and y form a mirror matrix scaled by k. At zero rotation with k = 1, velocity (1,
            // -3) becomes (1, 3).
            float y = k * Mathf.Sin(2*degree*Mathf.Deg2Rad);
            float x = k * Mathf.Cos(2*degree*Mathf.Deg2Rad);

            float newVx = x * coll.gameObject.rigidbody2D.velocity.x - y * coll.gameObject.rigidbody2D.velocity.y;
            float newVy = -y * coll.gameObject.rigidbody2D.velocity.x - x * coll.gameObject.rigidbody2D.velocity.y;

            coll.gameObject.rigidbody2D.velocity = new Vector2(newVx, newVy);

            Destroy(this.gameObject);
        }
    }

    void OnCollisionEnter2D(Collision2D coll)
    {
        if (coll.gameObject.CompareTag("Player")) {

            float k = 1f / this.gameObject.transform.localScale.x;
            // With scale 0.5, k = 2, so the speed is multiplied by 4 and the score rises by 2.
            coll.gameObject.rigidbody2D.velocity *= energyK * k;

            GameStatus.Score += (int)k;

            Destroy(this.gameObject);
        }
    }
}
