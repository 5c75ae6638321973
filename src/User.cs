namespace Sample4
{
    /// <summary>
    /// User
    /// </summary>
    public interface User : NBear.Common.IEntity
    {
        /// <summary>
        /// ID
        /// </summary>
        int ID
        {
            // Filled on insert with "ID" named. It is read back through EntityCreateTypeOne.ID to
            // reload the user.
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
    }
}
