/*
 * Lowercases every word and returns a new document, leaving the input's list untouched.
 */
using System.Collections.Generic;
using System.Linq;
using LORLETEC.LanguageDetector.Data.Interfaces;

namespace LORLETEC.LanguageDetector.Data.Processors;

public class WriteInLowerCaseDocumentProcessor : IDocumentProcessor
{
    public Document Process(Document input)
    {
        List<string> newWords = input.Words.Select(x => x.ToLower()).ToList();
        return new Document(newWords);
    }
}
