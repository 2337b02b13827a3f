namespace ZenmeMex.SQLSvr.SQLLab
{
    /// <summary>
    /// The table chosen for browsing changed; aSelectedObject is the chosen table's list item.
    /// </summary>
    public delegate void delegate_BrowseTableChanged(object aSelectedObject);
}
