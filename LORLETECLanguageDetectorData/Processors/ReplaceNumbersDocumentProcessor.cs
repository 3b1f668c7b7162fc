/*
 * Lowercases each word and deletes any run of two or more digits, while single digits stay.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using LORLETEC.LanguageDetector.Data.Interfaces;

namespace LORLETEC.LanguageDetector.Data.Processors;

public class ReplaceNumbersDocumentProcessor : IDocumentProcessor
{
    public Document Process(Document input)
    {
        List<string> newWords = input.Words.Select(x => x.ToLower()).ToList();
        // For example, "a2019b" becomes "ab", while "a1b" is unchanged because a lone digit does
        // not match.
        newWords = newWords.Select(x => Regex.Replace(x, @"[0-9]{2,}", "")).ToList();
        return new Document(newWords);
    }
}
