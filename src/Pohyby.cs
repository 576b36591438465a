/*
 * Makes the object wander at random. A coroutine picks one of four world directions each frame and
 * takes five small steps that way before yielding. Each step moves moveSpeed times the frame time,
 * then clamps x to between -101 and 126, so only x is bounded.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Pohyby : MonoBehaviour
{
    public int moveSpeed = 2;

    Vector3 way1 = Vector3.left;
    Vector3 way2 = Vector3.right;
    Vector3 way3 = Vector3.forward;
    Vector3 way4 = Vector3.back;
   
    Vector3 moveDirection = Vector3.zero;
    Vector3 newPosition = Vector3.zero;

    int kroky;
    int smer;
   


    IEnumerator Start()
    {
        // Starting the coroutine by name lets it keep looping on its own after Start ends.
        StartCoroutine("funkcia");
        yield return null;
    }

    void GoLeft()
    {
        
            Vector3 movement = way1 * (moveSpeed * Time.deltaTime);
            movement = transform.position + movement;
        movement.x = Mathf.Clamp(movement.x, -101, 126);
           transform.position = movement;
        
        
        
        
    }

    void GoRight()
    {

        Vector3 movement = way2 * (moveSpeed * Time.deltaTime);
        movement = transform.position + movement;
        movement.x = Mathf.Clamp(movement.x, -101, 126);
        transform.position = movement;



    }

    void Goforward()
    {
        
            Vector3 movement = way3 * (moveSpeed * Time.deltaTime);
            movement = transform.position + movement;
        movement.x = Mathf.Clamp(movement.x, -101, 126);
        transform.position = movement;
        
        
    }

    void Goback()
    {
        Vector3 movement = way4 * (moveSpeed * Time.deltaTime);
        movement = transform.position + movement;
        movement.x = Mathf.Clamp(movement.x, -101, 126);
        transform.position = movement;
        
    }

    IEnumerator funkcia()
    {
        while (true)
        {
            // The integer overload of Random.Range excludes the upper bound, so smer is 0 to 3,
            // one value per direction.
            smer = Random.Range(0, 4);
            kroky = 0;
            // All five steps run in the same frame. With moveSpeed 2 and a 0.02 s frame, each step
            // is 0.04 units, so the object moves 0.2 in the chosen direction before the yield.
            if (smer == 0)
                while (kroky < 5)
                {
                GoLeft();
                kroky++;
            }
            else if (smer == 1)
                while (kroky < 5)
                {
                GoRight();
                kroky++;
            }
            else if (smer == 2)
                while (kroky < 5)
                {
                Goforward();
                kroky++;
            }
            else
                while (kroky < 5)
                {
                Goback();
                kroky++;
            }
            // Yielding here gives one random direction per frame, so the path changes heading
            // every frame.
            yield return null;
        }
    }
}
