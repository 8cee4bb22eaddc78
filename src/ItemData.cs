/*
 * Holds one goods entry: its category, identity, space, price range, image name, and a running
 * quantity and total value from which an average unit price is derived.
 */
using UnityEngine;

public class ItemData
{
    public int index;                   //第几类物品（每一类表格数据格式不一样）
    public int itemID;                  //物品的唯一识别码
    public string itemName;             //物品的名字
    public int itemSpace;               //物品占用的空间
    public int minPrice;                //物品的最低价格
    public int maxPrice;                //物品的最高价格
    public int itemSellPrice;           //房间里固定获取的价格
    public string itemImageName;        //物品图片
    public int itemNumber;              //物品数量
    public float totalPrice;            //该物品总价值

    public string des;                  //物品描述  

    public ItemData()
    {

    }
    //在货物列表里读取到的平均单价（均价）
    public float JunJia
    {
        get 
        {
            // Float division, so a total of 10 over 3 items gives about 3.33; a zero count gives
            // infinity or NaN, which is why callers check itemNumber first.
            return totalPrice / itemNumber;
        }
    }
}
