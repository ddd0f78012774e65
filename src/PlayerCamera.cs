using UnityEngine;

/// <summary>
/// Two independent shake channels. Despite the UD naming, both move the camera along its local x
/// axis.
/// </summary>
public class PlayerCamera : MonoBehaviour

{
    /// <summary>
    /// Static, so every PlayerCamera shares one shake state.
    /// </summary>
    static int LR,X,i,iC,UD,XX,ii,iiC;


    static float shakeI,shakeII;
    // Start is called before the first frame update
    void Start()
    {
        X = 0; i = 0;iC = 0;shakeI = 0.02f;
        XX = 0; ii = 0; iiC = 0; shakeII = 0.02f;
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        // Six-tick cycle: two steps out, two back and two at rest, then X and LR clear. At 0.02
        // that is 0.04 out and 0.04 back, so the camera ends where it started.
        if (X == 1)//左右移动
        {
            if (LR == 1)
            {
                if (i == 0)
                {
                    iC++;
                    transform.Translate(Vector3.right * shakeI);
                    if (iC == 2) { i = 1; }
                }
                else if (i == 1)
                {
                    iC++;
                    transform.Translate(Vector3.left * shakeI);
                    // The step returns to 0.02 only after the return leg, so out and back always
                    // use the same amount.
                    if (iC == 4) { i = 2;shakeI = 0.02f; }
                }
                else if (i == 2)
                {
                    iC++;
                    if (iC == 6) { i = 0; iC = 0; X = 0;LR = 0;}
                }
            }
            else if(LR == 2)
            {
                if (i == 0)
                {
                    iC++;
                    transform.Translate(Vector3.left * shakeI);
                    if (iC == 2) { i = 1; }
                }
                else if (i == 1)
                {
                    iC++;
                    transform.Translate(Vector3.right * shakeI);
                    if (iC == 4) { i = 2; shakeI = 0.02f; }
                }
                else if (i == 2)
                {
                    iC++;
                    if (iC == 6) { i = 0; iC = 0; X = 0; LR = 0; }
                }
            }
        }

        if (XX == 1)//左右移动
        {
            if (UD == 1)
            {
                if (ii == 0)
                {
                    iiC++;
                    transform.Translate(Vector3.right * shakeII);
                    if (iiC == 2) { ii = 1; }
                }
                else if (ii == 1)
                {
                    iiC++;
                    transform.Translate(Vector3.left * shakeII);
                    if (iiC == 4) { ii = 2; shakeII = 0.02f; }
                }
                else if (ii == 2)
                {
                    iiC++;
                    if (iiC == 6) { ii = 0; iiC = 0; XX = 0; UD = 0;}
                }
            }
            else if (UD == 2)
            {
                if (ii == 0)
                {
                    iiC++;
                    transform.Translate(Vector3.left * shakeII);
                    if (iiC == 2) { ii = 1; }
                }
                else if (ii == 1)
                {
                    iiC++;
                    transform.Translate(Vector3.right * shakeII);
                    if (iiC == 4) { ii = 2; shakeII = 0.02f; }
                }
                else if (ii == 2)
                {
                    iiC++;
                    if (iiC == 6) { ii = 0; iiC = 0; XX = 0; UD = 0; }
                }
            }
        }

    }

    /// <summary>
    /// 物体左右抖动
    /// </summary>
    /// <param name="x">1向右抖动，2向左抖动</param>
    public void CameraShakeLR(int x)
    {
 
        X = 1;
        // A call during a running shake keeps the current direction. Any x other than 1 or 2
        // leaves LR at 0, so nothing moves.
        if(LR==0)
        {
            if (x == 1 || x == 2) { LR = x; }
        } 
        // A hit during the rest phase adds 0.01 to the step of the next shake, not the current
        // one.
        if (i == 2) { shakeI = shakeI + 0.01f; }
    }

    /// <summary>
    /// 物体上下抖动
    /// </summary>
    /// <param name="x">1向上抖动，2向下抖动</param>
    public void CameraShakeUD(int x)
    {
        XX = 1;
        if (UD == 0)
        {
            if (x == 1 || x == 2) { UD = x; }
        }
        if (ii == 2) { shakeII = shakeII + 0.01f; }
    }

}
