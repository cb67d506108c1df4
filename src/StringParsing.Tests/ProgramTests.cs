/*
 * Runs the InterfacesDemo program in-process with its standard output captured, then checks the
 * printed text. One test uses a temporary directory with a .cs file, a .txt file and a broken
 * link. The other passes no arguments.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

public class ProgramTests
{
  static string Run(params string[] args)
  {
    var output = new StringWriter();
    // Console output is redirected for the whole process, so everything the entry point prints
    // lands in the returned text.
    Console.SetOut(output);
    // The args array is wrapped because the entry point's single string[] parameter is passed as
    // one object.
    Assembly.Load("InterfacesDemo").EntryPoint.Invoke(null, new object[] { args });
    return output.ToString();
  }

  [Fact]
  public void PrintsTypesOfEachCsFileAndGoesOnPastUnreadableOne()
  {
    string dir = Directory.CreateTempSubdirectory().FullName;
    File.WriteAllText(Path.Combine(dir, "A.cs"), "public class Alpha : Base\nabstract class\n  class Beta {}");
    File.WriteAllText(Path.Combine(dir, "B.txt"), "class Gamma");
    // The link points at a file that never exists, so reading Gone.cs fails.
    File.CreateSymbolicLink(Path.Combine(dir, "Gone.cs"), Path.Combine(dir, "missing"));
    string output = Run(dir);
    Assert.Contains("\n  Parsing: A.cs\n    Type: Alpha\n    Type: Beta\n", output);
    Assert.Contains("\n  Parsing: Gone.cs\n\n  Could not find file", output);
    Assert.DoesNotContain("Gamma", output);
  }

  [Fact]
  public void AsksForPathWithoutArgument()
  {
    Assert.EndsWith("=\n\n\n  Please enter path on command line\n\n", Run());
  }
}
