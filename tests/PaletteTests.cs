/*
 * Checks that the palette builds one chip per loaded sprite during construction, that closing it
 * hides rather than disposes it, and that an unreadable sprite leaves an empty slot.
 */
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Xunit;

public class PaletteTests : Fixture
{
  /// <summary>
  /// Exposes the protected chipList so the assertions can read it.
  /// </summary>
  private class Palette : TREditor.ChipPalette
  {
    public ArrayList chips
    {
      get { return chipList; }
    }
  }

  private static void writeSprites (params string[] spriteFiles)
  {
    write ("setting.txt", "IMAGE_LIST_FILE_PATH=list.dat", "IMAGE_LABEL_LIST_FILE_PATH=labels.txt");
    write ("labels.txt");
    write ("list.dat", spriteFiles);
    write ("a.spr", "a.seq");
    write ("a.seq", "img.png,1,0,0,2,2");
    writeImage ("img.png");
  }

  [Fact]
  public void PaletteHoldsOneChipPerSpriteAndCloseHidesIt ()
  {
    Palette palette = null;
    Timer timer = new Timer ();
    CancelEventArgs exit = null;
    writeSprites ("a.spr", "a.spr", "a.spr");
    StaticData.staticData = new StaticData ();

    palette = new Palette ();
    // The list is filled while the palette is constructed, before it is ever shown.
    Assert.Equal (3, palette.chips.Count);
    for (int i = 0; i < 3; i++)
    {
      Assert.Same (StaticData.staticData.getImage (i, 0, 0), palette.chips[i]);
    }

    timer.Interval = 300;
    // Closes the modal palette from inside its own message loop, and stops the timer first so the
    // close is sent only once.
    timer.Tick += (s, e) => { timer.Stop (); palette.Close (); };
    timer.Start ();
    palette.ShowDialog ();
    Assert.False (palette.IsDisposed);
    Assert.False (palette.Visible);
    palette.Show ();
    Assert.True (palette.Visible);

    // Application exit is not turned into a hide.
    exit = new CancelEventArgs ();
    // The CancelEventArgs lets the test see whether any open form cancelled the exit.
    Application.Exit (exit);
    Assert.False (exit.Cancel);
    Assert.True (palette.IsDisposed);
  }

  [Fact]
  public void UnreadSpriteKeepsItsPlaceEmpty ()
  {
    Palette palette = null;
    writeSprites ("missing.spr", "a.spr");
    // The missing sprite file shows a message box while StaticData loads, and closingBoxes closes
    // it.
    closingBoxes (() => StaticData.staticData = new StaticData ());

    palette = new Palette ();

    Assert.Null (palette.chips[0]);
    Assert.Same (StaticData.staticData.getImage (1, 0, 0), palette.chips[1]);
    // The palette was never shown here, so it is disposed explicitly.
    palette.Dispose ();
  }
}
