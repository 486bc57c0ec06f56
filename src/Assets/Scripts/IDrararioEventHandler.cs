public interface IDrararioEventHandler
{
    void OnEvent(string eventName);

    void OnEvented(int type, string eventName);
}
