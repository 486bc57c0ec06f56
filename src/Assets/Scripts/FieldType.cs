/// <summary>
/// LuaProxy 绑定字段的组件类型
/// </summary>
public enum FieldType
{
    /// <summary>
    /// LuaProxy maps each value to a component type. A new value needs an entry there as well, or
    /// binding throws.
    /// </summary>
    LuaProxy,
    Text,
    Image,
    Button,
    ScrollRect,
    Transfrom,
    Toggle,
    Slider,
    InputField,
    LazyImage,
    LazyEntityImage,
    Animator,
    CanvasGroup,
    ButtonEx,
    Label,
}
