/*
 * Every handler body is empty, so the component adds no behavior.
 */
using UnityEngine;

public class PlanetController : MonoBehaviour {

    void Start () {
	    
	}

    void Update () {
	
	}

    void OnTriggerEnter2D(Collider2D coll)
    {

    }
}
