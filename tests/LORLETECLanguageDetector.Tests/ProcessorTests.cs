/*
 * Passes a list of awkward words through five processors in turn and checks that each comes out
 * lowercased, cleaned and framed by one space on each side.
 */
using System.Collections.Generic;
using System.Linq;
using LORLETEC.LanguageDetector.Data;
using LORLETEC.LanguageDetector.Data.Interfaces;
using LORLETEC.LanguageDetector.Data.Processors;
using Xunit;

namespace LORLETEC.LanguageDetector.Tests;

public class ProcessorTests
{
    [Fact]
    public void ProcessorsInTheClassifiersOrderCleanAndPadEachWord()
    {
        // The same order as NaiveBayesLanguageClassifier's pipeline.
        var processors = new List<IDocumentProcessor>
        {
            new WriteInLowerCaseDocumentProcessor(),
            new RemovePunctuationMarksDocumentProcessor(),
            new RemoveSpecialCharactersDocumentProcessor(),
            new ReplaceNumbersDocumentProcessor(),
            new PadWithWhitespacesDocumentProcessor()
        };
        var document = new Document(new List<string> { "You.", "L'Homme", "«Non»", "¿Qué", "a_b", "a123b", "a1b" });

        // Each processor returns a new document that feeds the next, so the list order decides the
        // result.
        foreach (var processor in processors)
            document = processor.Process(document);

        // "«Non»" ends as " non " with single spaces, "a_b" as " a b ", and "a123b" loses its
        // digits while "a1b" keeps its one.
        Assert.Equal(new List<string> { " you ", " l homme ", " non ", " qué ", " a b ", " ab ", " a1b " }, document.Words);
    }
}
