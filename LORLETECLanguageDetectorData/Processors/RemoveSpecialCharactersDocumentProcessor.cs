/*
 * Lowercases each word, then replaces each listed symbol, dash, quote mark, tab and line break
 * with a space.
 */
using System.Collections.Generic;
using System.Linq;
using LORLETEC.LanguageDetector.Data.Interfaces;

namespace LORLETEC.LanguageDetector.Data.Processors;

public class RemoveSpecialCharactersDocumentProcessor : IDocumentProcessor
{
    public Document Process(Document input)
    {
        List<string> newWords = input.Words.Select(x => x.ToLower()).ToList();
        // Replacing with a space leaves the word as a single list entry. A word like "a_b" becomes
        // "a b", and its n-grams then include the inner space.
        newWords = newWords
            .Select(x => x.Replace("¿", " ")
                    .Replace("¡", " ")
                    .Replace("―", " ")
                    .Replace("–", " ")
                    .Replace("‘", " ")
                    .Replace("_", " ")
                    .Replace("“", " ")
                    .Replace("…", " ")
                    .Replace("$", " ")
                    .Replace("€", " ")
                    .Replace("\t", " ")
                    .Replace("\r", " ")
                    .Replace("\n", " "))
            .ToList();
        return new Document(newWords);
    }
}
