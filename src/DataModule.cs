/*
 * Keeps one set of the player's data access objects in a singleton that is created lazily.
 * Instance builds the DataModule on its first call and returns that same object afterwards. Each
 * getter returns the field that was made along with it.
 */
using zillionaire.module.dice;
using zillionaire.module.friends;
using zillionaire.module.herocard;
using zillionaire.module.item;
using zillionaire.module.main;
using zillionaire.module.shop;
using zillionaire.module.task;

#region DataModule
/// <summary>
/// Holds the player's data access objects; each is created once and kept for the whole game.
/// 
/// 玩家数据
/// </summary>
public class DataModule
{
    /// <summary>
    /// The field initializers run in the private constructor, which means on the first Instance
    /// call.
    /// </summary>
    private UserDAO mySelfDAO = new UserDAO();
    private HeroDAO myHeroDAO = new HeroDAO();
    private ItemDAO myItemDAO = new ItemDAO();
    private DiceDAO myDiceDAO = new DiceDAO();
    private FriendsDAO myFriendDAO = new FriendsDAO();
    /// <summary>
    /// The mail DAO is obtained from MailDAO.Instance() rather than constructed here like the
    /// others.
    /// </summary>
    private MailDAO myMailDAO = MailDAO.Instance();
    private RankDAO myRankDAO = new RankDAO();
    private ShopDAO myShopDAO = new ShopDAO();
    private TaskDAO myTaskDAO = new TaskDAO();

    #region Singleton realization

    private static DataModule instance = null;
    private DataModule()
    {
    }

    /// <summary>
    /// The first call creates the module; every later call returns the same instance.
    /// </summary>
    public static DataModule Instance()
    {
        if (instance == null)
        {
            instance = new DataModule();
        }
        return instance;
    }

    #endregion

    public UserDAO MySelfDAO
    {
        get { return mySelfDAO; }
    }

    public HeroDAO MyHeroDAO
    {
        get { return myHeroDAO; }
    }

    public ItemDAO MyItemDAO
    {
        get { return myItemDAO; }
    }

    public DiceDAO MyDiceDAO
    {
        get { return myDiceDAO; }
    }

    public FriendsDAO MyFriendDAO
    {
        get { return myFriendDAO; }
    }

    public MailDAO MyMailDAO
    {
        get { return myMailDAO; }
    }

    public RankDAO MyRankDAO
    {
        get { return myRankDAO; }
    }

    public ShopDAO MyShopDAO
    {
        get { return myShopDAO; }
    }

    public TaskDAO MyTaskDAO
    {
        get { return myTaskDAO; }
    }
}
#endregion
