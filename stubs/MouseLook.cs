// Stand-in for Standard Assets' MouseLook: turns by the mouse axes and does nothing else.
using UnityEngine;

namespace UnityStandardAssets.Characters.FirstPerson
{
    public class MouseLook
    {
        const float sensitivity = 2f;

        public void LookRotation(Transform character, Transform camera)
        {
            character.Rotate(new Vector3(0, Input.GetAxis("Mouse X") * sensitivity, 0));
            camera.Rotate(new Vector3(-Input.GetAxis("Mouse Y") * sensitivity, 0, 0));
        }
    }
}
