/*
 * A Unity behaviour whose Start and Update run but do nothing.
 */
using UnityEngine;

public class MapDownOrUp : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {
        
    }
}
