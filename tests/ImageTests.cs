/*
 * Loads a small set of sprites from files written into the temporary working directory and checks
 * what the image container and image manager end up holding. It covers how each frame line appends
 * its own image, and how a missing sprite file or image is reported without stopping the load.
 */
using System.Drawing;
using Xunit;

public class ImageTests : Fixture
{
  [Fact]
  public void StaticDataLoadsSpritesSequencesAndFrames ()
  {
    StaticData data = null;
    HPL_CLRImageInformation frame = null;
    write ("setting.txt", "IMAGE_LIST_FILE_PATH=list.dat", "IMAGE_LABEL_LIST_FILE_PATH=labels.txt");
    write ("labels.txt", "A", "B");
    // The comment lines in list.dat and b.spr are expected to be skipped, so only two sprites
    // load.
    write ("list.dat", "# sprites", "a.spr", "*b.spr");
    write ("a.spr", "a.seq");
    write ("b.spr", "; two sequences", "b1.seq", "b2.seq");
    write ("a.seq", "img.png,5,0,0,2,2", "img.png,3,1,0,1,2");
    write ("b1.seq", "img.png,1,0,0,1,1");
    write ("b2.seq", "img.png,2,1,1,1,1");
    writeImage ("img.png");

    data = new StaticData ();
    StaticData.staticData = data;

    Assert.Equal (2, data.imageContainer.spriteMasterList.Count);
    Assert.Single (data.imageContainer.getSprite (0).sequenceList);
    Assert.Equal (2, data.imageContainer.getSprite (1).sequenceList.Count);
    Assert.Equal (2, data.imageContainer.getSequence (0, 0).getFrameNum ());
    frame = data.imageContainer.getSequence (0, 0).getFrame (1);
    Assert.Equal (3, frame.frames);
    // Every frame line loads and appends its own image, so indices count frame lines in load
    // order: a.seq gives 0 and 1, b1.seq gives 2, and b2.seq gives 3.
    Assert.Equal (1, frame.imageIndex);
    Assert.Equal (new Rectangle (1, 0, 1, 2), frame.srcRect);
    frame = data.imageContainer.getSequence (1, 1).getFrame (0);
    Assert.Equal (2, frame.frames);
    Assert.Equal (3, frame.imageIndex);
    Assert.Equal (new Rectangle (1, 1, 1, 1), frame.srcRect);
    Assert.Same (data.imageManager.getImage (3), data.getImage (1, 1, 0));
    // The magenta pixel at (0, 0) is expected to be fully transparent, while the blue pixel next
    // to it keeps its colour.
    Assert.Equal (0, ((Bitmap) data.getImage (0, 0, 0)).GetPixel (0, 0).A);
    Assert.Equal (Color.Blue.ToArgb (), ((Bitmap) data.getImage (0, 0, 0)).GetPixel (1, 0).ToArgb ());
    Assert.Equal (2, data.imageLabelList.Count);
  }

  [Fact]
  public void MissingFilesAreReportedAndTheRestLoads ()
  {
    HPL_CLIImageContainer container = new HPL_CLIImageContainer ();
    HPL_CLRImageManager manager = new HPL_CLRImageManager ();
    write ("list.dat", "missing.spr", "a.spr");
    write ("a.spr", "a.seq");
    write ("a.seq", "img.png,5,0,0,2,2", "gone.png,5,0,0,2,2", "img.png,5,0,0,2,2");
    writeImage ("img.png");

    // One box is for the unreadable sprite file and one is for gone.png, whose IOException ends
    // createSequence's loop.
    Assert.Equal (2, closingBoxes (() => container.load (manager, "list.dat")));

    Assert.Null (container.spriteMasterList[0]);
    // Only the frame before gone.png is kept; the third line is never read because the catch sits
    // outside the loop.
    Assert.Equal (1, container.getSequence (1, 0).getFrameNum ());
  }
}
