/**
 * 支付参数, 由 Lua 填写后交给渠道 SDK
 **/
public class PayParams
{
    public int buyNum;
    public int coinNum;
    public int price;
    public string productId;
    public string productName;
    public string productDesc;
    public string roleId;
    public string roleName;
    public int roleLevel;
    public int serverId;
    public string serverName;
    public int vip;
    public string extension;

    /// <summary>
    /// Create returns a new PayParams whose ints start at 0 and strings at null, giving Lua a
    /// factory it can call.
    /// </summary>
    public static PayParams Create()
    {
        return new PayParams();
    }
}
