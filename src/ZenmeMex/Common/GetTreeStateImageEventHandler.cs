/*
 * Handler signature for image requests; handlers answer by setting NodeImageIndex on the args.
 */
namespace ZenmeMex.Common
{
    public delegate void GetTreeStateImageEventHandler(object sender, GetTreeStateImageEventArgs e);
}
