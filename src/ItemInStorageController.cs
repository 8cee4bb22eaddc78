/*
 * Fills one storage-list row from dataInThis, once in Start: name, count, space, the average unit
 * price truncated to an integer, and the sprite loaded from Resources under Images/items. Later
 * edits to dataInThis are not redrawn.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemInStorageController : MonoBehaviour
{
    public GameObject itemName;                 //物品名称
    public GameObject number;                   //该物品的数量
    public GameObject spacetext;
    public GameObject goumaijunjiatext;

    public ItemData dataInThis = new ItemData();
    public GameObject image;

    void Start()
    {
        itemName.GetComponent<Text>().text = dataInThis.itemName;
        number.GetComponent<Text>().text = dataInThis.itemNumber.ToString();
        spacetext.GetComponent<Text>().text = dataInThis.itemSpace.ToString();
        goumaijunjiatext.GetComponent<Text>().text = ((int)dataInThis.JunJia).ToString();

        image.GetComponent<Image>().sprite = (Resources.Load("Images/items/" + dataInThis.itemImageName, typeof(Sprite)) as Sprite);
    }
    void Update()
    {

    }
}
