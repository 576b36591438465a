/*
 * Each frame turns the object five percent of the remaining way toward hrac, so it eases round to
 * face it.
 */
using UnityEngine;

public class PozerajSaNaMna : MonoBehaviour
{
    public Transform hrac;

   

    void Update()
    {
        Quaternion lookPlayer = Quaternion.LookRotation(hrac.position - transform.position);
        transform.rotation = Quaternion.Slerp(transform.rotation, lookPlayer, 0.05f);
    }
}
