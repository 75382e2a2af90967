// The languages DataManager.LanguageTp selects; the value indexes GameControllerStart.lLanguage.
public enum LanguageType
{
    English,
    Simplified_Chinese,
    Traditional_Chinese,
    Korean,
    Japanese
}
