/*
 * Reads a text file in Shift_JIS as a list of lines and decides which lines are comments. Every
 * loader in this program uses it the same way, skipping each line that isCommentLine accepts.
 */
using System;
using System.Text;
using System.IO;
using System.Collections;
using System.Text.RegularExpressions;
using System.Windows.Forms;

internal class HPL_CLILib
{  
  public HPL_CLILib ()
  {

  }

  public ArrayList loadFromFile (string path)
  {
    StreamReader reader;
    string linestr;
    ArrayList lineList = null;

    lineList = new ArrayList ();
    reader = null;

    try
    {
      reader = new StreamReader (path, System.Text.Encoding.GetEncoding ( "shift_jis" ));
      while (true)
      {
        linestr = reader.ReadLine ();
        if (linestr == null)
        {
          break;
        }
        lineList.Add (linestr);
      }
    }
    catch (FileNotFoundException e)
    {
      // A missing file goes back to the caller, which decides on a fallback. Any other error shows
      // a message and returns the lines read so far.
      throw e;
    }
    catch (IOException e)
    {
      System.Windows.Forms.MessageBox.Show (e.ToString());
    }
    catch (Exception e)
    {
      System.Windows.Forms.MessageBox.Show (e.ToString());
    }
    finally
    {
      if (reader != null)
      {
        reader.Close ();
      }
    }
    
    return lineList;
  }
  
  public bool isCommentLine (string str)
  {
    bool result;

    // Blank lines, lines starting with #, / or ;, and lines starting with whitespace all count as
    // comments, so an indented line is skipped rather than trimmed.
    if (str.Equals (string.Empty) || str.StartsWith ("#")
        ||str.StartsWith ("/") || str.StartsWith (";")
        || Regex.IsMatch (str, "^\\s+"))
    {
      result = true;
    }
    else
    {
      result = false;
    }
    return result;
  }
}
