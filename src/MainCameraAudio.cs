using UnityEngine;

public class MainCameraAudio : DataSet
{
    // Start is called before the first frame update
    void Start()
    {

        // The stored volume is a 0 to 100 scale; for example 75 becomes 0.75.
        GetComponent<AudioSource>().volume = AudioC*0.01f;
        Application.targetFrameRate = FPs;//返回/设置帧率
    }
}
