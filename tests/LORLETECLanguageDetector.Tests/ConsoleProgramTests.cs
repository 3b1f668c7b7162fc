/*
 * Runs the console program's entry point with no arguments while standard output is captured, and
 * expects it to print only "en".
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace LORLETEC.LanguageDetector.Tests;

public class ConsoleProgramTests
{
    [Fact]
    public void ProgramPrintsTheLanguageOfItsSentenceFromTheShippedCorpora()
    {
        // The build copies the console program's corpus files beside this test assembly.
        var entryPoint = Assembly.Load("LORLETECLanguageDetectorConsole").EntryPoint;
        var output = new StringWriter();
        var standardOutput = System.Console.Out;
        System.Console.SetOut(output);
        try
        {
            // The entry point is static, so the target is null; the outer array carries the single
            // string[] argument.
            entryPoint.Invoke(null, new object[] { Array.Empty<string>() });
        }
        finally
        {
            // Restoring in finally keeps later tests writing to the real console even when the
            // program throws.
            System.Console.SetOut(standardOutput);
        }

        Assert.Equal("en", output.ToString().Trim());
    }
}
