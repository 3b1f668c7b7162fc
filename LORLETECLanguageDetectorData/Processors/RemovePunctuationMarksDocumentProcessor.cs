/*
 * Lowercases every word and turns each listed punctuation mark into a space, returning a new
 * document with the same number of words.
 */
using System.Collections.Generic;
using System.Linq;
using LORLETEC.LanguageDetector.Data.Interfaces;

namespace LORLETEC.LanguageDetector.Data.Processors;

/// <summary>
/// Punctuation marks are replaced by a space, not deleted, so "l'homme" stays two parts.
/// </summary>
public class RemovePunctuationMarksDocumentProcessor : IDocumentProcessor
{
    public Document Process(Document input)
    {
        // Lowercasing is done here too, so this step gives lowercase output even if no lowercase
        // processor ran first.
        List<string> newWords = input.Words.Select(x => x.ToLower()).ToList();
        // Words are never split, so one entry may now hold spaces: "L'Homme" becomes the single
        // entry "l homme".
        newWords = newWords
            .Select(x => x.Replace(".", " ")
                    .Replace(",", " ")
                    .Replace(";", " ")
                    .Replace(":", " ")
                    .Replace("!", " ")
                    .Replace("?", " ")
                    .Replace("'", " ")
                    .Replace("\"", " ")
                    .Replace("(", " ")
                    .Replace(")", " ")
                    .Replace("-", " ")
                    .Replace("«", " ")
                    .Replace("»", " ")
                    .Replace("’", " ")
                    .Replace("”", " "))
            .ToList();
        return new Document(newWords);
    }
}
