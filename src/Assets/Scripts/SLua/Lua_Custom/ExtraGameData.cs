/**
 * 上报给渠道 SDK 的角色数据; dataType 为 TYPE_* 之一
 **/
public class ExtraGameData
{
    /// <summary>
    /// Plain data for the role report: dataType holds one of the TYPE_ codes 1 to 5, and Create
    /// returns a new instance with every field at its default.
    /// </summary>
    public const int TYPE_SELECT_SERVER = 1;
    public const int TYPE_CREATE_ROLE = 2;
    public const int TYPE_ENTER_GAME = 3;
    public const int TYPE_LEVEL_UP = 4;
    public const int TYPE_EXIT_GAME = 5;

    public int dataType;
    public string roleID;
    public string roleName;
    public int roleLevel;
    public int serverID;
    public string serverName;
    public int moneyNum;
    public int roleCreateTime;
    public int roleLevelUpTime;
    public int vip;

    /// <summary>
    /// Fields start at 0 or null and must be set by the caller.
    /// </summary>
    public static ExtraGameData Create()
    {
        return new ExtraGameData();
    }
}
