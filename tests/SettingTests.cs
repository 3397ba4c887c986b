/*
 * Checks how the settings file in the working directory is read, how it is rewritten with defaults
 * when it is absent, and that it round-trips through save. It also checks the Shift_JIS line
 * reader and the comment-line test that createSequence uses.
 */
using System.IO;
using System.Text;
using Xunit;

public class SettingTests : Fixture
{
  [Fact]
  public void LoadReadsTheKeysAndReportsBadLines ()
  {
    HPL_CLISetting setting = new HPL_CLISetting ();
    write ("setting.txt", "# comment", "ENEMY_SETTING_FILE_PATH=e.txt", "GAME_DIRECTORY_PATH=game/",
           "MAP_FILE_LIST_FILE_PATH=maps.txt", "IMAGE_LIST_FILE_PATH=images.dat", "no sign here",
           "UNKNOWN=x", "IMAGE_LABEL_LIST_FILE_PATH=labels.txt");

    // Two boxes are expected, one for the line without '=' and one for the unknown key; the
    // comment line is skipped, and reading carries on past both lines to the last key.
    Assert.Equal (2, closingBoxes (setting.load));

    Assert.Equal ("e.txt", setting.enemySettingFilePath);
    Assert.Equal ("game/", setting.gameDirectoryPath);
    Assert.Equal ("maps.txt", setting.mapFileListFilePath);
    Assert.Equal ("images.dat", setting.imageListFilePath);
    Assert.Equal ("labels.txt", setting.imageLabelListFilePath);
  }

  [Fact]
  public void MissingFileIsWrittenWithTheDefaults ()
  {
    HPL_CLISetting setting = new HPL_CLISetting ();
    // Set before load so the assertion shows that load replaced it with the default.
    setting.imageListFilePath = "changed.dat";

    // The fixture's directory starts empty, so setting.txt is missing and one box reports it.
    Assert.Equal (1, closingBoxes (setting.load));

    Assert.Equal ("data/image/ImageSetFileList.dat", setting.imageListFilePath);
    // The defaults are also written back to setting.txt.
    Assert.Contains ("IMAGE_LIST_FILE_PATH=data/image/ImageSetFileList.dat", File.ReadAllLines ("setting.txt"));
  }

  [Fact]
  public void SaveThenLoadGivesTheSameValues ()
  {
    HPL_CLISetting saved = new HPL_CLISetting ();
    HPL_CLISetting loaded = new HPL_CLISetting ();
    saved.enemySettingFilePath = "a";
    saved.gameDirectoryPath = "b";
    saved.mapFileListFilePath = "c";
    saved.imageListFilePath = "d";
    saved.imageLabelListFilePath = "e";

    // Both use the relative setting.txt, so save writes into the fixture's directory and load
    // reads that same file.
    saved.save ();
    loaded.load ();

    Assert.Equal (new[] { "a", "b", "c", "d", "e" }, new[] { loaded.enemySettingFilePath, loaded.gameDirectoryPath,
      loaded.mapFileListFilePath, loaded.imageListFilePath, loaded.imageLabelListFilePath });
  }

  [Fact]
  public void FilesAreReadAsShiftJisAndCommentsSkipped ()
  {
    HPL_CLILib lib = new HPL_CLILib ();
    // Japanese text is written in Shift_JIS with a CRLF break, to check both decoding and line
    // splitting.
    File.WriteAllText ("sjis.txt", "\u30b9\u30d7\u30e9\u30a4\u30c8\r\nline2", Encoding.GetEncoding ("shift_jis"));

    Assert.Equal (new object[] { "\u30b9\u30d7\u30e9\u30a4\u30c8", "line2" }, lib.loadFromFile ("sjis.txt").ToArray ());
    // Empty lines and lines starting with '#', '/', ';', a space or a tab all count as comments,
    // while an ordinary path does not.
    Assert.All (new[] { "", "#a", "/a", ";a", " a", "\ta" }, line => Assert.True (lib.isCommentLine (line)));
    Assert.False (lib.isCommentLine ("data/a.txt"));
  }
}
