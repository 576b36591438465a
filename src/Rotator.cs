/*
 * Spins the object 30 degrees per second on each axis. When anything enters its trigger, it adds
 * hodnota to the shared Skore, which then destroys it.
 */
using UnityEngine;

public class Rotator : MonoBehaviour
{
    public int hodnota;
    

    
    void Start()
    {
        
    }

   
    void Update()
    {
        transform.Rotate(new Vector3(30, 30, 30) * Time.deltaTime);
       
        
    }
    private void OnTriggerEnter()
    {
        Skore.instancia.Collect(hodnota, gameObject);
        
        
    }
}
