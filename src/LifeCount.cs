using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
/// <summary>
/// Health bar below the character, filled by current over maximum life.
/// </summary>
public class LifeCount : Data//角色下方生命
{
    // Start is called before the first frame update   SP体力 DE精力   LV等级
    void Start()
    {
        this.GetComponent<Scrollbar>().size = 0.6f;

    }

    void FixedUpdate()
    {
        // Float division avoids integer truncation to 0; a LifeLimit of 0 gives infinity or NaN.
        this.GetComponent<Scrollbar>().size = (Data.Li_Static * 1.0f) / (Data.LifeLimit * 1.0f);
        // Overheal above the limit is capped at a full bar.
        if ((Data.Li_Static * 1.0f) / (Data.LifeLimit * 1.0f) > 1)
        {
            this.GetComponent<Scrollbar>().size = 1;
        }

    }


}
