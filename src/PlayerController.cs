using UnityEngine;

public class PlayerController : MonoBehaviour {



	public Animator anim;

    public int PlayerHitAnimation = 0;
	// Use this for initialization
	void Start () {
		
        // Replaces any Animator set in the Inspector with this object's own.
        anim = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {

    }
}
