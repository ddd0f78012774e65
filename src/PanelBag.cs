using UnityEngine;
/// <summary>
/// 管理游戏界面和背包界面
/// </summary>
public class PanelBag : MonoBehaviour
{
    /// <summary>
    /// Static, so every PanelBag shares one pending-close flag.
    /// </summary>
    static int BagCState = 0;
    public GameObject Bag, MainPanel;
    // Start is called before the first frame update
    void Start()
    {
        BagCState = 0;
    }

    // Update is called once per frame
    void Update()
    {
        // A close request is applied on the next Update rather than in the button handler. It
        // swaps back to the main panel once, then clears the flag.
        if (BagCState == 1)
        {
            Bag.SetActive(false);
            MainPanel.SetActive(true);
            BagCState = 0;
        }
    }
    public void BagButtonDown()
    {
        MainPanel.SetActive(false);
        Bag.SetActive(true);
    }
    public void BagPanelDown()
    {
        // Only sets a flag. The panels switch during the next Update of a PanelBag that is active.
        BagCState = 1;
    }
}
