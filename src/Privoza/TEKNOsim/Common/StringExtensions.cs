namespace Privoza.TEKNOsim.Common;

// -----------------------------------------------------------------------

/// <summary>
/// Extension methods for strings.
/// </summary>
public static class StringExtensions
{
    // -------------------------------------------------------------------

    /// <summary>
    /// Tells whether a string holds no text.
    /// </summary>
    /// <param name="value">The string to check, may be null.</param>
    /// <returns>True iff the string is null or "".</returns>
    public static bool IsEmpty(this string? value)
    {
        return string.IsNullOrEmpty(value);
    }

    // -------------------------------------------------------------------
}

// -----------------------------------------------------------------------
