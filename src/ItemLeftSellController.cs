/*
 * Drives the detail panel where a sell quantity of one stored item is chosen. It mirrors the
 * purchase panel, with two differences: the unit price comes from the sellPrice field, which must
 * be assigned before DisplayItem or Huatiao runs, and MaxButton selects the whole count.
 * DisplayItem shows or hides the panel and resets the slider, and Huatiao redraws the readouts
 * from it. Update maps Q to the back button and A/D to slider moves, using the Slider that Start
 * caches.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemLeftSellController : MonoBehaviour
{
    public ItemData dataInThis;
    public int indexType;
    /// <summary>
    /// Per-unit price used for the price text and the total; it is read here instead of
    /// dataInThis.itemSellPrice.
    /// </summary>
    public int sellPrice;

    public GameObject tupian;
    public GameObject itemName;
    public GameObject spaceText;
    public GameObject moneyText;
    public GameObject numberText;
    public GameObject goumaishuliangText;
    public GameObject junjiaText;
    public GameObject Slider;
    public GameObject itemLeft;
    public GameObject qiannowText;
    public GameObject cangkuText;
    public GameObject junjiaShuomingText;
    public GameObject back;
    public GameObject rightSlider;

    private Slider slider;
    private ReadCSV ui_csv = new ReadCSV();
    // Use this for initialization
    void Start()
    {
        ui_csv.ReadCsv("ui");
        // Caption text comes from row 601, column "statement", of the "ui" table.
        junjiaShuomingText.GetComponent<Text>().text = ui_csv.GetDataByIdAndName(601, "statement");

        itemLeft.SetActive(false);
        slider = Slider.GetComponent<Slider>();
    }

    // Update is called once per frame
    void Update()
    {
        // The Q shortcut is skipped while any object named TextBG exists in the scene.
        if (!GameObject.Find("TextBG") && Input.GetKeyDown(KeyCode.Q))
        {
            back.GetComponent<Button>().onClick.Invoke();
        }
        if (dataInThis != null && dataInThis.itemNumber > 0 && itemLeft.activeSelf)
        {
            if (Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.D))
            {
                // Held A or D moves about 34 units per second at full axis, scaled by frame time.
                slider.value += Input.GetAxis("Horizontal") * Time.deltaTime * 34f;
            }
            if (Input.GetKeyDown(KeyCode.A))
            {
                // The key-down frame adds a whole step on top, so a single tap moves the slider by
                // at least one.
                slider.value--;
            }
            if (Input.GetKeyDown(KeyCode.D))
            {
                slider.value++;
            }
        }
    }

    public void MaxButton()
    {
        // Sets the slider to the full count, which equals the maxValue set in DisplayItem; nothing
        // happens while the panel is hidden.
        if (itemLeft.activeSelf)
        {
            Slider.GetComponent<Slider>().value = dataInThis.itemNumber;
        }
    }

    public void DisplayItem()
    {
        // A missing or empty item only hides the panel and leaves the old texts.
        if (dataInThis == null || dataInThis.itemNumber <= 0)
        {
            itemLeft.SetActive(false);
        }
        else
        {
            itemLeft.SetActive(true);
            tupian.GetComponent<Image>().sprite = (Resources.Load("Images/items/" + dataInThis.itemImageName, typeof(Sprite)) as Sprite);
            itemName.GetComponent<Text>().text = dataInThis.itemName;
            spaceText.GetComponent<Text>().text = dataInThis.itemSpace.ToString();
            // Shows the externally assigned sellPrice rather than a value from dataInThis.
            moneyText.GetComponent<Text>().text = sellPrice.ToString();
            numberText.GetComponent<Text>().text = dataInThis.itemNumber.ToString();

            //清空slide
            Slider.GetComponent<Slider>().value = 0;
            //设置slider的最大值
            Slider.GetComponent<Slider>().maxValue = dataInThis.itemNumber;


            //计算该物品的卖出均价
            if (dataInThis.index == 1)
            {
                for (int i = 0; i < ItemListData.listVegetableInStorage.Count; i++)
                {
                    //找到该物品对象
                    if (ItemListData.listVegetableInStorage[i].itemID == dataInThis.itemID)
                    {
                        //防止除数为0
                        if (ItemListData.listVegetableInStorage[i].itemNumber > 0)
                        {
                            junjiaText.GetComponent<Text>().text = ((int)ItemListData.listVegetableInStorage[i].JunJia).ToString();
                        }
                        else
                        {
                            junjiaText.GetComponent<Text>().text = "0";
                        }
                    }
                }
            }
            else if (dataInThis.index == 2)
            {
                for (int i = 0; i < ItemListData.listZaHuoInStorage.Count; i++)
                {
                    //找到该物品对象
                    if (ItemListData.listZaHuoInStorage[i].itemID == dataInThis.itemID)
                    {
                        //防止除数为0
                        if (ItemListData.listZaHuoInStorage[i].itemNumber > 0)
                        {
                            junjiaText.GetComponent<Text>().text = ((int)ItemListData.listZaHuoInStorage[i].JunJia).ToString();
                        }
                        else
                        {
                            junjiaText.GetComponent<Text>().text = "0";
                        }
                    }
                }
            }
            else if (dataInThis.index == 3)
            {
                for (int i = 0; i < ItemListData.listGuDongInStorage.Count; i++)
                {
                    //找到该物品对象
                    if (ItemListData.listGuDongInStorage[i].itemID == dataInThis.itemID)
                    {
                        //防止除数为0
                        if (ItemListData.listGuDongInStorage[i].itemNumber > 0)
                        {
                            junjiaText.GetComponent<Text>().text = ((int)ItemListData.listGuDongInStorage[i].JunJia).ToString();
                        }
                        else
                        {
                            junjiaText.GetComponent<Text>().text = "0";
                        }
                    }
                }
            }
        }

    }

    public void Huatiao()
    {
        // With slider value q, shows q, q times itemSpace and q times sellPrice; for example, q 4
        // at space 1 and price 15 shows 4, 4 and 60.
        goumaishuliangText.GetComponent<Text>().text = Slider.GetComponent<Slider>().value.ToString();
        cangkuText.GetComponent<Text>().text = (Slider.GetComponent<Slider>().value * dataInThis.itemSpace).ToString();
        qiannowText.GetComponent<Text>().text = (Slider.GetComponent<Slider>().value * sellPrice).ToString();
    }
}
