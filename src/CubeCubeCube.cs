/*
 * Shows or hides the assigned Cube object by setting its active state.
 */
using UnityEngine;

public class CubeCubeCube : MonoBehaviour
{

    public GameObject Cube;

    public void ShowCube()
    {
        Cube.SetActive(true);
    }

    public void HideCube()
    {
        Cube.SetActive(false);
    }

}
