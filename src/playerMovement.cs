using UnityEngine;

//Script used for moving the player left and right
public class playerMovement : MonoBehaviour {

    //Walking speed, lowered by legBreaker and restored by movementDisabler
    public float dryMoveSpeed = 0.8f;

    Rigidbody2D myRigidbody;

    // Start is called before the first frame update
    void Start() {
        myRigidbody = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update() {
        //keep the vertical velocity, so falling and sliding go on
        myRigidbody.velocity = new Vector2(Input.GetAxisRaw("Horizontal") * dryMoveSpeed, myRigidbody.velocity.y);
    }
}
