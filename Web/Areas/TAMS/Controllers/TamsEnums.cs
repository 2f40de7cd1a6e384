namespace RalleLor.TMS.Web.Areas.TAMS.Controllers
{
    // Codes the TAMS controllers compare with or store, by the names they use. The values follow
    // the numbers the same controllers write and test directly (see each enum).

    /// <summary>
    /// Project type of LoginInfo.ProjectTypeID (1 a single toll plaza, 2 a multi-plaza project),
    /// and the operation-type codes the manual cash-up compares with it: a float return row
    /// carries TAMSOperationTypeID 3, a bleed-off 2, and a lane shift of operation type 2 is a
    /// manual lane.
    /// </summary>
    public enum ProjectType
    {
        SinglePlaza = 1,
        Desktop = 1,
        Plaza = 1,
        MultiPlaza = 2,
        Web = 2,
        Project = 2,
        ManualSingle = 2,
        Token_Bleedoff = 2,
        Token_Issue = 3
    }

    /// <summary>
    /// TAMS sources of a cash process row (TAMSSourceID): 1 cash on plaza, 2 bank withdrawal,
    /// 3 vault assign, 4 bank deposit; and the operation type of a manual lane shift.
    /// </summary>
    public enum OperationType
    {
        CashOnPlaza = 1,
        BankWithdrawl = 2,
        VaultAssign = 3,
        Deposit = 4,
        Manual = 2
    }

    public static class CommonEnum
    {
        public enum OperationType
        {
            Add = 1,
            Edit = 2
        }
    }

    public enum UpdateType
    {
        NoChange = 0,
        Create = 1
    }

    public enum DMLMode
    {
        Insert = 1,
        Update = 2
    }

    /// <summary>The allowTick argument of HelperController.GetAutoIncrementNumber.</summary>
    public enum AutoIncrementType
    {
        TransactionNo = 1
    }

    public enum AutoIncrementColumns
    {
        ShiftTokenHeaders = 1
    }

    /// <summary>TableValue of the lane data-sync list (dtsltableslist) a change marks for the lanes.</summary>
    public enum TAMSOperationTypes
    {
        AssignCashDrawer = 26
    }

    public enum DTSL
    {
        ROSTERMASTER = 28,
        ROSTERDETAIL = 29
    }

    public enum LaneMode
    {
        LaneReset = 30
    }

    /// <summary>General parameter IDs of the float top-up and extend screens.</summary>
    public enum Params
    {
        TokenTopup = 11,
        TokenExtendBefore = 12,
        TokenExtendUserEd = 13
    }

    public enum GeneralParamterType
    {
        IsSystemNormal = 8,
        TransactionDays = 10
    }

    public enum eGeneralParam
    {
        MANUAL_CASHUP_VALIDATE_DAY = 14
    }

    /// <summary>The level argument of CommonLibrary.WriteLog for TAMS lines.</summary>
    public enum Projects
    {
        TAMS = 1
    }

    /// <summary>
    /// Cash-up process states (MTAMSCPID of tamscashupprocessh): 6 shift consolidated, 8 day
    /// consolidated, 9 day de-consolidated, 10 day closed, 11 month closed, 12 re-cash-up.
    /// </summary>
    public enum CPID
    {
        RECASHUP = 12
    }

    public enum ManualCashupProcessStatus
    {
        ReConsolidationPending = 6,
        PartialRecovered = 5
    }

    public enum cControlledPersonnel
    {
        Specialist = 7,
        IncomeCollector = 6
    }

    public enum TMSSourceType
    {
        TAMS = 3
    }

    public enum OperaionType
    {
        SwbLane = 6
    }

    // Values of the lane shift and lane transaction rows a manual transaction writes.
    public enum LaneOptMode { Manual = 2 }
    public enum LaneOptType { Manual = 2 }
    public enum IsCashupDeclared { EnableCashUp = 0 }
    public enum CentralUpdate { NewRecord = 0 }
    public enum LaneTransViolType { TransNonViolation = 0 }
    public enum IsTCCancel { NonCancel = 0 }
    public enum IsOnlinePayment { NonOnline = 0 }
    public enum IsManualPayment { Manual = 1 }
    public enum cIsFakeVoilation { NonFake = 0 }
    public enum cRecommendForBlacklist { UnDecided = 0 }
    public enum IsTagTfd { NormalTransaction = 0 }
    public enum LaneTransEdi { NoEDI = 0 }
    public enum TransactionComplete { Complete = 1 }
}
