namespace RalleLor.TMS.CommonLibrary
{
    public partial class CommonLibrary
    {
        /// <summary>
        /// The operation a page script asks a SaveUpdate action for: 1 add (Create, Save), 2 edit
        /// (Edit, Update).
        /// </summary>
        public enum OperationType
        {
            Create = 1,
            Save = 1,
            Edit = 2,
            Update = 2
        }
    }
}
