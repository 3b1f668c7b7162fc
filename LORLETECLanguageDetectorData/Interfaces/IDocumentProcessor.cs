/*
 * One step of text normalisation that maps one document to another.
 */
namespace LORLETEC.LanguageDetector.Data.Interfaces;

public interface IDocumentProcessor
{
    Document Process(Document input);
}
