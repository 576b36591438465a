/*
 * Moves the object back and forth along its own forward axis on a fixed schedule of unscaled time.
 * Phases of delay seconds alternate forward and back for ten phases, after which it stops.
 */
using UnityEngine;

public class cestaBota : MonoBehaviour
{
    public float speed;
    /// <summary>
    /// The length of each phase in whole seconds. With ten phases, the default gives a 300-second
    /// schedule.
    /// </summary>
    int delay = 30;
    float zaciatok;


    
    void Start()
    {
        zaciatok = Time.unscaledTime;
    }

   
    void Update()
    {
        // Unscaled time since the level started keeps this clock running when timeScale is zero;
        // the cast truncates to whole seconds.
        int n = (int)(Time.unscaledTime - zaciatok);




        // The comparisons are strict, so each boundary second falls outside every phase. At n
        // equal to 30, 60 and so on, no branch matches and the object rests for that second.
        if (n < delay)
        {
            Forward();
        }

        if (n > delay && n < 2 * delay)
        {
            Back();
        }


        if (n > 2 * delay && n < 3 * delay)
        {
            Forward();
        }

        if (n > 3 * delay && n < 4 * delay)
        {
            Back();
        }


        if (n > 4 * delay && n < 5 * delay)
        {
            Forward();
        }

        if (n > 5 * delay && n < 6 * delay)
        {
            Back();
        }


        if (n > 6 * delay && n < 7 * delay)
        {
            Forward();
        }

        if (n > 7 * delay && n < 8 * delay)
        {
            Back();
        }


        if (n > 8 * delay && n < 9 * delay)
        {
            Forward();
        }

        // This is the last phase. From n = 300 on, no branch matches and the object stays where it
        // stopped.
        if (n > 9 * delay && n < 10 * delay)
        {
            Back();
        }







    }
    void Right()
    {
        Quaternion.FromToRotation(Vector3.forward, Vector3.right);
        transform.localPosition += transform.right * speed * Time.deltaTime;
    }
    void Left()
    {
        Quaternion.FromToRotation(Vector3.forward, Vector3.left);
        transform.localPosition += transform.right * -1 * speed * Time.deltaTime;
    }
    void Back()
    {
        Quaternion.FromToRotation(Vector3.forward, Vector3.back);
        transform.localPosition += transform.forward * -1 * speed * Time.deltaTime;
    }
    void Forward()
    {
        // Distance uses scaled deltaTime, so the object halts while timeScale is zero even though
        // the schedule's clock keeps counting.
        transform.localPosition += transform.forward * speed * Time.deltaTime;
    }
}
