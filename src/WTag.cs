/*
 * Highlights a building and reopens it on a timer. Each frame, it shows WhiteMaterial only while
 * Player0's x lies within 0.5 of this object's starting x and both this object and WGameObject are
 * tagged; otherwise it shows GMaterial. While WGameObject is "Untagged", FixedUpdate counts ticks
 * and hides FadeGameObject. It later copies this object's tag back to WGameObject and shows
 * FadeGameObject again.
 */
using UnityEngine;

public class WTag : MonoBehaviour
{
    public GameObject FadeGameObject, WGameObject;
    public MeshRenderer meshRenderer;
    public Material WhiteMaterial, GMaterial;
    /// <summary>
    /// Each WTag counts its own building's closed ticks.
    /// </summary>
    int WCount;
    float startX;
    // Start is called before the first frame update
    void Start()
    {
        WCount = 0;
        startX = transform.position.x;
        meshRenderer = GetComponent<MeshRenderer>();
    }

    // Update is called once per frame
    void Update()
    {
        if (GameObject.Find("Player0").transform.position.x < startX + 0.5 && GameObject.Find("Player0").transform.position.x > startX - 0.5)
        {
            if(WGameObject.tag!="Untagged")
            {
                if(gameObject.tag != "Untagged")
                {
                    meshRenderer.material = WhiteMaterial;
                }
                else
                {
                    meshRenderer.material = GMaterial;
                }
            }
            else
            {
                meshRenderer.material = GMaterial;
            }
        }
        else
        {
            meshRenderer.material = GMaterial;
        }
    }

    void FixedUpdate()
    {

        if (WGameObject.tag == "Untagged")
        {
            

            // WCount is still 0 on the first closed tick, so FadeGameObject is hidden on the
            // second.
            if (WCount == 1)
            {
                FadeGameObject.SetActive(false);
            }
            if (WCount <= 3000)
            {
                WCount++;
                // Studio and Hospital reopen on tick 101. Other tags pass 3000 and reopen on tick
                // 3002.
                if ((gameObject.tag == "Studio" || gameObject.tag =="Hospital")&& WCount>100)
                {
                    WGameObject.tag = gameObject.tag;
                    WCount = 0;
                    FadeGameObject.SetActive(true);
                }
            }
            else
            {
                WGameObject.tag = gameObject.tag;
                WCount = 0;
                FadeGameObject.SetActive(true);
            }
        }
    }
}
