/*
 * Drives the process-wide Language singleton through SetCulture and LanguageItem.IsChecked and
 * asserts the resulting thread cultures, display names, abbreviated calendar names, translations,
 * change notifications and JSON shape. Every test that depends on the current culture sets one
 * first, because the tests share the singleton's state. This is also why parallel runs are
 * disabled.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using Newtonsoft.Json;
using Privoza.TEKNOsim.Common;
using Xunit;

// Language is a process-wide singleton that sets the calling thread's culture.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Common.Tests;

// -----------------------------------------------------------------------

/// <summary>
/// Tests of switching and choosing the language through Language and LanguageItem.
/// </summary>
public class LanguageTests
{
    // -------------------------------------------------------------------

    [Fact]
    public void SetCulture_SetsBothThreadCulturesAndNotifies()
    {
        // This starts from a different culture, and the handler is attached only after this call,
        // so the recorded events come from the sv-SE switch alone.
        Language.SetCulture("en-US");
        var raised = new List<string>();
        PropertyChangedEventHandler handler = (sender, e) => raised.Add(e.PropertyName);
        Language.Instance.PropertyChanged += handler;
        try
        {
            Language.SetCulture("sv-SE");
        }
        finally
        {
            // Detaching in finally keeps this handler off the shared instance for later tests,
            // even if SetCulture throws.
            Language.Instance.PropertyChanged -= handler;
        }

        Assert.Equal("sv-SE", Language.Instance.Culture);
        Assert.Equal("sv-SE", CultureInfo.CurrentCulture.Name);
        Assert.Equal("sv-SE", CultureInfo.CurrentUICulture.Name);
        // Exactly two notifications are expected, with Culture before Current.
        Assert.Equal(new[] { "Culture", "Current" }, raised);
        Assert.Equal("Swedish", Language.Instance.Name);
        Assert.True(Language.Contains("sv-SE"));
    }

    // -------------------------------------------------------------------

    [Fact]
    public void Name_IsGlobalForCultureOutsideCultures()
    {
        // fr-FR is not a key of Cultures, yet the thread UI culture still switches to it.
        Language.SetCulture("fr-FR");

        Assert.Equal("fr-FR", CultureInfo.CurrentUICulture.Name);
        // The display name falls back to "Global" for such a culture.
        Assert.Equal("Global", Language.Instance.Name);
        Assert.False(Language.Contains("fr-FR"));
    }

    // -------------------------------------------------------------------

    [Fact]
    public void DayAndMonthNames_AreCutToThreeLetters()
    {
        Language.SetCulture("sv-SE");

        // The days start at Sunday, and each Swedish name is cut to its first three letters.
        Assert.Equal(new[] { "sön", "mån", "tis", "ons", "tor", "fre", "lör" }, Language.Instance.DayNames);
        Assert.Equal(12, Language.Instance.MonthNames.Count);
        Assert.Equal("jan", Language.Instance.MonthNames[0]);
        Assert.All(Language.Instance.MonthNames, name => Assert.Equal(3, name.Length));
    }

    // -------------------------------------------------------------------

    [Fact]
    public void Indexer_TranslatesNamesAndGivesErrorStringForNoText()
    {
        Language.SetCulture("sv-SE");

        // Under sv-SE this id still yields English text.
        Assert.Equal("General Error", Language.Instance["ID_00001"]);
        Assert.Equal("The selected document is not supposed to be worked on.\nThe document has been locked for editing by %0.\n"
            + "If you need this document, please contact the person who locked it <MAILTO:%1>.\n\nContinue opening document?",
            Language.Instance["ID_00029"]);
        // An id whose resource holds no text and a name that does not exist both give
        // "<Language>".
        Assert.Equal("<Language>", Language.Instance["ID_98031"]);
        Assert.Equal("<Language>", Language.Instance["NoSuchName"]);
    }

    // -------------------------------------------------------------------

    [Fact]
    public void IsChecked_SelectsCultureAndNotifiesEachSibling()
    {
        Language.SetCulture("en-US");
        var items = new LanguageItemCollection();
        // Both items share one parent collection, and global matches the culture set above.
        var global = new LanguageItem(items) { Name = "Global", Culture = "en-US" };
        var swedish = new LanguageItem(items) { Name = "Swedish", Culture = "sv-SE" };
        items.Add(global);
        items.Add(swedish);
        var raised = new List<(object, string)>();
        // The handler sits on swedish alone and records each event's sender.
        swedish.PropertyChanged += (sender, e) => raised.Add((sender, e.PropertyName));

        swedish.IsChecked = true;

        Assert.Equal("sv-SE", Language.Instance.Culture);
        Assert.True(swedish.IsCurrent);
        Assert.False(global.IsCurrent);
        Assert.False(global.IsChecked);
        // Checking swedish makes its PropertyChanged fire once with global as sender and twice
        // with swedish.
        Assert.Equal(new (object, string)[] { (global, "IsChecked"), (swedish, "IsChecked"), (swedish, "IsChecked") }, raised);

        // A two-way radio binding writes false to the item that was checked before.
        global.IsChecked = false;

        // Unchecking the previous item leaves the culture at sv-SE rather than switching back to
        // en-US.
        Assert.Equal("sv-SE", Language.Instance.Culture);
    }

    // -------------------------------------------------------------------

    [Fact]
    public void SerialisedCollection_HoldsNameAndCultureOnly()
    {
        var items = new LanguageItemCollection();
        items.Add(new LanguageItem(items) { Name = "Danish", Culture = "da-DK" });

        // Only Name and Culture appear in the JSON, and the Parent link and flags are absent.
        Assert.Equal("[{\"Name\":\"Danish\",\"Culture\":\"da-DK\"}]", JsonConvert.SerializeObject(items));
    }

    // -------------------------------------------------------------------
}

// -----------------------------------------------------------------------
