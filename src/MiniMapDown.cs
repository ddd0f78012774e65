/*
 * Opens the full map: MiniMap_Down activates its panel and canvas, while Start and Update are
 * empty.
 */
using UnityEngine;

public class MiniMapDown : MonoBehaviour
{
    public GameObject CanvasMap;
    public GameObject PanelMap;
    void Start()
    {
        
    }

    void Update()
    {
        
    }

    public void MiniMap_Down()
    {
        PanelMap.SetActive(true);
        CanvasMap.SetActive(true);
    }
}
