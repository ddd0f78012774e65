/*
 * Plays attack sounds by cloning the template object SSS and removing the clones after a delay.
 * The static list clones is shared by all instances: index 0 holds the template and later entries
 * hold clones in creation order.
 */
using System.Collections;
using UnityEngine;

public class PlayerAudio : MonoBehaviour
{

    public GameObject SSS;
    private static ArrayList clones = new ArrayList();
    // Start is called before the first frame update
    void Start()
    {
        // A template named TextGameTMP leaves the shared list as it is; any other name resets the
        // list so this template sits at index 0.
        if (SSS.name != "TextGameTMP")
        {
            clones.Clear();
            clones.Add(SSS);

        }
        
        
        // SoundC is a percentage, so 50 gives a volume of 0.5.
        SSS.GetComponent<AudioSource>().volume = DataSet.SoundC*0.01f;
        


    }

    public void AttackAudio()
    {
        // The pan is set on the template before Instantiate so the clone copies it; 0 centres the
        // sound.
        SSS.GetComponent<AudioSource>().panStereo = 0;
        GameObject clone=Instantiate(SSS);//克隆物体
        clone.SetActive(true);
        AudioClip clip = Resources.Load("Audios/SoundEffects/挥剑", typeof(AudioClip)) as AudioClip;//读取音频文件
        clone.GetComponent<AudioSource>().PlayOneShot(clip);//播放
        clones.Add(clone);
        Invoke("DestroyObject",3);//延时销毁
      
        
    }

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


        GameObject clone = Instantiate(SSS);//克隆clone
        clone.SetActive(true);
        clones.Add(clone);
        Invoke("DestroyObject", 3);//延时销毁

    }


    private void DestroyObject()
    {
        Debug.Log("Des");
        // Each call removes the oldest clone at index 1 and keeps the template at index 0. If more
        // than 10 entries remain afterwards, a second clone is removed.
        if (clones.Count>1)
        {
            Object oldest =clones[1] as GameObject;
            Debug.Log(oldest.name);
            Destroy(oldest);
            clones.RemoveAt(1);
            if (clones.Count>10)
            {
                Object nextOldest = clones[1] as GameObject;
                Destroy(nextOldest);
                clones.RemoveAt(1);
            }
        }
        

      



    }
}
