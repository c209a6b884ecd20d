/*
 * Groups five promotional-material keywords; hasPromo is false only when none of the five is
 * valid.
 */
namespace eCTDViewer4.DBBusiness
{
    public class INFO_PromotionalMaterial
    {
        public INFO_keyword PromotionalMaterialType = new INFO_keyword();

        public INFO_keyword PromotionalMaterialAudienceType = new INFO_keyword();

        public INFO_keyword PromotionalDocumentType = new INFO_keyword();

        public INFO_keyword MaterialId = new INFO_keyword();

        public INFO_keyword IssueDate = new INFO_keyword();

        public bool hasPromo => PromotionalMaterialType.isValid || PromotionalMaterialAudienceType.isValid || PromotionalDocumentType.isValid || MaterialId.isValid || IssueDate.isValid;
    }
}
