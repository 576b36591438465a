/*
 * Holds the camera at the offset from the player it had at start and, after each frame's movement,
 * moves it there and passes its transform to MouseLook to turn the view.
 */
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;

public class CameraController : MonoBehaviour
{
    public GameObject player;
    private Vector3 offset;
    Camera m_Camera;
    MouseLook m_MouseLook;

    // Use this for initialization
    void Start()
    {
        // The offset is measured once, so the editor placement sets the follow distance.
        offset = transform.position - player.transform.position;
        m_Camera = GetComponent<Camera>();
        m_MouseLook = new MouseLook();
    }
    void LateUpdate()
    {
        transform.position = player.transform.position + offset;
        RotateView();
    }
    private void RotateView()
    {
        m_MouseLook.LookRotation(transform, m_Camera.transform);
    }
}
