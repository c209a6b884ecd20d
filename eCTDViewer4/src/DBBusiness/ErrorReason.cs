/*
 * Why an error node was made: a suspended context of use whose id matches nothing, a context of
 * use whose section code matches nothing, or a document that no context of use references.
 */
namespace eCTDViewer4.DBBusiness
{
    public enum ErrorReason
    {
        Id,
        Code,
        NotReferenced,
    }
}
