using System;
using System.Drawing;
using System.Collections;

namespace TREditor
{
  public partial class ChipPalette
  {
    /// <summary>
    /// Side of the square cell each chip is drawn in.
    /// </summary>
    protected const int CHIP_SIZE = 32;

    /// <summary>
    /// Fills chipList once with the first frame of each sprite's first sequence, in
    /// spriteMasterList order, then draws the chips on the Tiles tab in rows and frames the chip at
    /// selectedIndex once the tab has a window. A sprite that could not be read keeps its place as
    /// null and is not drawn.
    /// </summary>
    private void update ()
    {
      ArrayList spriteList = null;
      Graphics g = null;
      Image img = null;
      int columns;

      if (chipList == null)
      {
        chipList = new ArrayList ();
        spriteList = StaticData.staticData.imageContainer.spriteMasterList;
        for (int i = 0; i < spriteList.Count; i++)
        {
          if (spriteList[i] == null)
          {
            chipList.Add (null);
            continue;
          }
          chipList.Add (StaticData.staticData.getImage (i, 0, 0));
        }
      }

      // Called from the constructor too: the tab has no window yet then, and making one there
      // would keep it from painting once shown.
      if (tabPage1.IsHandleCreated == false)
      {
        return;
      }
      columns = Math.Max (1, tabPage1.ClientSize.Width / CHIP_SIZE);
      g = tabPage1.CreateGraphics ();
      try
      {
        for (int i = 0; i < chipList.Count; i++)
        {
          img = (Image) chipList[i];
          if (img != null)
          {
            g.DrawImage (img, (i % columns) * CHIP_SIZE, (i / columns) * CHIP_SIZE, CHIP_SIZE, CHIP_SIZE);
          }
        }
        g.DrawRectangle (Pens.Red, (selectedIndex % columns) * CHIP_SIZE, (selectedIndex / columns) * CHIP_SIZE, CHIP_SIZE - 1, CHIP_SIZE - 1);
      }
      finally
      {
        g.Dispose ();
      }
    }
  }
}
