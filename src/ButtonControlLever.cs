/*
 * Drives an on-screen movement joystick. ControlCircleDown puts the ring and knob at the press
 * point and sets leverHeld. While it is set, Update reads the pointer each frame, keeps the knob
 * near the ring and turns the pull's distance and angle into speed-up and left/right calls on
 * PlayerSelf's Player component. ControlCircleUp clears the flag, and the next Update hides both
 * objects. With TouchMod 1 the mouse steers; otherwise GetMoveTouch picks the finger. Pointer
 * positions are mapped into a 1920 by 826 space shifted by (-930, -380) to match the ring's local
 * coordinates.
 */
using UnityEngine;

public class ButtonControlLever : MonoBehaviour
{
    /// <summary>
    /// Plain pair of floats, used for the static ControlCircleXY and ButtonMoveXY records that
    /// ControlCircleDown writes.
    /// </summary>
    public struct XY
    {
        public float x;
        public float y;
    }
    public GameObject ControlCircle;
    public GameObject ButtonMove;
    /// <summary>
    /// Last pointer position in ring-local coordinates. It is static, so every instance shares it
    /// and it is kept between frames.
    /// </summary>
    private static Vector3 touchPoint = new Vector3(0, 0, 0);
    public GameObject PlayerSelf;
    bool leverHeld = false;
    bool B = false;
    /// <summary>
    /// Press point in the 1920 by 826 space, before the centring offset; set in ControlCircleDown.
    /// </summary>
    public static XY ControlCircleXY;
    /// <summary>
    /// Knob's local position just after a press; set in ControlCircleDown.
    /// </summary>
    public static XY ButtonMoveXY;
    void Start()
    {
        leverHeld = B = false;
    }
    static float TriangleW = 0;//左右的宽
    static float TriangleH = 0;//上下的高
    /// <summary>
    /// Touches read by GetMoveTouch. touch1 keeps its value between calls and is returned when the
    /// touch count matches no case.
    /// </summary>
    static Touch touch =new Touch ();
    static Touch touch1 = new Touch();
    static Touch touch2 = new Touch();
    static Touch touch3 = new Touch();
    static Touch touch4 = new Touch();
    static Touch touch5 = new Touch();

    // Update is called once per frame
    void Update()
    {
        // leverHeld is set by ControlCircleDown and cleared by ControlCircleUp, so the lever only acts
        // between a press and its release.
        if (leverHeld)//摇杆按下
        {
            ControlCircle.SetActive(true);//打开摇杆
            ButtonMove.SetActive(true);//打开活动圈
            //玩家摇杆圆心坐标
            Vector3 circleCentre = ControlCircle.GetComponent<Transform>().localPosition;
            if (Player.TouchMod == 1)
            {
                // Maps pixels to ring space: on a 1000 by 500 screen, the point (500, 250) gives
                // (500/1000)*1920-930 = 30 and (250/500)*826-380 = 33.
                touchPoint = new Vector3((Input.mousePosition.x / Screen.width) * 1920 - 930, (Input.mousePosition.y / Screen.height) * 826 - 380);
            }
            else
            {
                touch = GetMoveTouch();
                touchPoint = new Vector3((touch.position.x / Screen.width) * 1920 - 930, (touch.position.y / Screen.height) * 826 - 380);
            }
            float pullDistance = Vector3.Distance(circleCentre, touchPoint);//圆心距离按触的点
            float triangleRatio;//三角形比例xyx
            Vector3 knobPosition;
            // Within 135 units the knob sits under the finger. Farther out, it is placed on the
            // line from the centre to the finger, 140 units out.
            if (pullDistance < 135)
            {
                ButtonMove.GetComponent<Transform>().localPosition = touchPoint;
            }
            else
            {
                TriangleW = touchPoint.x - circleCentre.x;//左右边
                TriangleH = touchPoint.y - circleCentre.y;//上下边
                float hypotenuse = Mathf.Sqrt(Mathf.Pow(ButtonMove.transform.localPosition.x - circleCentre.x, 2) + Mathf.Pow(ButtonMove.transform.localPosition.y - circleCentre.y, 2));//勾股定理
                // Scales the offset to length 140: centre (0,0) and finger (280,0) give ratio 0.5
                // and knob (140,0).
                triangleRatio = 140 / pullDistance;
                knobPosition = new Vector3(TriangleW * triangleRatio + circleCentre.x, TriangleH * triangleRatio + circleCentre.y, 0);
                ButtonMove.transform.localPosition = knobPosition;//摇杆跟随手指
            }
            // Bearing in degrees clockwise from straight up, in (-180, 180]: 0 is up, 90 right,
            // -90 left.
            float angle = GetAngle(circleCentre, touchPoint);
            // A pull beyond 100 units holds the speed-up; anything nearer releases it, every
            // frame.
            if (pullDistance > 100)//角色提速
            {
                PlayerSelf.GetComponent<Player>().SpeedUpUpButtonDown();
            }
            else if (pullDistance <= 100)
            {
                PlayerSelf.GetComponent<Player>().SpeedUpUpButtonUp();
            }
            //上
            if (angle > -25 && angle < 25)//攻击
            {
                // Within 25 degrees of up, a non-zero Button1 is reset to zero, and no other
                // Player call is made.
                if (PlayerSelf.GetComponent<Player>().Button1 != 0)
                {
                    PlayerSelf.GetComponent<Player>().Button1 = 0;
                }
            }
            else if (angle >= -155 && angle <= -25)//左
            {
                // LeftButtonDown is called only while Button0 is zero, and any non-zero Button0
                // left afterwards is set back to zero. Bearings beyond ±155, pointing down,
                // trigger no direction.
                if (PlayerSelf.GetComponent<Player>().Button0 == 0)
                {
                    PlayerSelf.GetComponent<Player>().LeftButtonDown();
                }
                if (PlayerSelf.GetComponent<Player>().Button0 != 0)
                {
                    PlayerSelf.GetComponent<Player>().Button0 = 0;
                }
            }
            else if (angle >= 25 && angle <= 155)//右
            {
                // Mirrors the left sector with RightButtonDown.
                if (PlayerSelf.GetComponent<Player>().Button0 == 0)
                {
                    PlayerSelf.GetComponent<Player>().RightButtonDown();
                }
                if (PlayerSelf.GetComponent<Player>().Button0 != 0)
                {
                    PlayerSelf.GetComponent<Player>().Button0 = 0;
                }
            }
        }
        else
        {
            ControlCircle.SetActive(false);
            ButtonMove.SetActive(false);
            // Outside TouchMod 1, speed, left and right are released on every frame the lever is
            // not held. With TouchMod 1 they are left as they are.
            if (Player.TouchMod != 1)
            {
                PlayerSelf.GetComponent<Player>().SpeedUpUpButtonUp();
                PlayerSelf.GetComponent<Player>().LeftButtonUp();
                PlayerSelf.GetComponent<Player>().RightButtonUp();
            }
        }
    }
    //获取正确的摇杆触摸
    Touch GetMoveTouch()
    {
        // The joystick zone is the 800 by 800 box at the bottom-left, in raw screen pixels, not
        // the scaled space used in Update.
        int screenW = 800;
        int screenH = 800;//屏幕长宽

        // Returns the first touch, in index order, that lies inside the zone, or the last touch if
        // none does. One touch is returned through touch1 after the switch. With zero touches or
        // more than five, the touch1 stored by an earlier call comes back. Example: touches at
        // (1500, 300) and (200, 200) return the second.
        switch (Input.touchCount)
        {
            case 1:
                touch1 = Input.GetTouch(0);
                break;
            case 2:
                touch1 = Input.GetTouch(0);
                touch2 = Input.GetTouch(1);
                if (touch1.position.x < screenW && touch1.position.y < screenH)//在摇杆的范围内
                {
                    return touch1;
                }
                else//在右边按键的范围内
                {
                    return touch2;
                }
            case 3:
                touch1 = Input.GetTouch(0);
                touch2 = Input.GetTouch(1);
                touch3 = Input.GetTouch(2);
                if (touch1.position.x < screenW && touch1.position.y < screenH)//在摇杆的范围内
                {
                    return touch1;
                }
                else if (touch2.position.x < screenW && touch2.position.y < screenH)
                {
                    return touch2;
                }
                else
                {
                    return touch3;
                }
            case 4:
                touch1 = Input.GetTouch(0);
                touch2 = Input.GetTouch(1);
                touch3 = Input.GetTouch(2);
                touch4 = Input.GetTouch(3);
                if (touch1.position.x < screenW && touch1.position.y < screenH)//在摇杆的范围内
                {
                    return touch1;
                }
                else if (touch2.position.x < screenW && touch2.position.y < screenH)
                {
                    return touch2;
                }
                else if (touch3.position.x < screenW && touch3.position.y < screenH)
                {
                    return touch3;
                }
                else
                {
                    return touch4;
                }
            case 5:
                touch1 = Input.GetTouch(0);
                touch2 = Input.GetTouch(1);
                touch3 = Input.GetTouch(2);
                touch4 = Input.GetTouch(3);
                touch5 = Input.GetTouch(4);
                if (touch1.position.x < screenW && touch1.position.y < screenH)//在摇杆的范围内
                {
                    return touch1;
                }
                else if (touch2.position.x < screenW && touch2.position.y < screenH)
                {
                    return touch2;
                }
                else if (touch3.position.x < screenW && touch3.position.y < screenH)
                {
                    return touch3;
                }
                else if (touch4.position.x < screenW && touch4.position.y < screenH)
                {
                    return touch4;
                }
                else
                {
                    return touch5;
                }
        }
        return touch1;
    }

    #region 移动按键按下
    /// <summary>
    /// Puts ring and knob at the mouse position in ring-local coordinates, so the first pull
    /// distance Update sees is zero.
    /// </summary>
    public void ControlCircleDown()//开始
    {
        leverHeld = true;
        ControlCircleXY.x = (Input.mousePosition.x / Screen.width) * 1920;
        ControlCircleXY.y = (Input.mousePosition.y / Screen.height) * 826;
        Vector3 xy = new Vector3((Input.mousePosition.x / Screen.width) * 1920 - 930, (Input.mousePosition.y / Screen.height) * 826 - 380);
        ControlCircle.GetComponent<Transform>().localPosition = xy; //开关位置=按下的位置
        Vector3 xy1 = new Vector3((Input.mousePosition.x / Screen.width) * 1920 - 930, (Input.mousePosition.y / Screen.height) * 826 - 380);
        ButtonMove.GetComponent<Transform>().localPosition = xy1; //开关位置=按下的位置
        ButtonMoveXY.x = ButtonMove.transform.localPosition.x;
        ButtonMoveXY.y = ButtonMove.transform.localPosition.y;
    }
    #endregion

    #region 移动按键松开
    /// <summary>
    /// Only clears the flag; hiding and releasing happen in the next Update.
    /// </summary>
    public void ControlCircleUp()//结束
    {
        leverHeld = false;
    }
    #endregion

    #region 技能B按键按下
    public void ButtonDown()
    {

    }
    #endregion

    #region 技能B按键松开
    public void ButtonUp()
    {

    }
    #endregion

    //参照点，目标点
    float GetAngle(Vector3 start, Vector3 end)
    {
        // Straight up matches no branch below: offset stays 0 and Atan(0) gives 0.
        end.x -= start.x;
        end.y -= start.y;
        float offset = 0;
        if (end.x == 0 && end.y == 0)
        { return 0; }
        //第一象限。右上角 
        if (end.x > 0 && end.y > 0)
        {
            // Upper right: (100,100) gives Atan(1) = 45.
            offset = 0;
        }
        //正右方
        else if (end.x > 0 && end.y == 0)
        {
            return 90;
        }
        //第四象限。右下角
        else if (end.x > 0 && end.y < 0)
        {
            // Atan(x/y) is negative here: (100,-100) gives -45 + 180 = 135.
            offset = 180;
        }
        //正下方
        else if (end.x == 0 && end.y < 0)
        {
            return 180;
        }
        //第三象限。左下角
        else if (end.x < 0 && end.y < 0)
        {
            // (-100,-100) gives 45 - 180 = -135.
            offset = -180;
        }
        //正左方
        else if (end.x < 0 && end.y == 0)
        {
            return -90;
        }
        //第二象限。左上角
        else if (end.x < 0 && end.y > 0)
        {
            // (-100,100) gives -45 with no offset.
            offset = 0;
        }
        // Dividing x by y measures from the vertical axis. y is never zero here, because the
        // zero-y cases return above.
        return Mathf.Atan(end.x / end.y) * Mathf.Rad2Deg + offset;//正切=度
    }

}
