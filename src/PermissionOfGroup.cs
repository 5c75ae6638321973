namespace Sample4
{
    /// <summary>
    /// PermissionOfGroup
    /// </summary>
    public interface PermissionOfGroup : NBear.Common.IEntity
    {
        /// <summary>
        /// PermissionID
        /// </summary>
        int PermissionID
        {
            // Pairs a permission with a group, the group-side counterpart of PermissionOfUser.
            get;
            set;
        }

        /// <summary>
        /// GroupID
        /// </summary>
        int GroupID
        {
            get;
            set;
        }

        /// <summary>
        /// Desc
        /// </summary>
        string Desc
        {
            get;
            set;
        }
    }
}
