using NBear.Common;

namespace Sample4
{
    /// <summary>
    /// vPermissionOfGroup
    /// </summary>
    public interface vPermissionOfGroup : IEntity
    {
        /// <summary>
        /// ID
        /// </summary>
        int ID
        {
            // Same shape as vPermissionOfUser, but with GroupID, so that permissions can be read
            // per group.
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

        /// <summary>
        /// GroupID
        /// </summary>
        int GroupID
        {
            get;
            set;
        }
    }
}
