/*
 * The texts the forms show, in English; replacing Current gives the forms translated texts.
 */
namespace Obsalin;

public class CT
{
    /// <summary>
    /// Settable and shared by every form: the tests replace it before opening a dialog, then
    /// restore it so that later tests see English again.
    /// </summary>
    public static CT Current { get; set; } = new();

    public string Options { get; set; } = "Options";
    public string Filters { get; set; } = "Filters";
    public string Login { get; set; } = "Login";
    public string Username { get; set; } = "Username";
    public string Password { get; set; } = "Password";
    public string IsSaveOnlyHasPhone { get; set; } = "Save only ads with a phone number";
    public string Interval { get; set; } = "Interval";
    public string GetList { get; set; } = "Get list";
    public string GetDetail { get; set; } = "Get detail";
    public string NextPage { get; set; } = "Next page";
    public string Seconds { get; set; } = "seconds";
    /// <summary>
    /// Label for the blocked-URL list, which is saved with its trailing semicolon dropped.
    /// </summary>
    public string FilterBlockedUrls { get; set; } = "Blocked URLs (separated by ;)";
    public string ResetDefault { get; set; } = "Reset default";
    /// <summary>
    /// Shown after the country-coded initials in the phone preview, following a full-width
    /// semicolon.
    /// </summary>
    public string PhoneInitial { get; set; } = "phone numbers starting with these are kept";
}
