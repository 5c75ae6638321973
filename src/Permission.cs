namespace Sample4
{
    /// <summary>
    /// Permission
    /// </summary>
    public interface Permission : NBear.Common.IEntity
    {
        /// <summary>
        /// ID
        /// </summary>
        int ID
        {
            // PermissionOfUser.PermissionID holds this value. The test button links permissions 8
            // and 10.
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
