using System.Collections.Generic;

/// <summary>
/// The goods in storage, one list for each category (ItemData.index 1, 2 and 3).
/// </summary>
public class ItemListData
{
    public static List<ItemData> listVegetableInStorage = new List<ItemData>();    //仓库里的蔬菜
    public static List<ItemData> listZaHuoInStorage = new List<ItemData>();        //仓库里的杂货
    public static List<ItemData> listGuDongInStorage = new List<ItemData>();       //仓库里的古董
}
