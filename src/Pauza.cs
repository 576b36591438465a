/*
 * Freezes scaled game time while P is held. Every other frame it sets timeScale back to 1,
 * overriding other changes.
 */
using UnityEngine;

public class Pauza : MonoBehaviour
{
    public GameObject pauza;
   

    void Start()
    {
       
    }


    // Update is called once per frame
    void Update()
    {
       if (Input.GetKey("p"))
       {
            Time.timeScale = 0f;
       }

       else 
       {
            Time.timeScale = 1f;
       }
    }
}
