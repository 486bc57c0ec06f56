/// <summary>
/// 在 Inspector 中只读显示的字段
/// </summary>
public class ReadOnlyAttribute : System.Attribute
{
}
