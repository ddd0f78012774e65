using System.Collections;
using UnityEngine;

public class PlayerAudio : MonoBehaviour
{

    public GameObject SSS;
    /// <summary>
    /// Static list shared by all instances; index 0 is kept as the template and clones are removed
    /// from index 1 onward.
    /// </summary>
    private static ArrayList O = new ArrayList();
    // Start is called before the first frame update
    void Start()
    {
        // The object named TextGameTMP is not registered, so it never occupies index 0.
        if (SSS.name != "TextGameTMP")
        {
            O.Clear();
            O.Add(SSS);

        }
        
        
        SSS.GetComponent<AudioSource>().volume = (float)DataSet.SoundC*0.01f;
        


    }

    public void AttackAudio()
    {
        // Pan is set on the template before cloning so the clone inherits it; this also resets any
        // pan left by the stereo overload.
        SSS.GetComponent<AudioSource>().panStereo = 0;
        GameObject SSD=Instantiate(SSS);//克隆物体
        SSD.SetActive(true);
        AudioClip TG = Resources.Load("Audios/SoundEffects/挥剑", typeof(AudioClip)) as AudioClip;//读取音频文件
        SSD.GetComponent<AudioSource>().PlayOneShot(TG);//播放
        O.Add(SSD);
        Invoke("DestroyObject",3);//延时销毁
      
        
    }

    /// <summary>
    /// LR of 0 pans left, any other value pans right; the clone plays nothing unless its source
    /// plays on awake.
    /// </summary>
    public void AttackAudio(int LR)
    {
        if (LR==0)
        {
            SSS.GetComponent<AudioSource>().panStereo = -0.7f;//左声道

        }
        else
        {
            SSS.GetComponent<AudioSource>().panStereo = 0.7f;//右声道
        }


        GameObject SSD = Instantiate(SSS);//克隆SSD
        SSD.SetActive(true);
        O.Add(SSD);
        Invoke("DestroyObject", 3);//延时销毁

    }


    private void DestroyObject()
    {
        Debug.Log("Des");
        // Each call removes the oldest clone, and removes one more when more than ten remain, so a
        // backlog shrinks over time.
        if (O.Count>1)
        {
            Object pr =O[1] as GameObject;
            Debug.Log(pr.name);
            Destroy(pr);
            O.RemoveAt(1);
            if (O.Count>10)
            {
                Object pr1 = O[1] as GameObject;
                Destroy(pr1);
                O.RemoveAt(1);
            }
        }
        

      



    }
}
