/*
 * Trains a naive Bayes classifier on the "en" and "fr" corpus files and prints the language it
 * predicts for one fixed sentence. Each line of corpus_<code>.txt in the application base
 * directory becomes a space-split document labelled with its language, and the test sentence is
 * split the same way before prediction.
 */
using LORLETEC.LanguageDetector.Data.Classifiers;
using LORLETEC.LanguageDetector.Data;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace LORLETEC.LanguageDetector.Console
{
    class Program
    {
        static void Main(string[] args)
        {
            // Define languages and load data for each from the corpus files
            var languages = new List<string> { "en", "fr" };
            var trainingDocuments = new List<LabelledDocument>();

            foreach (var languageName in languages)
            {
                var language = new Language(languageName);
                var sentences = File.ReadAllLines(AppContext.BaseDirectory + "/corpus_" + languageName + ".txt");

                foreach (var sentence in sentences)
                {
                    // Only single spaces separate words and empty entries are dropped, so double
                    // spaces add no empty token while punctuation stays attached, e.g. "you." is
                    // one token.
                    var documentWords = sentence.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries).ToList();
                    var document = new Document(documentWords);
                    trainingDocuments.Add(new LabelledDocument { Document = document, Language = language });
                }
            }

            // Initialize classifier and train
            NaiveBayesLanguageClassifier classifier = new NaiveBayesLanguageClassifier();
            classifier.Train(trainingDocuments);

            // Predict the language of a sentence
            var sentenceToPredict = "May the Force be with you.";
            // Split the same way as the training sentences.
            var sentenceWords = sentenceToPredict.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries).ToList();
            var unlabelledDocument = new Document(sentenceWords);

            var predictedLanguage = classifier.Predict(unlabelledDocument);
            System.Console.WriteLine(predictedLanguage.Name);
        }
    }
}
