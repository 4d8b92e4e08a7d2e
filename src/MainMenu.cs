/*
 * Slides the menu panel to y 9000 when Open is true and back to y 0 when false, then disables
 * itself on arrival.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour
{
    public bool Open;
    void Start()
    {
    }
    void Update()
    {
        if (Open)
        {
            if (transform.localPosition.y != 9000)
            {
                // Unscaled time keeps the slide moving while Time.timeScale is 0. MoveTowards
                // lands exactly on the target, so the inequality check ends the slide.
                transform.localPosition = Vector3.MoveTowards(transform.localPosition, new Vector3(0, 9000, 0), Time.unscaledDeltaTime * 8000);
            }
            else
            {
                this.enabled = false;
            }
        }
        else
        {
            if (transform.localPosition.y != 0)
            {
                transform.localPosition = Vector3.MoveTowards(transform.localPosition, new Vector3(0, 0, 0), Time.unscaledDeltaTime * 12000);
            }
            else
            {
                this.enabled = false;
            }
        }
    }
}
