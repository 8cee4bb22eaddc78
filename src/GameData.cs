/// <summary>
/// The game's state that the shop screens read; one instance for the game.
/// </summary>
public class GameData
{
    private static GameData instance;

    public int Money;                   //玩家现有的钱
    public int StorageFree;             //仓库剩余空间
    public int SellNumberDay = 7;       //每周的天数（每天记录一次售出数量）

    public static GameData GetInstance()
    {
        if (instance == null)
        {
            instance = new GameData();
        }
        return instance;
    }
}
