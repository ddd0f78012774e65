/*
 * Handles drags and taps on the map view. MapMaskDown and MapMaskUp set the press flag; while it
 * is set, Update samples the pointer each frame and FixedUpdate pans the map camera opposite to
 * the drag, scaled by the zoom. After release, one fixed step checks whether the press was short
 * and still enough to be a tap. A tap raycasts to pick a spawn point or closes the map.
 */
using UnityEngine;
using UnityEngine.UI;

public class MapCameraPosition : MonoBehaviour
{
    /// <summary>
    /// Count, StartDown, MaxCount and this position are static, so every instance shares them.
    /// </summary>
    private static Vector3 PreviousMousePosition = new Vector3(0, 0, 0);

    /// <summary>
    /// Counts the fixed steps of the current press and is reset to 0 on every fixed step without a
    /// press.
    /// </summary>
    static int Count;
    private Vector3 pressPosition = new Vector3(0, 0, 0);
    private Vector3 pointerPosition = new Vector3(0, 0, 0);
    private Vector3 panOffset = new Vector3(0, 0, 0);

    public GameObject CanvasMap;

    public Camera CameraMap;
    public GameObject Map;
    public GameObject MapCamera;
    public GameObject MapPointBox;

    static int StartDown;
    static int MaxCount;

    void Start()
    {
        Count = 0;
        StartDown = 0;
        MaxCount = 20;
    }

    void Update()
    {
        if (StartDown == 1)
        {
            pointerPosition = new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0);
            // The offset from the press point is negated: dragging right by 10 pixels gives an x
            // of -10.
            panOffset = new Vector3(-(pointerPosition.x - pressPosition.x), -(pointerPosition.y - pressPosition.y), 0);
        }
    }
    private void FixedUpdate()
    {
        if (StartDown == 1)
        {
            // A moving pointer counts here, a still one below, so each held step counts once.
            if (Count < MaxCount && PositionMoved(pointerPosition, PreviousMousePosition, 20))
            {
                Count++;
            }
            // PositionMoved returns true when the points differ by 20 or more on any axis, so
            // this branch runs while the pointer is still.
            if (PositionMoved(pointerPosition, PreviousMousePosition, 20) == false)
            {
                // A still pointer keeps panning until Count reaches 30, which is MaxCount times
                // 1.5, then stops.
                if (Count < MaxCount * 1.5f)
                {
                    Count++;
                    // The pan step grows with orthographicSize, so a zoomed-out map pans further
                    // per step.
                    MapCamera.transform.localPosition += panOffset * CameraMap.GetComponent<Camera>().orthographicSize*0.2f;
                }
            }
            else
            {
                // Movement clamps Count to 20, so stopping again allows ten more still steps.
                if (Count > MaxCount)
                {
                    Count = MaxCount;
                }
                MapCamera.transform.localPosition += panOffset * CameraMap.GetComponent<Camera>().orthographicSize * 0.2f;
            }
            PreviousMousePosition = pointerPosition;
            MapPointBox.GetComponent<MapPointSelected>().PointChoiceRelease();
        }
        else
        {
            // A tap is a press released after 1 to 19 fixed steps whose last pointer sample lies
            // within 20 pixels of the press point.
            if (Count < MaxCount && Count != 0 && PositionMoved(pressPosition, pointerPosition, 20) == false)
            {
                RaycastHit hit;
                // The mask 1 << 9 limits the ray to layer 9, up to 100 units.
                if (Physics.Raycast(CameraMap.ScreenPointToRay(Input.mousePosition), out hit, 100, 1 << 9))
                {
                    // Each spawn cube is picked only when Data.MapBlock_Read allows its letter;
                    // any other hit on layer 9 shows a message instead.
                    if (hit.collider.gameObject.name == "CubeMapPointSpawn0" && Data.MapBlock_Read("X"))
                    {
                        Debug.Log(hit.collider.gameObject.name);
                        MapPointBox.GetComponent<MapPointSelected>().PointChoice("0000x0", hit.collider.gameObject.transform.position);
                    }
                    else if (hit.collider.gameObject.name == "CubeMapPointSpawn1" && Data.MapBlock_Read("A"))
                    {
                        MapPointBox.GetComponent<MapPointSelected>().PointChoice("0000x1", hit.collider.gameObject.transform.position);
                    }
                    else if (hit.collider.gameObject.name == "CubeMapPointSpawn2" && Data.MapBlock_Read("B"))
                    {
                        MapPointBox.GetComponent<MapPointSelected>().PointChoice("0000x2", hit.collider.gameObject.transform.position);
                    }
                    else if (hit.collider.gameObject.name == "CubeMapPointSpawn3" && Data.MapBlock_Read("C"))
                    {
                        MapPointBox.GetComponent<MapPointSelected>().PointChoice("0000x3", hit.collider.gameObject.transform.position);
                    }
                    else
                    {
                        GameObject.Find("CanvasGameObjectMap").GetComponent<MessageBoxCopy>().CopyMessageBoxPlane("未知区块");
                    }
                }
                else
                {
                    // A tap that hits nothing on that layer closes the map.
                    CanvasMap.SetActive(false);
                    Map.SetActive(false);
                }
            }
            // Reset after each check, so the tap test runs once per release.
            Count = 0;
        }
    }

    /// <summary>
    /// Returns false when all three axes lie strictly within tolerance of each other, true otherwise.
    /// </summary>
    bool PositionMoved(Vector3 a, Vector3 b, float tolerance)
    {
        if (a.x < b.x + tolerance && a.x > b.x - tolerance && a.y < b.y + tolerance && a.y > b.y - tolerance && a.z < b.z + tolerance && a.z > b.z - tolerance)
        {
            return false;
        }
        return true;
    }
    Vector3 MouseDownPositionOfScreen(Vector3 screenPosition)
    {
        // Scales x to 0–1920 and y to 0–826 of the screen size, then shifts both by fixed offsets;
        // z is 0.
        return new Vector3(screenPosition.x / Screen.width * 1920 - 930, screenPosition.y / Screen.height * 826 - 380, 0);
    }
    public void MapMaskDown()
    {
        pressPosition = new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0);
        StartDown = 1;
    }

    public void MapMaskUp()
    {
        StartDown = 0;
    }
}
