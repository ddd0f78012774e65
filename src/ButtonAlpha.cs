using UnityEngine;
//点击的透明图不响应
/*将此脚本挂在到对应UI上，
并调节Alpha Hit Test Minimum Threshold到一定值即可解决。
*/
public class ButtonAlpha : MonoBehaviour
{

    /// <summary>
    /// Makes clicks on pixels with alpha under 0.1 pass through this image.
    /// </summary>
    void Start()
    {
        GetComponent<UnityEngine.UI.Image>().alphaHitTestMinimumThreshold = 0.1f;
    }
}
