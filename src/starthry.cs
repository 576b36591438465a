/*
 * Loads the Maze scene whenever loadScene is invoked, replacing the current scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class starthry : MonoBehaviour
{


    public void loadScene()
    {
        SceneManager.LoadScene("Maze");
    }
}
