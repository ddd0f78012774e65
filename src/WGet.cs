using UnityEngine;

public class WGet : MonoBehaviour
{
    /// <summary>
    /// Each WGet counts its own regrowth ticks up to the limit of its own kind.
    /// </summary>
    int WGCount;
    int WGMaxCount;
    public GameObject GameObjectToGet;


    // Start is called before the first frame update
    void Start()
    {
        WGCount = 0;
        // Limits are counted in fixed ticks: 3000 is 60 s at Unity's default 0.02 s step.
        switch (GameObjectToGet.tag)
        {
            case "Grass":WGMaxCount = 3000;break;
            case "BambooShoots": WGMaxCount = 3000; break;
            case "Bamboo":WGMaxCount=6000; break;
            case "Asparagus": WGMaxCount = 3000; break;
            case "Coral": WGMaxCount = 4000; break;
            case "Kelp": WGMaxCount = 5000; break;
            case "Chest":WGMaxCount = 10;
                string mapData = Data.Read_Static("TextMapData.txt");
                
                // This throws if the map file has fewer than 8 characters. Anything but "1" at
                // index 7 marks the chest gathered.
                if (mapData.Substring(7, 1) != "1")
                    gameObject.tag = "Untagged";
                break;
            default: WGMaxCount = 6000; break;
        }

    }

    // Update is called once per frame
    void FixedUpdate()
    {
        if(gameObject.tag == "Untagged" && GameObjectToGet.name != "Chest")
        {
            if (GameObjectToGet.activeInHierarchy) { GameObjectToGet.SetActive(false); }
            WGCount++;
            if(WGCount >= WGMaxCount)
            {
                WGCount = 0;
                gameObject.tag = GameObjectToGet.tag;
                GameObjectToGet.SetActive(true);
            }
        }
        else if (GameObjectToGet.name == "Chest")
        {
                GameObjectToGet.SetActive(true);
        }
    }
}
