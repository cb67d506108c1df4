/*
 * Scans every .cs file in the directory named by the first command-line argument and prints the
 * token after each "class" word. Main lists the files and passes each to ParseFile, which reads it
 * line by line.
 */
using System;
using System.IO;

namespace StringParsing
{
  class Program
  {
    public void ParseFile(string file)
    {
      try
      {
        TextReader tr = new StreamReader(file);
        string tempLine = null;
        while(true)
        {
          tempLine = tr.ReadLine();
          if(tempLine == null)
            return;
          // Split with no arguments breaks on whitespace, so "class Foo:Bar" reports "Foo:Bar".
          string[] temp = tempLine.Split();
          for(int i=0; i<temp.Length; ++i)
          {
            // The bounds check skips a "class" that ends its line.
            if(temp[i] == "class" && (i+1 < temp.Length))
              Console.Write("\n    Type: {0}", temp[i + 1]);
          }
        }
      }
      catch(Exception e)
      {
        // An error ends only the current file, so Main continues with the next one.
        Console.Write("\n\n  {0}\n\n", e.Message);
      }
    }
    static void Main(string[] args)
    {
      Console.Write("\n  Demonstrate Simple Line-by-Line Parsing");
      Console.Write("\n =========================================\n");

      if (args.Length == 0)
        Console.Write("\n\n  Please enter path on command line\n\n");
      else
      {
        // Only the top directory is searched.
        string[] files = Directory.GetFiles(args[0], "*.cs");
        Program p = new Program();

        foreach (string file in files)
        {
          Console.Write("\n  Parsing: {0}", Path.GetFileName(file));
          p.ParseFile(file);
          Console.Write("\n");
        }
        Console.Write("\n");
      }
    }
  }
}
