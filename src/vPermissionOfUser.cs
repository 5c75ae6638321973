using NBear.Common;

namespace Sample4
{
    /// <summary>
    /// vPermissionOfUser
    /// </summary>
    public interface vPermissionOfUser : IEntity
    {
        /// <summary>
        /// ID
        /// </summary>
        int ID
        {
            // Row read by SelectMany for a loaded user: the permission columns plus UserID, the
            // named link column.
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
        /// UserID
        /// </summary>
        int UserID
        {
            get;
            set;
        }
    }
}
