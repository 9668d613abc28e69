namespace DalveRio.Pos.Terminal.Transactions
{
    /// <summary>
    /// Fault codes of the POS service that are not tied to one order rule.
    /// </summary>
    public enum POSServiceFaultMessageCode
    {
        /// <summary>
        /// A value breaks a business rule, such as a field longer than allowed.
        /// </summary>
        GenericBusinessRuleViolation = 100,
    }
}
