using UnityEngine;

/// <summary>
/// Wait for click on doors then animate them.
/// </summary>
public class InputHandler : MonoBehaviour
{
    /// <summary>
    /// Update this instance.
    /// </summary>
    private void Update()
    {
        // This checks that the button is held, not just pressed, so every held frame re-sends the
        // click. Door ignores clicks while its animation plays.
        if (Input.GetMouseButton(0))
        {
            // RaycastHit info retrieved during cast.
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if (Physics.Raycast(ray.origin, ray.direction, out hit))
            {
                Door door = hit.transform.GetComponent<Door>();
                if (door)
                {
                    door.PlayDoorAnim();
                }
            }
        }
    }
}
