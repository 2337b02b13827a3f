// Stand-in for the DevExpress SerializableAppearanceObject: an appearance kept in designer code.
namespace DevExpress.Utils
{
    public class SerializableAppearanceObject : AppearanceObject
    {
    }
}
