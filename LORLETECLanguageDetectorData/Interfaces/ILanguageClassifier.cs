/*
 * The contract a classifier meets: learn from labelled documents, then name a language for an
 * unlabelled one.
 */
using System.Collections.Generic;

namespace LORLETEC.LanguageDetector.Data.Interfaces;

public interface ILanguageClassifier
{
    void Train(List<LabelledDocument> documents);
    Language Predict(Document document);
}
