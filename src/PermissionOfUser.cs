namespace Sample4
{
    /// <summary>
    /// PermissionOfUser
    /// </summary>
    public interface PermissionOfUser : NBear.Common.IEntity
    {
        /// <summary>
        /// PermissionID
        /// </summary>
        int PermissionID
        {
            // Form1 sets only PermissionID. UserID is the column named when the OneToMany is
            // built.
            get;
            set;
        }

        /// <summary>
        /// UserID
        /// </summary>
        int UserID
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
