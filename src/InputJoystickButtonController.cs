/*
 * Unity component whose only member is a per-frame hook that does nothing.
 */
using UnityEngine;

public class InputJoystickButtonController : MonoBehaviour
{
    /// <summary>
    /// Unity calls this once per frame while the component is enabled.
    /// </summary>
    public void Update()
    {
    }
}
