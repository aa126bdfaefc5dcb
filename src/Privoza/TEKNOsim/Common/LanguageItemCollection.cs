using System.Collections.Generic;

namespace Privoza.TEKNOsim.Common;

// -----------------------------------------------------------------------

/// <summary>
/// The collection of selectable languages, the intermediate language config object that each
/// LanguageItem has as its Parent.
/// </summary>
public class LanguageItemCollection : List<LanguageItem>
{
}

// -----------------------------------------------------------------------
