/*
 * Steps hand-built sequences one call at a time and checks the frame index, loop count and flags
 * after each step. It also checks that a cloned sprite gets its own frames and its own playback
 * state.
 */
using System.Drawing;
using Xunit;

public class PlaybackTests
{
  /// <summary>
  /// Each frame lasts two steps and its imageIndex equals its position, so the current frame can be
  /// identified by its index.
  /// </summary>
  private static HPL_CLRSequence sequence (int frameCount, int loopNumMax)
  {
    HPL_CLRSequence seq = new HPL_CLRSequence ();
    HPL_CLRImageInformation imgInfo = null;
    for (int i = 0; i < frameCount; i++)
    {
      imgInfo = new HPL_CLRImageInformation ();
      imgInfo.frames = 2;
      imgInfo.imageIndex = i;
      seq.frameList.Add (imgInfo);
    }
    seq.loopNumMax = loopNumMax;
    return seq;
  }

  [Fact]
  public void StepAdvancesLoopsParksAndFinishes ()
  {
    HPL_CLRSequence seq = sequence (2, 2);

    // Traced with two frames of two steps each, the first step stays on frame 0, and the second
    // moves to frame 1 and sets isChangeFrame for that step only.
    seq.step ();
    Assert.Equal (0, seq.frameIndex);
    Assert.False (seq.isChangeFrame);
    seq.step ();
    Assert.Equal (1, seq.frameIndex);
    Assert.True (seq.isChangeFrame);
    seq.step ();
    Assert.False (seq.isChangeFrame);
    // The fourth step wraps back to frame 0 and completes the first loop, so isEndLoop is set for
    // that step and loopNum becomes 1.
    seq.step ();
    Assert.Equal (0, seq.frameIndex);
    Assert.True (seq.isEndLoop);
    Assert.Equal (1, seq.loopNum);
    seq.step ();
    Assert.False (seq.isEndLoop);
    seq.step ();
    seq.step ();
    seq.step ();
    // The eighth step ends the second loop, which reaches loopNumMax, so the sequence stays on the
    // last frame with stepCounter at 1 instead of wrapping.
    Assert.True (seq.isEndLoop);
    Assert.Equal (1, seq.frameIndex);
    Assert.Equal (1, seq.stepCounter);
    Assert.False (seq.isFinishAnimation);
    seq.step ();
    // isFinishAnimation is set only on the following step, and the frame still does not move.
    Assert.True (seq.isFinishAnimation);
    Assert.False (seq.isEndLoop);
    Assert.Equal (1, seq.frameIndex);

    seq.reset ();
    Assert.False (seq.isFinishAnimation);
    Assert.Equal (0, seq.frameIndex);
    Assert.Equal (0, seq.loopNum);
  }

  [Fact]
  public void NegativeLoopNumMaxNeverFinishes ()
  {
    HPL_CLRSequence seq = sequence (1, -1);

    // A one-frame sequence of two steps completes a loop every second step, so 20 steps give
    // loopNum 10, with no finish while loopNumMax is negative.
    for (int i = 0; i < 20; i++)
    {
      seq.step ();
    }

    Assert.False (seq.isFinishAnimation);
    Assert.Equal (10, seq.loopNum);
  }

  [Fact]
  public void SteppingACloneLeavesTheMasterAlone ()
  {
    HPL_CLRSprite master = new HPL_CLRSprite ();
    HPL_CLRSprite copy = null;
    master.sequenceList.Add (sequence (2, 1));
    master.getSequence (0).getFrame (1).srcRect = new Rectangle (1, 2, 3, 4);

    copy = master.Clone ();
    // Two steps move the copy's sequence onto frame 1.
    copy.getSequence (0).step ();
    copy.getSequence (0).step ();

    Assert.Equal (1, copy.getSequence (0).frameIndex);
    Assert.Equal (1, copy.getSequence (0).getFrame ().imageIndex);
    Assert.Equal (2, copy.getSequence (0).getFrame ().frames);
    Assert.Equal (new Rectangle (1, 2, 3, 4), copy.getSequence (0).getFrame ().srcRect);
    // The clone holds its own frame objects with the same values, so stepping it leaves the master
    // at frame 0.
    Assert.NotSame (master.getSequence (0).getFrame (1), copy.getSequence (0).getFrame (1));
    Assert.Equal (0, master.getSequence (0).frameIndex);
    Assert.Equal (0, master.getSequence (0).stepCounter);
  }
}
