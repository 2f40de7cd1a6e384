/*
 * Gathers the FASTag-related models: the plaza's interface version, the parts that build a plaza's
 * image path, the general lookup list in mtollxperttabletype, and the acquirer-bank settings in
 * mfastagbank. The lookup rows are keyed by TypeID and MTTTID together, so the same ID can repeat
 * under different types. The bank row uses a FastagBankID that the caller assigns, and its map
 * ends by calling MapBase, as the Plaza and Project maps do.
 */
using System;
using System.Collections.Generic;
using FluentNHibernate.Mapping;
using NHibernate;

namespace RalleLor.TMS.CommonLibrary.Admin.Models
{
    public partial class Plaza
    {
        /// <summary>The FASTag interface version of the plaza ("2.4" or "2.5").</summary>
        public virtual string FastagConfiguration { get; set; }
    }

    public partial class GetPlazaPath
    {
        /// <summary>
        /// The server address and the project and plaza short names that, together, name a plaza's
        /// image folder.
        /// </summary>
        public virtual string ServerIPAddress { get; set; }
        public virtual string ProjectShortName { get; set; }
        public virtual string PlazaShortName { get; set; }

        /// <summary>Image path parts of a plaza: {0} plaza.</summary>
        public static readonly string SqlPath = RalleLor.TMS.CommonLibrary.FasTag.FastagTransaction.getPlazaPath;
    }

    /// <summary>
    /// A value of a general lookup list: TypeID 39 holds the image folder names (front, rear,
    /// side, profiler) in ShortDesc.
    /// </summary>
    public partial class ShowTollXperTTableType
    {
        /// <summary>
        /// The base type carries only the two text columns; TollXperTTableType adds Value and is
        /// the type that is mapped.
        /// </summary>
        public virtual string ShortDesc { get; set; }
        public virtual string Description { get; set; }
    }

    public partial class TollXperTTableType : ShowTollXperTTableType
    {
        public virtual int Value { get; set; }
    }

    public class TollXperTTableTypeMapping : ClassMap<TollXperTTableType>
    {
        public TollXperTTableTypeMapping()
        {
            Table("mtollxperttabletype");
            // Composite key: TypeID picks the list and MTTTID the entry within it. A lookup by ID
            // alone is ambiguous without TypeID, and the property ID is stored in the column
            // MTTTID.
            CompositeId().KeyProperty(x => x.TypeID).KeyProperty(x => x.ID, "MTTTID");
            Map(x => x.Value);
            Map(x => x.ShortDesc);
            Map(x => x.Description);
            Map(x => x.Active);
            Map(x => x.IsEditable);
            Map(x => x.IsView);
            Map(x => x.ImagePath);
            Map(x => x.IsApproved);
            Map(x => x.AddedBy);
            Map(x => x.AddedDate);
            Map(x => x.ModifyBy);
            Map(x => x.ModifyDate);
            Map(x => x.ApprovedBy);
            Map(x => x.ApprovedDate);
        }
    }

    /// <summary>
    /// The acquirer bank of the plaza; TollZoneID starts each FASTag transaction number.
    /// </summary>
    public partial class FastagBank : BaseClass
    {
        public virtual string TollZoneID { get; set; }
    }

    public class FastagBankMapping : ClassMap<FastagBank>
    {
        public FastagBankMapping()
        {
            Table("mfastagbank");
            // FastagBankID is assigned, not generated, so the caller sets ID before saving a new
            // bank row.
            Id(x => x.ID).Column("FastagBankID").GeneratedBy.Assigned();
            Map(x => x.PlazaID);
            Map(x => x.TollZoneID);
            Map(x => x.ProjectID);
            Map(x => x.CPlazaID);
            Map(x => x.AcquirerID);
            Map(x => x.AgencyCode);
            Map(x => x.BankAPIPublicKeyPath);
            Map(x => x.BankName);
            Map(x => x.BankSFTPPublicKey);
            Map(x => x.BlacklistFilepath);
            Map(x => x.DecryptBlacklistFilepath);
            Map(x => x.DecryptDiscountFilePath);
            Map(x => x.DecryptFinalDiscountFilePath);
            Map(x => x.DecryptFinalReconfilep);
            Map(x => x.DecryptFinalVioReconFilePath);
            Map(x => x.DecryptFinalblacklistFilePath);
            Map(x => x.DecryptTreconFilePath);
            Map(x => x.DecryptvioreconFilepath);
            Map(x => x.DiscountFilePath);
            Map(x => x.FingPrintKey);
            Map(x => x.HeaderFileElement);
            Map(x => x.LaneImageProcessFilePath);
            Map(x => x.LaneImageUnprocessFilepath);
            Map(x => x.OrgID);
            Map(x => x.PortNo);
            Map(x => x.PrivateKeypath);
            Map(x => x.PrivateKeypwd);
            Map(x => x.PublicKeyPath);
            Map(x => x.RallelorAPIPrivateKeyPath);
            Map(x => x.RallelorAPIPublicKeyPath);
            Map(x => x.ReconFilePath);
            Map(x => x.SFTPViolationPath);
            Map(x => x.SSLCertificatePath);
            Map(x => x.SftpAddress);
            Map(x => x.SftpFolderName);
            Map(x => x.SftpPwd);
            Map(x => x.SftpUserName);
            Map(x => x.SshPrivateKeyPassphrase);
            Map(x => x.SshPrivateKeyPath);
            Map(x => x.TranFilePath);
            Map(x => x.TranencFilePath);
            Map(x => x.TransentFilePath);
            Map(x => x.VioreconFilepath);
            // Adds the columns that MapBase maps after the bank-specific ones.
            this.MapBase();
        }
    }
}
