/*
 * Trims each word and adds one space on each side, so n-grams can mark the start and end of a
 * word.
 */
using System.Collections.Generic;
using System.Linq;
using LORLETEC.LanguageDetector.Data.Interfaces;

namespace LORLETEC.LanguageDetector.Data.Processors;

public class PadWithWhitespacesDocumentProcessor : IDocumentProcessor
{
    public Document Process(Document input)
    {
        List<string> newWords = input.Words.Select(x => $" {x.Trim()} ").ToList();
        return new Document(newWords);
    }
}
