/*
 * Wraps an OlxUserData instance under a single property named data.
 */
namespace Obsalin;

public class OlxUser
{
    public OlxUserData data { get; set; }
}
