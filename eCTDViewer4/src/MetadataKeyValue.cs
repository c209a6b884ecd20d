#pragma warning disable 1591
/// <summary>
/// The fields are static readonly rather than const, so every use reads the field at run time.
/// Because the class is internal, only code in its own assembly can reach them.
/// </summary>
internal class MetadataKeyValue
{
    /// <summary>
    /// Each label is plain text, which may contain spaces, hyphens or parentheses, so any
    /// comparison against displayed text must match the whole string exactly.
    /// </summary>
    public static readonly string Address = "Address";
    public static readonly string ApplicationDescription = "Application Description";
    public static readonly string ApplicationNumber = "Application Number";
    public static readonly string ApplicationReference = "Application Reference";
    /// <summary>
    /// The field name and its text are spelled the same way, so a lookup by label must use this
    /// exact string rather than a corrected form.
    /// </summary>
    public static readonly string AplicationReferenceReason = "Aplication Reference Reason";
    public static readonly string ApplicationReferences = "Application References";
    public static readonly string ApplicationType = "Application Type";
    public static readonly string Applicant = "Applicant";
    /// <summary>
    /// ReviewApplicant has the same text as Applicant, so a lookup keyed by label text sees both as
    /// one entry, and only the field name tells them apart.
    /// </summary>
    public static readonly string ReviewApplicant = "Applicant";
    public static readonly string CategoryEvent = "Category Event";
    public static readonly string CompanyName = "Company Name";
    public static readonly string Contact = "Contact";
    public static readonly string ContactName = "Contact Name";
    public static readonly string ContactStatus = "Contact Status";
    public static readonly string ContactTelecom = "Contact Telecom";
    public static readonly string ContactType = "Contact Type";
    public static readonly string Contacts = "Contacts";
    public static readonly string DrugName = "Drug Name";
    public static readonly string EffectiveTime = "Effective Time";
    public static readonly string Email = "Email";
    public static readonly string Envelope = "Envelope";
    public static readonly string GroupSubmissions = "Group Submissions";
    public static readonly string InformationRecipient = "Information Recipient";
    public static readonly string IngredientSubstance = "Ingredient Substance";
    public static readonly string IngredientSubstanceNameType = "Ingredient Substance Name Type";
    public static readonly string InitialSubmissionType = "Initial Submission Type";
    public static readonly string ManufactureProduct = "Manufacture Product";
    public static readonly string ManufacturedProductForm = "Manufactured Product Form";
    public static readonly string Metadata = "Metadata";
    public static readonly string NationalProcedureNumber = "National Procedure Number";
    public static readonly string NationalProcedureNumbers = "National Procedure Numbers";
    public static readonly string ProcedureNumber = "Procedure Number";
    public static readonly string ProcedureType = "Procedure Type";
    public static readonly string Product = "Product";
    public static readonly string ProductType = "Product Type";
    public static readonly string ProductNumber = "Product Number";
    public static readonly string ProductCategory = "Product Category";
    public static readonly string Recipient = "Recipient";
    public static readonly string RegulatoryStatus = "Regulatory Status";
    /// <summary>
    /// Unlike its field name, this text carries "(s)", so a match must include the parentheses.
    /// </summary>
    public static readonly string RelatedSequences = "Related Sequence(s)";
    public static readonly string Review = "Review";
    public static readonly string ReviewStatus = "Review Status";
    public static readonly string SequenceNumber = "Sequence Number";
    public static readonly string SubmissionGroup = "Submission Group";
    public static readonly string SubmissionMode = "Submission Mode";
    public static readonly string SubmissionType = "Submission Type";
    public static readonly string SubmissionUnitDescription = "Submission Unit Description";
    public static readonly string SubmissionUnitType = "Submission Unit Type";
    public static readonly string TelephoneNumber = "Telephone Number";
    /// <summary>
    /// INN is used unchanged as both field name and label text, as are AAN and Code further down.
    /// </summary>
    public static readonly string INN = "INN";
    public static readonly string InventedName = "Invented Name";
    public static readonly string SubmissionID = "Submission ID";
    public static readonly string SubmissionDate = "Submission Date";
    public static readonly string Identifier = "Identifier";
    public static readonly string SubmissionObjective = "Submission Objective";
    /// <summary>
    /// The tier labels run from Tier1 to Tier5 with no space before the digit. For example,
    /// appending 3 to "Submission Type Tier" gives "Submission Type Tier3", while appending 6 gives
    /// text that matches none of these fields.
    /// </summary>
    public static readonly string SubmissionTypeTier1 = "Submission Type Tier1";
    public static readonly string SubmissionTypeTier2 = "Submission Type Tier2";
    public static readonly string SubmissionTypeTier3 = "Submission Type Tier3";
    public static readonly string SubmissionTypeTier4 = "Submission Type Tier4";
    public static readonly string SubmissionTypeTier5 = "Submission Type Tier5";
    public static readonly string Name = "Name";
    public static readonly string CorporateCertificationAuthority = "Corporate Certification Authority";
    /// <summary>
    /// PhoneNumber and TelephoneNumber are separate labels with different text, just as Email and
    /// EmailAddress are, so each pair gives two distinct keys.
    /// </summary>
    public static readonly string PhoneNumber = "Phone Number";
    public static readonly string DrugPermitLicense = "Drug Permit License";
    public static readonly string PreAssignedApplicationNumber = "Pre-Assigned Application Number";
    public static readonly string Code = "Code";
    public static readonly string AAN = "AAN";
    public static readonly string Agency = "Agency";
    public static readonly string SubmissionNumber = "Submission Number";
    public static readonly string EmailAddress = "Email Address";
}
