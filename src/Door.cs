using UnityEngine;

/// <summary>
/// Example door script.
/// When the user clicks the door this animation plays.
/// </summary>
public class Door : MonoBehaviour
{
    private int m_LastIndex;

    /// <summary>
    /// Play a door animation.
    /// </summary>
    public void PlayDoorAnim()
    {
        // Clicks while an animation is playing are ignored. Otherwise m_LastIndex, which starts at
        // 0, alternates DoorOpen and DoorClose.
        if (!GetComponent<Animation>().isPlaying)
        {
            if (m_LastIndex == 0)
            {
                GetComponent<Animation>().Play("DoorOpen");
                m_LastIndex = 1;
            }
            else
            {
                GetComponent<Animation>().Play("DoorClose");
                m_LastIndex = 0;
            }
        }
    }
}
