/*
 * Loads the Menu scene whenever navrat is invoked.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Navrat : MonoBehaviour
{
    public void navrat()
    {
        SceneManager.LoadScene("Menu");
    }
}
