// Stand-in for the Actipro ActiproSoftware.ComponentModel.DefaultableBoolean: a three-state flag (default, true, false).
namespace ActiproSoftware.ComponentModel
{
    public enum DefaultableBoolean
    {
        Default,
        True,
        False
    }
}
