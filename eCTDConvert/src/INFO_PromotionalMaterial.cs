namespace eCTDConvert.DBBusiness;
/// <summary>
/// Groups the promotional-material keywords of a context of use; all five start empty and invalid,
/// and hasPromo is true as soon as any one of them has a non-empty code.
/// </summary>
public class INFO_PromotionalMaterial
{
    public INFO_keyword PromotionalMaterialType = new INFO_keyword();
    public INFO_keyword PromotionalMaterialAudienceType = new INFO_keyword();
    public INFO_keyword PromotionalDocumentType = new INFO_keyword();
    public INFO_keyword MaterialId = new INFO_keyword();
    public INFO_keyword IssueDate = new INFO_keyword();
    public bool hasPromo
    {
        get
        {
            return PromotionalMaterialType.isValid
                || PromotionalMaterialAudienceType.isValid
                || PromotionalDocumentType.isValid
                || MaterialId.isValid
                || IssueDate.isValid;
        }
    }
}
