/*
 * Each X press switches this object's collider on or off, so things pass through it while it is
 * off. Open flips on every press as well.
 */
using UnityEngine;

public class CezStenu : MonoBehaviour
{
    Collider boxCollider;

    public bool Open;
    void Start()
    {
        boxCollider = GetComponent<Collider>();
    }

    // Update is called once per frame
    void Update()
    {

        // Both branches make the same toggle, so Open only alternates in step with the collider
        // from whatever value the Inspector gave it.
        if (Open)
        {
            if (Input.GetKeyDown(KeyCode.X))
            {
                boxCollider.enabled = !boxCollider.enabled;
                Open = false;
            }
        }



        else if (!Open)
        {
            if (Input.GetKeyDown(KeyCode.X))
            {
                boxCollider.enabled = !boxCollider.enabled;
                Open = true;

            }
        }
    }
}
