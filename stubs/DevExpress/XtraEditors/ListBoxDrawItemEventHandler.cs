// Stand-in for the DevExpress ListBoxDrawItemEventHandler.
namespace DevExpress.XtraEditors
{
    public delegate void ListBoxDrawItemEventHandler(object sender, ListBoxDrawItemEventArgs e);
}
