/*
 * Handles a click on a room row: all ten sibling rows turn white. The clicked row then turns cyan
 * and stores its number in LocalData.RoomNumber, while a second click on it resets the number to
 * 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class LocolHouseUp : MonoBehaviour
{
    public void ImageLocolHouseUp()
    {
        AllImageColorSet();
        // Substring(15) cuts the 15-letter ImageLocalHouse prefix, so ImageLocalHouse7 gives 7.
        if (LocalData.RoomNumber != int.Parse(gameObject.name.Substring(15)))
        {
            gameObject.GetComponent<Image>().color = Color.cyan;
            LocalData.RoomNumber = int.Parse(gameObject.name.Substring(15));
        }
        else
        {
            LocalData.RoomNumber = 0;
        }
    }
    void AllImageColorSet()
    {
        // The rows are siblings; hidden ones are found too.
        for (int j = 0; j < 10; j++)
        {
            transform.parent.Find("ImageLocalHouse" + (j + 1)).GetComponent<Image>().color = Color.white;
        }
    }
}
