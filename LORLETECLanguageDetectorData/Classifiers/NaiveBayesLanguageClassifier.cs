/*
 * Trains a character n-gram Naive Bayes model and uses it to guess a document's language. Train
 * runs each document through the processor pipeline and counts every 2-, 3- and 4-character
 * sequence per language. It then turns document shares into log priors and smoothed counts into
 * log likelihoods. Predict runs the same pipeline and sums the prior and the likelihoods of the
 * known sequences for each language. It returns the language with the highest total. Predict reads
 * only what Train stored, so Train must run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LORLETEC.LanguageDetector.Data.Interfaces;
using LORLETEC.LanguageDetector.Data.Processors;

namespace LORLETEC.LanguageDetector.Data.Classifiers;

public class NaiveBayesLanguageClassifier : ILanguageClassifier
{
    /// <summary>
    /// For each language, how many times each n-gram occurred across all of its training words.
    /// </summary>
    private readonly Dictionary<Language, Dictionary<string, long>> _patterns;
    /// <summary>
    /// For each language, the distinct n-grams grouped by their length k, which runs from 2 to 4.
    /// </summary>
    private readonly Dictionary<Language, Dictionary<int, HashSet<string>>> _terms;
    private readonly List<Language> _languages;
    private readonly List<IDocumentProcessor> _processors;
    /// <summary>
    /// Log of each language's share of the training documents.
    /// </summary>
    private readonly Dictionary<Language, double> _priors;
    /// <summary>
    /// Log smoothed probability of every vocabulary n-gram for each language, so every language has
    /// an entry for every vocabulary term.
    /// </summary>
    private readonly Dictionary<Language, Dictionary<string, double>> _likelihoods;
    /// <summary>
    /// Every n-gram seen in training for any language, used both for smoothing and to filter
    /// n-grams at prediction time.
    /// </summary>
    private readonly HashSet<string> _vocabulary;

    public NaiveBayesLanguageClassifier()
    {
        _patterns = new Dictionary<Language, Dictionary<string, long>>();
        _terms = new Dictionary<Language, Dictionary<int, HashSet<string>>>();
        _languages = new List<Language>();
        // The processors run in list order in both Train and Predict. Training and test n-grams
        // therefore come from text normalised the same way, ending with the space padding that
        // marks word edges.
        _processors = new List<IDocumentProcessor>()
        {
            new WriteInLowerCaseDocumentProcessor(),
            new RemovePunctuationMarksDocumentProcessor(),
            new RemoveSpecialCharactersDocumentProcessor(),
            new ReplaceNumbersDocumentProcessor(),
            new PadWithWhitespacesDocumentProcessor()
        };
        _priors = new Dictionary<Language, double>();
        _likelihoods = new Dictionary<Language, Dictionary<string, double>>();
        _vocabulary = new HashSet<string>();
    }

    public void Train(List<LabelledDocument> labelledDocuments)
    {
        // New LabelledDocument objects hold the processed text; the caller's list keeps its
        // original documents.
        List<LabelledDocument> processedLabelledDocuments = new List<LabelledDocument>();
        foreach (LabelledDocument labelledDocument in labelledDocuments)
        {
            Document document = labelledDocument.Document;

            foreach (var processor in _processors)
                document = processor.Process(document);

            processedLabelledDocuments.Add(new LabelledDocument
            {
                Document = document,
                Language = labelledDocument.Language
            });
        }

        foreach (var processedLabelledDocument in processedLabelledDocuments)
        {
            Language language = new Language(processedLabelledDocument.Language.Name);
            if (!_languages.Contains(language)) _languages.Add(language);

            if (!_patterns.ContainsKey(language))
            {
                _patterns.Add(language, new Dictionary<string, long>());
            }

            Dictionary<string, long> patterns = _patterns[language];

            if (!_terms.ContainsKey(language))
            {
                _terms.Add(language, new Dictionary<int, HashSet<string>>());
            }

            Dictionary<int, HashSet<string>> terms = _terms[language];

            List<string> words = processedLabelledDocument.Document.Words;

            // For the padded word " hi ", k=2 yields " h", "hi", "i "; k=3 yields " hi", "hi ";
            // k=4 yields " hi ". A word shorter than k yields nothing for that k.
            for (int k = 2; k <= 4; k++)
            {
                if (!terms.ContainsKey(k))
                {
                    terms.Add(k, new HashSet<string>());
                }

                HashSet<string> termsPerK = terms[k];

                foreach (string word in words)
                {
                    char[] characters = word.ToCharArray();
                    for (int j = k; j <= characters.Length; j++)
                    {
                        // Takes the k characters that end at index j-1, sliding one character at a
                        // time.
                        string sequence = new string(characters.Skip(j - k).Take(k).ToArray());

                        if (patterns.ContainsKey(sequence))
                        {
                            patterns[sequence] = patterns[sequence] + 1;
                        }
                        else
                        {
                            patterns.Add(sequence, 1);
                        }

                        if (!termsPerK.Contains(sequence))
                        {
                            termsPerK.Add(sequence);
                        }
                        
                        _vocabulary.Add(sequence);
                    }
                }
            }
        }

        int totalDocuments = processedLabelledDocuments.Count;
        foreach (var language in _languages)
        {
            int documentsPerLanguage =
                processedLabelledDocuments.Count(t => t.Language.Name == language.Name);
            // With 3 of 10 documents labelled with this language, the prior is log(0.3).
            _priors.Add(language, Math.Log((double)documentsPerLanguage / totalDocuments));

            Dictionary<string, long> vocabularyLanguage = _patterns[language];
            // This is add-one smoothing over the shared vocabulary: each term adds its count plus
            // one. With a vocabulary of 3 and counts {"ab": 2}, the sum is 3 + 1 + 1 = 5.
            long denominator =
                _vocabulary.Sum(x => vocabularyLanguage.ContainsKey(x) ? (vocabularyLanguage[x] + 1) : 1);

            if (!_likelihoods.ContainsKey(language))
            {
                _likelihoods.Add(language, new Dictionary<string, double>());
            }

            Dictionary<string, double> likelihoodsLanguage = _likelihoods[language];

            foreach (var term in _vocabulary)
            {
                // A term this language never produced still gets count 1. In the example above
                // that gives log(1/5), and "ab" gives log(3/5), so no likelihood is log(0).
                long count = 1;
                if (vocabularyLanguage.ContainsKey(term))
                    count = vocabularyLanguage[term] + 1;
                double likelihood = Math.Log((double)count / denominator);
                likelihoodsLanguage.Add(term, likelihood);
            }
        }
    }

    public Language Predict(Document document)
    {
        foreach (var processor in _processors)
            document = processor.Process(document);
        
        Dictionary<Language, double> probabilities = new Dictionary<Language, double>();

        foreach (var language in _languages)
        {
            // The score starts at the log prior and adds log likelihoods. Adding logs stands in
            // for multiplying probabilities without underflow.
            double probability = _priors[language];
            List<string> words = document.Words;
            Dictionary<string, double> likelihoods = _likelihoods[language];

            for (int k = 2; k <= 4; k++)
            {
                foreach (string word in words)
                {
                    char[] characters = word.ToCharArray();
                    for (int j = k; j <= characters.Length; j++)
                    {
                        string sequence = new string(characters.Skip(j - k).Take(k).ToArray());
                        // N-grams never seen in training carry no likelihood for any language and
                        // are skipped.
                        if (!_vocabulary.Contains(sequence))
                        {
                            continue;
                        }
                        
                        probability += likelihoods[sequence];
                    }
                }
            }
            probabilities.Add(language, probability);
        }

        // Each score is a log, so the largest (least negative) total is the most probable
        // language.
        return probabilities.MaxBy(kvp => kvp.Value).Key;
    }
}
