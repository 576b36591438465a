using UnityEngine;

/// <summary>
/// Start and Update are empty, so this component changes nothing at runtime.
/// </summary>
public class Doprava_dolava : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
