using UnityEngine;

public class Neviditelnost : MonoBehaviour
{

    public bool Open;

    
    Renderer rend;

    // Start is called before the first frame update
    void Start()
    {
        rend = GetComponent<Renderer>();
    }

    // Update is called once per frame
    void Update()
    {
        // Y flips the renderer only; the hidden object still collides and takes physics.
        if (Open)
        {
            if (Input.GetKeyDown(KeyCode.Y))
            {
                rend.enabled = !rend.enabled;
                Open = false;
            }
        }


        else if (!Open)
        {
            if (Input.GetKeyDown(KeyCode.Y))
            {
                rend.enabled = !rend.enabled;
                Open = true;

            }
        }


    }
}
