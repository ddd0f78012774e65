/*
 * Map point picker. PointChoice turns a point id into an area name, stores the point in the static
 * ChoiceDeliveryPoint, shows a labelled prompt at it, and repositions the prompt's parts through
 * MapPointSelectedEx on the same object. PointDeliveryDown then puts MyPlayer's Player into state
 * 1 with that point as its target, and closes the map and the prompt.
 */
using UnityEngine;
using UnityEngine.UI;

public class MapPointSelected : MonoBehaviour
{
    //提示选择地图点的面板
    public GameObject PointBox;
    public GameObject PointBoxText;
    public GameObject PanelMap;
    public GameObject MyPlayer;

    /// <summary>
    /// Static, so every instance shares the chosen point and it lasts until the next PointChoice.
    /// Before any choice it is (0,0,0).
    /// </summary>
    static Vector3 choiceDeliveryPoint;
    public void PointChoice(string pointId, Vector3 point)
    {
        string areaName = null;
        // Unlisted ids leave areaName null, so the text starts with the colon.
        switch (pointId)
        {
            case "0000x0":
                areaName = "新手村--起源";
                break;
            case "0000x1":
                areaName = "炼狱场--SG";
                break;
            case "0000x2":
                areaName = "新世界--海洋";
                break;
            case "0000x3":
                areaName = "新世界--荒芜";
                break;
            case "0000x4":
                areaName = "新世界--沙漠";
                break;
        }
        // z is set to 0 for the stored target, while the prompt below uses the full point.
        ChoiceDeliveryPoint = new Vector3 (point.x, point.y, 0);//将传过来的地点赋给配送地点
        PointBox.SetActive(true);//显示选择提示框
        PointBox.transform.position = point;//选择提示框坐标
        PointBoxText.GetComponent<Text>().text = areaName + "：" + point.x.ToString() + "," + point.y.ToString();//选择提示框文字
        this.gameObject.GetComponent<MapPointSelectedEx>().ExPositionCalibartion();
    }
    #region 隐藏目标销毁说明菜单
    public void PointChoiceRelease()
    {
        PointBox.SetActive(false);//隐藏提示框
    }
    #endregion

    #region 配送
    public void PointDeliveryDown()
    {
        PlayerDelivery();
    }
    void PlayerDelivery()
    {
        MyPlayer.GetComponent<Player>().PlayerStateI = 1;//配送状态
        MyPlayer.GetComponent<Player>().DeliveryPoint = ChoiceDeliveryPoint;//设置配送目的地
        PanelMap.SetActive(false);//地图菜单消失
        this.gameObject.SetActive(false);//提示框消失
    }
    #endregion

    public static Vector3 ChoiceDeliveryPoint { get => choiceDeliveryPoint; set => choiceDeliveryPoint = value; }
}
