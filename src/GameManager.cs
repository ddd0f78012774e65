/*
 * Initializes Unity Ads at start and shows in tex, each frame, whether an ad is ready; showAd
 * plays the default placement only when one is ready and none is already showing.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;


public class GameManager : MonoBehaviour
{

    public Text tex;

    void Start()
    {
        Advertisement.Initialize("YOUR_GAME_ID");
    }

    void Update()
    {
        if (Advertisement.IsReady())
        {
            tex.text = "Advertisement";
        }
        else
        {
            tex.text = "NotFound";
        }
    }

    public void showAd()
    {

        if (!Advertisement.isShowing&& Advertisement.IsReady())
        {

            
            Advertisement.Show();//显示广告
            
        }
    }

}
