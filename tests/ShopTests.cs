/*
 * Checks the buy and sell screens through ShopScene, driving them with Frame lines or by setting
 * the quantity slider, whose change sends Huatiao, and reading back the wired Text, Image, Slider
 * and Scrollbar parts. Each ShopScene constructor resets money to 1000, free storage to 30, the
 * storage lists and the held keys, so every test starts from the same goods. GameObjects made
 * earlier stay in the static list that GameObject.Find searches.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scripts share static state (GameObject.Find, Input, GameData, ItemListData): one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ShopTests
{
    private static string Text(ShopScene scene, string field)
    {
        return ShopScene.TextOf(scene.parts, field);
    }

    private static Slider QuantitySlider(ShopScene scene)
    {
        return scene.parts["Slider"].GetComponent<Slider>();
    }

    /// <summary>
    /// Each line is one frame, in order; Input keeps the previous frame's keys, so whether a key
    /// counts as just pressed depends on the line before.
    /// </summary>
    private static void Frames(ShopScene scene, params string[] lines)
    {
        foreach (string line in lines)
        {
            scene.Frame(line);
        }
    }

    [Fact]
    public void StorageRowShowsTheStoredGood()
    {
        ShopScene scene = new ShopScene(false);
        var row = scene.rows[0];
        Assert.Equal("白菜", ShopScene.TextOf(row, "itemName"));
        Assert.Equal("4", ShopScene.TextOf(row, "number"));
        Assert.Equal("1", ShopScene.TextOf(row, "spacetext"));
        // The stored cabbage has number 4 and total price 250, which is 62.5; the row is expected
        // to show 62.
        Assert.Equal("62", ShopScene.TextOf(row, "goumaijunjiatext"));
        Assert.Equal("baicai", ShopScene.PictureOf(row, "image"));
    }

    [Fact]
    public void BuyPanelOpensHiddenWithTheExplanation()
    {
        ShopScene scene = new ShopScene(false);
        Assert.Equal("均价：仓库中该物品的平均购买价格", Text(scene, "junjiaShuomingText"));
        Assert.False(scene.parts["itemLeft"].activeSelf);
        // The constructor sends RightSliderGuiLing after Start, and the scrollbar is expected at
        // 1.
        Assert.Equal(1, scene.parts["rightSlider"].GetComponent<Scrollbar>().value);
    }

    [Fact]
    public void BuyPanelShowsAGood()
    {
        ShopScene scene = new ShopScene(false);
        // Buy pick 1 is the shop's cabbage at price 25 with stock 10, so the slider max is 10,
        // while the average comes from storage.
        scene.Frame("1");
        Assert.True(scene.parts["itemLeft"].activeSelf);
        Assert.Equal("baicai", ShopScene.PictureOf(scene.parts, "tupian"));
        Assert.Equal("白菜", Text(scene, "itemName"));
        Assert.Equal("1", Text(scene, "spaceText"));
        Assert.Equal("25", Text(scene, "moneyText"));
        Assert.Equal("10", Text(scene, "numberText"));
        Assert.Equal("62", Text(scene, "junjiaText"));
        Assert.Equal(0, QuantitySlider(scene).value);
        Assert.Equal(10, QuantitySlider(scene).maxValue);
    }

    [Fact]
    public void BuyQuantityShowsCostAndSpace()
    {
        ShopScene scene = new ShopScene(false);
        // Pick 3 is tea at price 40 and space 2, so 3 of them cost 120 and take 6.
        scene.Frame("3");
        QuantitySlider(scene).value = 3;
        Assert.Equal("3", Text(scene, "goumaishuliangText"));
        Assert.Equal("120", Text(scene, "qiannowText"));
        Assert.Equal("6", Text(scene, "cangkuText"));
    }

    [Fact]
    public void BuyMaxTakesTheLesserOfWhatTheMoneyAndTheStorageAllow()
    {
        ShopScene scene = new ShopScene(false);
        // Radish at 8 and space 1 allows 125 by the money and 30 by the space, giving 30; the vase
        // at 300 and space 5 allows 3 by the money and 6 by the space, giving 3.
        Frames(scene, "2", "max");
        Assert.Equal("30", Text(scene, "goumaishuliangText"));
        Frames(scene, "4", "max");
        Assert.Equal("3", Text(scene, "goumaishuliangText"));
    }

    [Fact]
    public void BuyKeysMoveTheSliderAndQGoesBack()
    {
        ShopScene scene = new ShopScene(false);
        // GetKeyDown is true only in the first held frame: the first d and the later a are fresh
        // presses, while the second d is only held.
        Frames(scene, "1", "d");
        Assert.Equal(2, QuantitySlider(scene).value);
        scene.Frame("d");
        Assert.Equal(3, QuantitySlider(scene).value);
        scene.Frame("a");
        Assert.Equal(1, QuantitySlider(scene).value);
        Assert.False(scene.left);
        scene.Frame("q");
        Assert.True(scene.left);
    }

    [Fact]
    public void SellPanelOpensHiddenWithTheExplanation()
    {
        ShopScene scene = new ShopScene(true);
        Assert.Equal("均价：仓库中该物品的平均购买价格", Text(scene, "junjiaShuomingText"));
        Assert.False(scene.parts["itemLeft"].activeSelf);
    }

    [Fact]
    public void SellPanelShowsAGoodAtTheShopsPrice()
    {
        ShopScene scene = new ShopScene(true);
        // Sell pick 1 is the stored cabbage, whose own price is 0; Frame copies the shop's 25 for
        // the same itemID, and the slider max is the 4 in storage.
        scene.Frame("1");
        Assert.Equal(0, scene.goods[0].itemSellPrice);
        Assert.Equal("白菜", Text(scene, "itemName"));
        Assert.Equal("baicai", ShopScene.PictureOf(scene.parts, "tupian"));
        Assert.Equal("25", Text(scene, "moneyText"));
        Assert.Equal("4", Text(scene, "numberText"));
        Assert.Equal("62", Text(scene, "junjiaText"));
        Assert.Equal(4, QuantitySlider(scene).maxValue);
    }

    [Fact]
    public void SellQuantityShowsRevenue()
    {
        ShopScene scene = new ShopScene(true);
        // Sell pick 3 is the stored tea, sold at the shop's 40, so 2 of them bring 80.
        scene.Frame("3");
        QuantitySlider(scene).value = 2;
        Assert.Equal("2", Text(scene, "goumaishuliangText"));
        Assert.Equal("80", Text(scene, "qiannowText"));
    }

    [Fact]
    public void SellMaxTakesTheWholeStock()
    {
        ShopScene scene = new ShopScene(true);
        Frames(scene, "1", "max");
        Assert.Equal("4", Text(scene, "goumaishuliangText"));
    }

    [Fact]
    public void SellKeysMoveTheSliderAndQGoesBack()
    {
        ShopScene scene = new ShopScene(true);
        Frames(scene, "1", "d", "d");
        Assert.Equal(3, QuantitySlider(scene).value);
        scene.Frame("a");
        Assert.Equal(1, QuantitySlider(scene).value);
        scene.Frame("q");
        Assert.True(scene.left);
    }

    [Fact]
    public void SummaryHasAZeroSlotForEachDayOfTheWeekAndAddsThem()
    {
        // Seven zero slots are expected, and SaleTotal is expected to sum the set ones: 3 + 4 = 7.
        Summary summary = new Summary();
        Assert.Equal(new[] { 0, 0, 0, 0, 0, 0, 0 }, summary.sellNumber);
        summary.sellNumber[0] = 3;
        summary.sellNumber[6] = 4;
        Assert.Equal(7, summary.SaleTotal);
    }

    [Fact]
    public void AverageComesFromTheStorageListOfTheGoodsCategoryAndIsZeroForNoneStored()
    {
        ShopScene scene = new ShopScene(false);
        // Tea has 3 stored for 100 in all and is expected to show 33; the vase has 1 stored for
        // 800; the radish has none stored and shows 0.
        scene.Frame("3");
        Assert.Equal("33", Text(scene, "junjiaText"));
        scene.Frame("4");
        Assert.Equal("800", Text(scene, "junjiaText"));
        scene.Frame("2");
        Assert.Equal("0", Text(scene, "junjiaText"));
    }

    [Fact]
    public void PanelHidesForNoGoodOrNoStock()
    {
        ShopScene scene = new ShopScene(false);
        // Pick 5 is the bronze mirror with stock 0, and pick 9 is past the five goods, so Frame
        // passes null; both are expected to hide the panel.
        Frames(scene, "1", "5");
        Assert.False(scene.parts["itemLeft"].activeSelf);
        Frames(scene, "1", "9");
        Assert.False(scene.parts["itemLeft"].activeSelf);
    }

    [Fact]
    public void BuyMaxIsHeldToTheStockZeroWhenHiddenAndUnchangedForPriceZero()
    {
        ShopScene scene = new ShopScene(false);
        // Cabbage at 25 allows 40 by the money and 30 by the space, but its stock of 10 caps max
        // at 10.
        Frames(scene, "1", "max");
        Assert.Equal(10, QuantitySlider(scene).value);

        QuantitySlider(scene).value = 4;
        scene.goods[0].itemSellPrice = 0;
        // With the price at 0, max is expected to leave the 4; after pick 5 hides the panel, max
        // is expected to set 0.
        scene.Frame("max");
        Assert.Equal(4, QuantitySlider(scene).value);

        Frames(scene, "5", "max");
        Assert.Equal(0, QuantitySlider(scene).value);
    }

    [Fact]
    public void SellMaxChangesNothingWhenHidden()
    {
        ShopScene scene = new ShopScene(true);
        scene.Frame("1");
        QuantitySlider(scene).value = 2;
        // Sell has four stored goods, so pick 9 passes null and hides the panel; max must then
        // leave the 2.
        Frames(scene, "9", "max");
        Assert.Equal(2, QuantitySlider(scene).value);
    }

    [Fact]
    public void QIsIgnoredWhileAnActiveTextBGExists()
    {
        ShopScene scene = new ShopScene(false);
        // GameObject.Find sees only active objects, so this TextBG blocks Q until it is
        // deactivated; the finally block keeps it from reaching later tests through the static
        // object list.
        GameObject textBG = new GameObject("TextBG");
        try
        {
            scene.Frame("q");
            Assert.False(scene.left);
        }
        finally
        {
            textBG.SetActive(false);
        }
        // The empty frame releases Q, so the next q is a fresh press again; without it, Q would
        // count as still held from the blocked frame.
        Frames(scene, "", "q");
        Assert.True(scene.left);
    }

    [Fact]
    public void ReadCSVGivesNullWhereTheTableLacksTheIdOrTheColumn()
    {
        ReadCSV ui = new ReadCSV();
        // The ui table is read from the Resources folder beside the test program. Each lookup is
        // expected to miss, on the id or on the column, and give null.
        ui.ReadCsv("ui");
        Assert.Null(ui.GetDataByIdAndName(602, "statement"));
        Assert.Null(ui.GetDataByIdAndName(601, "name"));
    }
}
