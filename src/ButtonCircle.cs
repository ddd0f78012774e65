using UnityEngine;
using UnityEngine.UI;
//点击的透明图不响应
/*将此脚本挂在到对应UI上，
 * 并调节Alpha Hit Test Minimum Threshold到一定值即可解决。
 */
public class ButtonCircle : Image
{
    /// <summary>
    /// Same alpha threshold of 0.1 as ButtonAlpha, set on this image itself.
    /// </summary>
    void Start()
    {
        GetComponent<UnityEngine.UI.Image>().alphaHitTestMinimumThreshold = 0.1f;
    }
}
