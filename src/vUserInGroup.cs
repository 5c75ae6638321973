using NBear.Common;

namespace Sample4
{
    /// <summary>
    /// vUserInGroup
    /// </summary>
    public interface vUserInGroup : IEntity
    {
        /// <summary>
        /// ID
        /// </summary>
        int ID
        {
            // btnAddUsersToGroup filters these rows by ID 2 to check whether user 2 is already in
            // the group.
            get;
            set;
        }

        /// <summary>
        /// Name
        /// </summary>
        string Name
        {
            get;
            set;
        }

        /// <summary>
        /// Age
        /// </summary>
        int Age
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
