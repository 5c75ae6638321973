namespace Sample4
{
    /// <summary>
    /// Group
    /// </summary>
    public interface Group : NBear.Common.IEntity
    {
        /// <summary>
        /// ID
        /// </summary>
        int ID
        {
            // UserGroup.GroupID holds this value. The sample reads groups 1 and 2 by it.
            get;
            set;
        }

        /// <summary>
        /// Title
        /// </summary>
        string Title
        {
            get;
            set;
        }

        /// <summary>
        /// ParentID
        /// </summary>
        int ParentID
        {
            get;
            set;
        }
    }
}
