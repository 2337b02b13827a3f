namespace ZenmeMex.SQLSvr.Common
{
    /// <summary>
    /// A list of groups (lab sessions) sent to or received from the engine together.
    /// </summary>
    public interface IGroups
    {
        int Count { get; }

        bool AddGroup(IGroup aNewGroup);

        bool RemoveGroup(IGroup aGroup);

        IGroup GetGroup(int Index);

        IGroup GetNewGroup();

        IGroup GetaCloneGroupWithoutJobs(int Index);
    }
}
