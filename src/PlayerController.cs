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
      
       // Axes are swapped by name: Vertical feeds z and Horizontal feeds x.
       float moveHorizontal = Input.GetAxis("Vertical");
        float moveVertical = Input.GetAxis("Horizontal");
 
        Vector3 movement = new Vector3(moveVertical, 0.0f, moveHorizontal);
        rb.AddForce(movement * sila);
    

    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Gem"))
        {
            // Deactivating hides the gem and stops further triggers without destroying it.
            other.gameObject.SetActive(false);
        }
    }

}
