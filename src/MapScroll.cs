/*
 * Zooms the map camera with a scrollbar. When the value changes, Update sets orthographicSize to
 * the value times 100, or to 1 at 0.01 and below, so 0.2 gives 20. Buttons step the value by 0.1,
 * and reset moves the camera pivot onto the player.
 */
using UnityEngine;
using UnityEngine.UI;

public class MapScroll : MonoBehaviour
{
    /// <summary>
    /// Static, so the last seen value is shared by every instance.
    /// </summary>
    private static float lastScrollValue;

    public GameObject PlayerMe;
    public GameObject EmptyCamera;
    public GameObject Camera;
    public GameObject MapScrollbar;

    public GameObject ButtonA;
    public GameObject ButtonB;

    void Start()
    {
        MapScrollbar.GetComponent<Scrollbar>().value = 0.2f;
    }

    void Update()
    {
        if (lastScrollValue != MapScrollbar.GetComponent<Scrollbar>().value)
        {
            if (MapScrollbar.GetComponent<Scrollbar>().value > 0.01f)
            {
                Camera.GetComponent<Camera>().orthographicSize = MapScrollbar.GetComponent<Scrollbar>().value * 100;
            }
            else
            {
                Camera.GetComponent<Camera>().orthographicSize = 1;
            }
        }
        lastScrollValue = MapScrollbar.GetComponent<Scrollbar>().value;
    }
    public void ButtonADown()
    {
        // Runs only at 0.9 or below, so one step reaches at most 1.0.
        if (MapScrollbar.GetComponent<Scrollbar>().value <= 0.9f)
        {
            MapScrollbar.GetComponent<Scrollbar>().value += 0.1f;
        }
    }

    public void ButtonBDown()
    {
        if (MapScrollbar.GetComponent<Scrollbar>().value >= 0.1f)
        {
            MapScrollbar.GetComponent<Scrollbar>().value -= 0.1f;
        }
    }

    public void ButtonResetDown()
    {
        EmptyCamera.transform.localPosition = PlayerMe.transform.localPosition;
    }
}
