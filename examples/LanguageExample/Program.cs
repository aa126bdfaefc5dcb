/*
 * Reads a culture and then resource names from the command line, switches Language to that culture
 * and prints its culture, name and whether Cultures holds it, followed by each name's translation
 * and the day and month names. It then fills a LanguageItemCollection from Language.Cultures,
 * checks the item matching the argument and prints whether each item is current.
 */
using System;
using System.Linq;
using Privoza.TEKNOsim.Common;

namespace LanguageExample;

// -----------------------------------------------------------------------

/// <summary>
/// Sets a culture through Language, translates resource names and chooses a language item.
/// </summary>
public static class Program
{
    // -------------------------------------------------------------------

    public static int Main(string[] args)
    {
        // With no culture argument there is nothing to switch to, so it prints usage and exits
        // with code 1.
        if (args.Length == 0)
        {
            Console.Error.WriteLine("usage: LanguageExample <culture> <resource name>...");
            return 1;
        }

        string culture = args[0];
        Language.SetCulture(culture);
        Console.WriteLine($"Culture: {Language.Instance.Culture}, Name: {Language.Instance.Name}, Contains: {Language.Contains(culture)}");

        foreach (string name in args.Skip(1))
        {
            Console.WriteLine($"{name}: {Language.Instance[name]}");
        }

        Console.WriteLine("Days: " + string.Join(" ", Language.Instance.DayNames));
        Console.WriteLine("Months: " + string.Join(" ", Language.Instance.MonthNames));

        var items = new LanguageItemCollection();
        // Each Cultures entry maps a culture key to a display name, and each item gets the
        // collection as its Parent.
        items.AddRange(Language.Cultures.Select(entry => new LanguageItem(items) { Name = entry.Value, Culture = entry.Key }));
        // A culture missing from Cultures, such as fr-FR, leaves chosen null, so no item is
        // checked.
        LanguageItem? chosen = items.FirstOrDefault(item => item.Culture == culture);
        if (chosen != null)
        {
            chosen.IsChecked = true;
        }

        foreach (LanguageItem item in items)
        {
            Console.WriteLine($"{item.Culture} {item.Name}: IsCurrent {item.IsCurrent}");
        }

        return 0;
    }

    // -------------------------------------------------------------------
}

// -----------------------------------------------------------------------
