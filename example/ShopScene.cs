using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does Unity's part for the shop scene: its data, its GameObjects wired as the scene's inspector
/// would, and one frame for each line of input. The program and the tests both build the scene here.
/// </summary>
public class ShopScene
{
    public bool sell;                   //卖出界面，否则是买入界面
    public bool left;                   //点了返回按钮，离开界面
    public MonoBehaviour panel;
    public GameObject panelObject;
    public Dictionary<string, GameObject> parts;
    public List<Dictionary<string, GameObject>> rows = new List<Dictionary<string, GameObject>>();
    public List<ItemData> shop;         //商店出售的物品
    public List<ItemData> goods;        //界面上可选的物品，编号从1开始

    public ShopScene(bool sell)
    {
        this.sell = sell;
        GameData.GetInstance().Money = 1000;
        GameData.GetInstance().StorageFree = 30;
        // index, itemID, name, space, price, picture, number, total price
        ItemListData.listVegetableInStorage = new List<ItemData> { Good(1, 101, "白菜", 1, 0, "baicai", 4, 250), Good(1, 102, "萝卜", 1, 0, "luobo", 0, 0) };
        ItemListData.listZaHuoInStorage = new List<ItemData> { Good(2, 201, "茶叶", 2, 0, "chaye", 3, 100) };
        ItemListData.listGuDongInStorage = new List<ItemData> { Good(3, 301, "花瓶", 5, 0, "huaping", 1, 800) };
        shop = new List<ItemData>
        {
            Good(1, 101, "白菜", 1, 25, "baicai", 10, 0), Good(1, 102, "萝卜", 1, 8, "luobo", 50, 0),
            Good(2, 201, "茶叶", 2, 40, "chaye", 5, 0), Good(3, 301, "花瓶", 5, 300, "huaping", 5, 0),
            Good(3, 302, "铜镜", 3, 500, "tongjing", 0, 0)
        };

        List<ItemData> stored = new List<ItemData>(ItemListData.listVegetableInStorage);
        stored.AddRange(ItemListData.listZaHuoInStorage);
        stored.AddRange(ItemListData.listGuDongInStorage);
        foreach (ItemData item in stored)
        {
            GameObject rowObject = new GameObject("ItemInStorage");
            ItemInStorageController row = rowObject.AddComponent<ItemInStorageController>();
            row.dataInThis = item;
            rows.Add(Wire(row, rowObject));
            rowObject.SendMessage("Start");
        }
        goods = sell ? stored : shop;

        Input.SetKeys();
        panelObject = new GameObject(sell ? "ItemLeftSell" : "ItemLeftBuy");
        if (sell)
        {
            panel = panelObject.AddComponent<ItemLeftSellController>();
        }
        else
        {
            panel = panelObject.AddComponent<ItemLeftController>();
        }
        parts = Wire(panel, panelObject);
        panelObject.SendMessage("Start");
        panelObject.SendMessage("RightSliderGuiLing");
    }

    private static ItemData Good(int index, int itemID, string itemName, int itemSpace, int itemSellPrice, string itemImageName, int itemNumber, float totalPrice)
    {
        return new ItemData { index = index, itemID = itemID, itemName = itemName, itemSpace = itemSpace, itemSellPrice = itemSellPrice, itemImageName = itemImageName, itemNumber = itemNumber, totalPrice = totalPrice };
    }

    // A GameObject for each GameObject field of the behaviour, holding the component that the
    // behaviour reads from it: the quantity slider in whole numbers, whose change calls Huatiao, and
    // the back button, which leaves the screen.
    private Dictionary<string, GameObject> Wire(MonoBehaviour behaviour, GameObject owner)
    {
        Dictionary<string, GameObject> wired = new Dictionary<string, GameObject>();
        foreach (FieldInfo field in behaviour.GetType().GetFields())
        {
            if (field.FieldType != typeof(GameObject))
            {
                continue;
            }
            GameObject part = new GameObject(field.Name);
            if (field.Name == "Slider")
            {
                Slider slider = part.AddComponent<Slider>();
                slider.wholeNumbers = true;
                slider.onValueChanged.AddListener(() => owner.SendMessage("Huatiao"));
            }
            else if (field.Name == "back")
            {
                part.AddComponent<Button>().onClick.AddListener(() => left = true);
            }
            else if (field.Name == "rightSlider")
            {
                part.AddComponent<Scrollbar>();
            }
            else if (field.Name == "tupian" || field.Name == "image")
            {
                part.AddComponent<Image>();
            }
            else if (field.Name != "itemLeft")
            {
                part.AddComponent<Text>();
            }
            field.SetValue(behaviour, part);
            wired[field.Name] = part;
        }
        return wired;
    }

    // One frame: a number picks that good (none where there is no such good), "max" clicks Max,
    // otherwise the line's letters A, D and Q are the keys held. Then Update is sent.
    public void Frame(string line)
    {
        List<KeyCode> keys = new List<KeyCode>();
        int pick;
        if (int.TryParse(line, out pick))
        {
            ItemData good = pick >= 1 && pick <= goods.Count ? goods[pick - 1] : null;
            if (sell)
            {
                ItemLeftSellController sellPanel = (ItemLeftSellController)panel;
                sellPanel.dataInThis = good;
                // The shop buys back at the price it sells for.
                foreach (ItemData offered in shop)
                {
                    if (good != null && offered.itemID == good.itemID)
                    {
                        sellPanel.sellPrice = offered.itemSellPrice;
                    }
                }
            }
            else
            {
                ((ItemLeftController)panel).dataInThis = good;
            }
            panelObject.SendMessage("DisplayItem");
        }
        else if (line == "max")
        {
            panelObject.SendMessage("MaxButton");
        }
        else
        {
            foreach (char c in line.ToLowerInvariant())
            {
                if (c == 'a' || c == 'd' || c == 'q')
                {
                    keys.Add((KeyCode)c);
                }
            }
        }
        Input.SetKeys(keys.ToArray());
        panelObject.SendMessage("Update");
    }

    public static string TextOf(Dictionary<string, GameObject> wired, string field)
    {
        return wired[field].GetComponent<Text>().text;
    }

    public static string PictureOf(Dictionary<string, GameObject> wired, string field)
    {
        Sprite sprite = wired[field].GetComponent<Image>().sprite;
        return sprite ? sprite.name : "none";
    }

    // What the panel shows, or that it is hidden.
    public string Describe()
    {
        if (!parts["itemLeft"].activeSelf)
        {
            return "panel hidden";
        }
        return string.Format("{0} | picture {1} | space {2} | price {3} | stock {4} | average {5} | quantity {6} | {7} {8} | total space {9}",
            TextOf(parts, "itemName"), PictureOf(parts, "tupian"), TextOf(parts, "spaceText"), TextOf(parts, "moneyText"),
            TextOf(parts, "numberText"), TextOf(parts, "junjiaText"), TextOf(parts, "goumaishuliangText"),
            sell ? "revenue" : "cost", TextOf(parts, "qiannowText"), TextOf(parts, "cangkuText"));
    }
}
