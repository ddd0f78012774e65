using UnityEngine;

/// <summary>
/// Has no behaviour yet; it only exists so it can be attached in the scene.
/// </summary>
public class MapCamera : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
