/*
 * When any collider enters this trigger, it destroys objekt and loads the Koniec scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class Znicenie : MonoBehaviour
{
public Collider premenna;
public GameObject objekt;

    void OnTriggerEnter(Collider premenna)
    {
        Destroy(objekt);
        SceneManager.LoadScene("Koniec");
    }
}
