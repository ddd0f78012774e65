using Unity.Mathematics;
using UnityEngine;
using UnityEngine.UI;

public class AttributeReductionOrAdd : TextMessage
{
    /// <summary>
    /// Static, so the immunity window is shared by every instance of this component.
    /// </summary>
    private static int LiC;
    void Start()
    {
        LiC = 0;
    }

    /// <summary>
    /// Counts the immunity window in physics steps, so its length depends on the fixed timestep
    /// rather than frame rate.
    /// </summary>
    void FixedUpdate()
    {
        if (LiC > 0)
        {
             LiC--;
        }
        else
        {
            if (LiC<0)
            {
                LiC = 0;
            }
        }
    }
    public void LifeReduction(int i)
    {
        // Damage is ignored while the shared counter is above zero, giving about ten fixed steps
        // of immunity after a hit.
        if (LiC==0)
        {
            DE_Li = i;
            LiC = 10;
            GameObject.Find("人物动作一套").GetComponent<PlayerA>().WhenPlayerHit(i);
            
        }

       

    }
    public void ExperienceAdd(int i)
    {
        Experience += i;
    }

}
