/*
 * Pushes the player's rigidbody each physics step with force from the movement axes, and hides any
 * Gem-tagged object whose trigger it enters.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour
{
    private Rigidbody rb;
    
    public float sila;
    // Start is called before the first frame update
   
    void Start()
    {
        rb = GetComponent<Rigidbody>();
    }

    private void FixedUpdate()
    {
      
       float moveVertical = Input.GetAxis("Vertical");
        float moveHorizontal = Input.GetAxis("Horizontal");
 
        Vector3 movement = new Vector3(moveHorizontal, 0.0f, moveVertical);
        // sila scales the input. Full diagonal input gives a vector of length about 1.41, so
        // diagonal pushes are stronger than straight ones.
        rb.AddForce(movement * sila);
    

    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Gem"))
        {
            other.gameObject.SetActive(false);
        }
    }

}
