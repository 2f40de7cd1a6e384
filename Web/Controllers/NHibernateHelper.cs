namespace RalleLor.TMS.Web
{
    /// <summary>
    /// The controllers open sessions through NHibernateHelper without importing
    /// RalleLor.TMS.CommonLibrary.Helper; every controller namespace lies under RalleLor.TMS.Web,
    /// so this name is found first and hands on to the library's helper.
    /// </summary>
    public static class NHibernateHelper
    {
        public static NHibernate.ISession OpenSession()
        {
            return RalleLor.TMS.CommonLibrary.Helper.NHibernateHelper.OpenSession();
        }
    }
}
