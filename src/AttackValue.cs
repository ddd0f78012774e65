/*
 * Shows a floating damage number. WhenHit or WhenHitEx writes the damage negated (25 shows -25)
 * and schedules DesT to destroy the object after 0.5 s or 1 s, while Update makes it drift up and
 * grow.
 */
using UnityEngine;
using TMPro;

public class AttackValue : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Instantiated copies get a (Clone) suffix, so only copies move and the original stays
        // still.
        if (this.name != "TextAttackValue")
        {
            FadeAway();
        }
    }

    public void WhenHit(float damage)
    {
        gameObject.GetComponent<TMP_Text>().text = (-1f * damage).ToString();
        Invoke("DesT", 0.5f);
    }

    public void WhenHitEx(float damage)
    {
        gameObject.GetComponent<TMP_Text>().text = (-1f * damage).ToString();
        Invoke("DesT", 1);
    }

    private void FadeAway()
    {
        this.transform.Translate(Vector3.up * Time.deltaTime * 0.5f, Space.World);
        GetComponent<TMP_Text>().fontSize += Time.deltaTime;
    }

    void DesT()
    {
        Destroy(gameObject);
    }
}
