/*
 * Chases hrac: each frame it turns a tenth of the way toward hrac and then steps forward by a
 * distance that depends on frame rate.
 */
using UnityEngine;

public class NasledujMa : MonoBehaviour
{
    public Transform hrac;
    void Start()
    {

    }

    void Update()
    {
        Quaternion lookPlayer = Quaternion.LookRotation(hrac.position - transform.position);
        transform.rotation = Quaternion.Slerp(transform.rotation, lookPlayer, 0.1f);
        transform.position += transform.forward / 25;
    }
}
