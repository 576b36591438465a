/*
 * A coroutine moves this object forward one step per frame while gula's z is at most a and below
 * b. Otherwise the object stays where it is.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Scripttt : MonoBehaviour
{
    public int a;
    public int b;
    public GameObject gula;
    int c=0;
    float movespeed = 1;
    IEnumerator Start()
    {
        StartCoroutine("Pohyb");
        yield return null;
    }
        

    IEnumerator Pohyb()
    {
        while (true)
        {
        while (gula.transform.position.z <= a)
        {
                transform.Translate(Vector3.forward * movespeed * Time.deltaTime);
                // Breaking here skips the backward step, so the forward move stands. When gula's z
                // is from b up to a, forward and back cancel out in the same frame.
                if (gula.transform.position.z < b)
                    break;
                transform.Translate(Vector3.back * movespeed * Time.deltaTime);
                yield return null;
        }
        yield return null;
        }
    }
}
