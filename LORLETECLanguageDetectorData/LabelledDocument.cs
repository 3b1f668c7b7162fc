/*
 * Pairs a document with its known language to form one training example.
 */
namespace LORLETEC.LanguageDetector.Data;

public class LabelledDocument
{
    public Document Document { get; set; }
    public Language Language { get; set; }
}
