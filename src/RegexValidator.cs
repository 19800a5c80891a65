/// <summary>
/// Holds regex patterns for an email shape and a two-letter uppercase country code.
/// </summary>
internal class RegexValidator
{
    #region Constants

    public const string Email = @"^.+@.+\..+$";
    
    public const string CountryCode = @"^[A-Z]{2}$";

    #endregion Constants
}
