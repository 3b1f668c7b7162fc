namespace LORLETEC.LanguageDetector.Data;

/// <summary>
/// A language by its code, e.g. "en"; two languages with the same name are equal.
/// </summary>
public record Language(string Name);
