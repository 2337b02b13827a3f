namespace ZenmeMex.SQLSvr.Common
{
    /// <summary>
    /// A group of work sent to the engine as one unit (a lab session): its id and name, and a copy
    /// without its jobs.
    /// </summary>
    public interface IGroup
    {
        string GroupID { get; set; }

        string Name { get; set; }

        IGroup CloneWithoutJobs();
    }
}
