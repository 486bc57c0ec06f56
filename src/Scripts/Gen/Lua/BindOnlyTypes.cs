// Classes that only SLua.BindCustom names (no other code of the game uses them): declared empty for their bindings.
public class FrameAnimation {}
public class ImageCache {}
public class SnapScroll {}
public class Gradient {}
public class Colors {}
public class SpriteAnimation {}
public class RechargeManager {}
public class LocalMsg {}
public class SpineUI {}
public class Spine3D {}
public class SlotMachine {}
public class RotateEffect {}
public class PressEvent {}
public class SoftMaskScript {}
public class ChannelManager {}
public class SDKInterfaceAndroid {}

// The argument of the Action<LoginResult> callbacks that LuaDelegation converts; nothing reads a member of it.
public class LoginResult {}

namespace Drarario
{
    public class DownloadManager {}
    public class TextMeshProUtils {}
    public class ResourcesUtils {}
    public class TalkingDataGAManager {}
}
