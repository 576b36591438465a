/*
 * Quits the running application when koniec is called. Application.Quit has no effect inside the
 * Unity editor.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class koniechry : MonoBehaviour
{
    public void koniec()
    {
        Application.Quit();
    }
}
