using UnityEngine.SceneManagement;
using UnityEngine;
using System.Collections;

public class SStartScene : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Field of view narrows 1 degree per fixed step until the menu loads after 2 s.
        StartCoroutine(Wait(2f));
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        GetComponent<Camera>().fieldOfView = GetComponent<Camera>().fieldOfView - 1;
    }
    IEnumerator Wait(float t)
    {
        yield return new WaitForSeconds(t);
        SceneManager.LoadScene("StartScene");
    }
}
