/*
 * Applies damage with a short invulnerability window. A hit is accepted only when the static
 * counter immunitySteps is 0, then the counter is set to 10 and counts down once per FixedUpdate.
 */
using Unity.Mathematics;
using UnityEngine;
using UnityEngine.UI;

public class AttributeReductionOrAdd : TextMessage
{
    private static int immunitySteps;
    void Start()
    {
        immunitySteps = 0;
    }

    void FixedUpdate()
    {
        if (immunitySteps > 0)
        {
             immunitySteps--;
        }
        else
        {
            if (immunitySteps<0)
            {
                immunitySteps = 0;
            }
        }
    }
    public void LifeReduction(int damage)
    {
        if (immunitySteps==0)
        {
            DE_Li = damage;
            // Ten physics steps last 0.2 seconds at the default 0.02 s timestep. The counter is
            // static, so each active instance's FixedUpdate decrements it.
            immunitySteps = 10;
            GameObject.Find("人物动作一套").GetComponent<PlayerA>().WhenPlayerHit(damage);
            
        }

       

    }
    public void ExperienceAdd(int amount)
    {
        Experience += amount;
    }

}
