using System;

namespace RalleLor.TMS.CommonLibrary.Admin.Models
{
    /// <summary>
    /// A type value is keyed by its type and its number within the type
    /// (TypeID, MTTTID), as NHibernate's composite key compares them.
    /// </summary>
    [Serializable]
    public partial class TollXperTTableType
    {
        public override bool Equals(object obj)
        {
            return obj is TollXperTTableType other && other.TypeID == TypeID && other.ID == ID;
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(TypeID, ID);
        }
    }
}
