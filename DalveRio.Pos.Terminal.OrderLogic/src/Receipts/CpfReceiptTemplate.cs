namespace DalveRio.Pos.Terminal.OrderLogic.Receipts
{
    /// <summary>
    /// RECEIPT_FORMAT type
    /// </summary>
    public enum CpfReceiptTemplate
    {
        /// <summary>
        /// Type Header.
        /// </summary>
        CPF_TYPE_HEADER = 1, // Header template.

        /// <summary>
        /// Subtotal.
        /// </summary>
        CPF_TYPE_SUBTOTAL, // Subtotal template.

        /// <summary>
        /// Footer.
        /// </summary>
        CPF_TYPE_FOOTER, // Footer template.

        /// <summary>
        /// Additional.
        /// </summary>
        CPF_TYPE_ADDITIONAL, // Addition template.

        /// <summary>
        /// Tender.
        /// </summary>
        CPF_TYPE_TENDER, // Tender template.

        /// <summary>
        /// Tender footer.
        /// </summary>
        CPF_TYPE_TENDERFOOT, // Tender footer template.

        /// <summary>
        /// Gift certificate credit.
        /// </summary>
        CPF_TYPE_GA_CREDIT,

        /// <summary>
        /// Type VAT
        /// </summary>
        CPF_TYPE_VAT, // VAT template.

        /// <summary>
        /// Type VAT Category
        /// </summary>
        CPF_TYPE_VAT_CAT // VAT Category template.
    } // RECEIPT_FORMAT type
}
