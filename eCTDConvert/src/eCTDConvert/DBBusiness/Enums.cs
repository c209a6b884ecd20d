/*
 * Enumerations for the submission tree: current or cumulative view, lifecycle operations and
 * lifecycle statuses, metadata status, and the kind of each tree node.
 */
namespace eCTDConvert.DBBusiness
{
    #region Tree

    public enum ViewType
    {
        Current,
        Cumulative,
    }

    public enum LifecycleOperation
    {
        Active,
        Suspended,
        Replace,
        Append,
    }

    public enum LifecycleStatus
    {
        Current,
        Suspended,
        Replaced,
        NA,
        Appended,
    }

    public enum MetadataStatus
    {
        Active,
        Suspended,
        Update
    }

    /// <summary>
    /// Values are explicit and banded by tens: 10s for submission level, 20s for sections, 30s for
    /// study and file items, 40s for cross links, 50s for folders, 60s for NeeS, then 90, 100 and
    /// 110. Stored or compared numbers therefore stay the same even if members are reordered.
    /// </summary>
    public enum NodeType
    {
        Region = 0,
        SubmissionType = 10,
        Sequence = 11,
        StudyCategory = 12,
        Metadata = 13,
        Section = 20,
        GroupSection = 21,
        ContextGroup = 22,
        CrossLinkSection = 23,
        PIDocument = 24,
        Territory = 25,
        TerritorialAuthority = 26,
        Error = 27,
        ErrorCou = 28,
        StudyID_StudyTitle = 30,
        DocumentType = 31,
        SiteID = 32,
        File = 33,
        Cross = 40,
        CrossCou = 41,
        CrossSeq = 42,
        CrossRegion = 43,
        SectionAttrSeq = 44,
        CrossLinkCou = 45,
        Folder = 50,
        NeeSRegion = 60,
        NeeSFolder = 61,
        NeeSDoc = 62,
        Group = 90,
        Cou = 100,
        SplComponents = 110,
    }

    #endregion
}
