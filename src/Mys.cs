/*
 * Makes the mouse cursor visible once, when this object starts.
 */
using UnityEngine;

public class Mys : MonoBehaviour
{
    
    void Start()
    {
        Cursor.visible = true;
    }

    
}
