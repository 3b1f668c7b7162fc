/*
 * Holds the list of words that processors transform and the classifier reads.
 */
using System.Collections.Generic;

namespace LORLETEC.LanguageDetector.Data;

public class Document
{
    public Document(List<string> words)
    {
        Words = words;
    }

    public List<string> Words { get; set; }
}
