using System;

/// <summary>
/// The settings file's path and key names, and the program's start.
/// </summary>
internal class Program
{
  /// <summary>
  /// Relative, so it resolves against the process working directory.
  /// </summary>
  public const string SETTING_FILE_PATH = "setting.txt";
  public const string ENEMY_SETTING_FILE_PATH = "ENEMY_SETTING_FILE_PATH";
  public const string GAME_DIRECTORY_PATH = "GAME_DIRECTORY_PATH";
  public const string MAP_FILE_LIST_FILE_PATH = "MAP_FILE_LIST_FILE_PATH";
  public const string IMAGE_LIST_FILE_PATH = "IMAGE_LIST_FILE_PATH";
  public const string IMAGE_LABEL_LIST_FILE_PATH = "IMAGE_LABEL_LIST_FILE_PATH";

  /// <summary>
  /// Loads the data into StaticData.staticData and shows the chip palette; closing the palette
  /// hides it, which ends ShowDialog and so the program.
  /// </summary>
  [STAThread]
  public static void Main ()
  {
    TREditor.ChipPalette palette = null;

    StaticData.staticData = new StaticData ();
    palette = new TREditor.ChipPalette ();
    palette.ShowDialog ();
  }
}
