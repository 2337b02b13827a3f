// Stand-in for the DevExpress SelectionChangedEventHandler.
namespace DevExpress.Data
{
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}
