/*
 * Keeps five file and directory paths for the tool and moves them to and from a key=value settings
 * file in Shift_JIS. The constructor fills in defaults, and load then overwrites only the keys it
 * finds, so a key missing from the file keeps its default. The key names are the Program
 * constants. If the settings file does not exist, load writes the defaults out through save, so
 * the next run finds a complete file.
 */
using System;
using System.Collections;
using System.Text;
using System.IO;
//---------------------------------------------------------------------------------------
internal class HPL_CLISetting
{
  public string enemySettingFilePath;
  public string gameDirectoryPath;
  public string mapFileListFilePath;
  public string imageListFilePath;
  public string imageLabelListFilePath;

  public HPL_CLISetting ()
  {
    // Defaults go in first, so a settings file that names only some keys still leaves all five
    // paths set.
    setDefault ();
  }
  public void load ()
  {
    HPL_CLILib encoder = null;
    ArrayList lines = null;
    string aLine = null;
    string[] keyValue = null;
    
    encoder = new HPL_CLILib();

    try
    {
      lines = encoder.loadFromFile (Program.SETTING_FILE_PATH);
    }
    catch (System.IO.FileNotFoundException e)
    {
      System.Windows.Forms.MessageBox.Show (e.ToString());
      setDefault ();
      try
      {
        save ();
      }
      catch (System.IO.IOException e2)
      {
        System.Windows.Forms.MessageBox.Show (e2.ToString());
      }
      return;
    }

    for (int i = 0; i < lines.Count; i++)
    {
      aLine = (string)lines[i];
      if (encoder.isCommentLine (aLine))
      {
        continue;
      }
      // Split cuts at every '=', so a value that contains '=' is cut short: "A=b=c" stores only
      // "b". A line with no '=' gives one part and is reported.
      keyValue = aLine.Split ('=');
      if (keyValue.Length < 2)
      {
        System.Windows.Forms.MessageBox.Show ("Value not found[" + aLine + "]");
        continue;
      }
      // Keys are compared exactly, with case and spaces kept, so "KEY =x" matches nothing and is
      // reported as unknown. When a key appears twice, the later line wins.
      if (keyValue[0].Equals (Program.ENEMY_SETTING_FILE_PATH) )
      {
        enemySettingFilePath = keyValue[1];
      }
      else if (keyValue[0].Equals (Program.GAME_DIRECTORY_PATH) )
      {
        gameDirectoryPath = keyValue[1];
      }
      else if (keyValue[0].Equals (Program.MAP_FILE_LIST_FILE_PATH) )
      {
        mapFileListFilePath = keyValue[1];
      }
      else if (keyValue[0].Equals (Program.IMAGE_LIST_FILE_PATH) )
      {
        imageListFilePath = keyValue[1];
      }
      else if (keyValue[0].Equals (Program.IMAGE_LABEL_LIST_FILE_PATH) )
      {
        imageLabelListFilePath = keyValue[1];
      }
      else
      {
        System.Windows.Forms.MessageBox.Show ("Unknown command in setting[" + aLine + "]");
      }
    }
  }
  
  public void save ()
  {
    System.IO.StreamWriter fout = null;

    try
    {
      // Passing false for append overwrites the file, so each save rewrites all five keys and
      // drops comments or unknown lines that were in it.
      fout = new StreamWriter (Program.SETTING_FILE_PATH, false, System.Text.Encoding.GetEncoding("shift_jis"));
      fout.WriteLine (Program.ENEMY_SETTING_FILE_PATH + "=" + enemySettingFilePath);
      fout.WriteLine (Program.GAME_DIRECTORY_PATH + "=" + gameDirectoryPath);
      fout.WriteLine (Program.MAP_FILE_LIST_FILE_PATH + "=" + mapFileListFilePath);
      fout.WriteLine (Program.IMAGE_LIST_FILE_PATH + "=" + imageListFilePath);
      fout.WriteLine (Program.IMAGE_LABEL_LIST_FILE_PATH + "=" + imageLabelListFilePath);
    }
    catch (IOException e)
    {
      System.Windows.Forms.MessageBox.Show (e.ToString());
    }
    finally
    {
      if (fout != null)
      {
        fout.Close ();
      }
    }
  }
  
  public void setDefault ()
  {
    enemySettingFilePath = "data/image/Enemy/EnemySettingAdvanced.txt";
    gameDirectoryPath = "./";
    mapFileListFilePath = "data/MapFileList.txt";
    imageListFilePath = "data/image/ImageSetFileList.dat";
    imageLabelListFilePath = "data/image/ImageLabelList.txt";
  }
}
