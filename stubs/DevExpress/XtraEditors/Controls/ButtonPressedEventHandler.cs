// Stand-in for the DevExpress ButtonPressedEventHandler.
namespace DevExpress.XtraEditors.Controls
{
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);
}
