namespace Sample4
{
    /// <summary>
    /// UserGroup
    /// </summary>
    public interface UserGroup : NBear.Common.IEntity
    {
        /// <summary>
        /// UserID
        /// </summary>
        int UserID
        {
            // Named "UserID" or "GroupID" as the link column, depending on which side is loaded.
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
