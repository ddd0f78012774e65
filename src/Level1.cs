using UnityEngine;

/// <summary>
/// This behaviour holds a private seed string and does nothing per frame.
/// </summary>
public class Level1 : MonoBehaviour
{
    private string MySeed;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
