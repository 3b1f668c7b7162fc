/*
 * Trains a naive Bayes classifier on three English and three French sentences, then checks that it
 * names the language of two sentences it has not seen.
 */
using System.Collections.Generic;
using System.Linq;
using LORLETEC.LanguageDetector.Data;
using LORLETEC.LanguageDetector.Data.Classifiers;
using Xunit;

namespace LORLETEC.LanguageDetector.Tests;

public class ClassifierTests
{
    /// <summary>
    /// Splitting on single spaces leaves punctuation attached, so "children?" and "soir." arrive as
    /// whole words.
    /// </summary>
    private static Document ToDocument(string sentence) => new Document(sentence.Split(' ').ToList());

    /// <summary>
    /// Every sentence gets the same language code; the query is lazy until the ToList below gathers
    /// both languages into one training list.
    /// </summary>
    private static IEnumerable<LabelledDocument> Labelled(string code, params string[] sentences) =>
        sentences.Select(s => new LabelledDocument { Document = ToDocument(s), Language = new Language(code) });

    [Fact]
    public void TrainThenPredictNamesTheLanguageOfANewSentence()
    {
        var classifier = new NaiveBayesLanguageClassifier();
        classifier.Train(Labelled("en",
                "The weather is nice today and the children play outside.",
                "Where are you going with those books?",
                "I think that we should have dinner together this evening.")
            .Concat(Labelled("fr",
                "Le temps est beau aujourd'hui et les enfants jouent dehors.",
                "Où vas-tu avec ces livres ?",
                "Je pense que nous devrions dîner ensemble ce soir."))
            .ToList());

        // Each test sentence shares words such as "children", "with", "avec" and "soir" with its
        // own language's training set; Language is a record, so Equal compares codes.
        Assert.Equal(new Language("en"), classifier.Predict(ToDocument("Would you like to play with the children?")));
        Assert.Equal(new Language("fr"), classifier.Predict(ToDocument("Les enfants vont avec nous ce soir.")));
    }
}
