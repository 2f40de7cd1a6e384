namespace RalleLor.TMS.Web.Models
{


    public class Page
    {
        #region Other Enumerations

        /// <summary>
        /// Purpose: PageName are containes the list of pages that are used in Admin module and configuration module.
        /// </summary>
        public enum PageName
        {
            Country = 0,
            State = 1,
            District = 2,
            City = 3
        }

        #endregion
    }
}
