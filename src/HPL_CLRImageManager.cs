/*
 * Holds the runtime image model. HPL_CLRImageManager keeps the images by index, and a sprite is a
 * list of sequences. Each sequence is a list of frames, and each frame names an image index, a
 * source rectangle and how many step calls it stays on screen. A sequence also carries the
 * playback state that step advances and reset clears. That is why a sprite clone deep-copies its
 * sequences and frames: each copy gets its own playback position.
 */
using System;
using System.Collections;

internal class HPL_CLRImageManager
{
  public ArrayList imageList;

  public HPL_CLRImageManager ()
  {
    imageList = new ArrayList ();
  }
  
  public System.Drawing.Image getImage (int index)
  {
    System.Drawing.Image img = (System.Drawing.Image) imageList[index];
    return img;
  }
}
//---------------------------------------------------------------------------------------
internal class HPL_CLRImageInformation
{
  public int frames;
  public int imageIndex;
  public System.Drawing.Rectangle srcRect;

  public HPL_CLRImageInformation ()
  {
    frames = 0;
    imageIndex = 0;
    srcRect = new System.Drawing.Rectangle ();
  }

  /// <summary>
  /// A new object with the same frames, imageIndex and srcRect.
  /// </summary>
  public HPL_CLRImageInformation Clone ()
  {
    HPL_CLRImageInformation imgInfo = null;

    imgInfo = new HPL_CLRImageInformation ();
    imgInfo.frames = frames;
    imgInfo.imageIndex = imageIndex;
    // Rectangle is a struct, so the clone gets its own copy, and changing one rectangle leaves the
    // other as it was.
    imgInfo.srcRect = srcRect;

    return imgInfo;
  }
}
//---------------------------------------------------------------------------------------
internal class HPL_CLRSequence
{
  public ArrayList frameList;
  public int stepCounter;
  public bool isFinishAnimation;
  public bool isEndLoop;
  public bool isChangeFrame;
  public int frameIndex;
  public int loopNum;
  public int loopNumMax;
  
  public HPL_CLRImageInformation getFrame()
  {
    HPL_CLRImageInformation imgInfo = getFrame (frameIndex);
    return imgInfo;
  }
  public HPL_CLRImageInformation getFrame (int index)
  {
    HPL_CLRImageInformation imgInfo = (HPL_CLRImageInformation) frameList[index];

    return imgInfo;
  }  

  public int getFrameNum ()
  {
    int num = frameList.Count;
    return num;
  }
  public HPL_CLRSequence ()
  {
    frameList = new ArrayList ();
    // With loopNumMax 0, the first step finishes at once, because loopNum 0 is already at the
    // limit. A negative loopNumMax never finishes and loops for good.
    loopNumMax = 0;
    reset ();
  }
  public HPL_CLRSequence Clone ()
  {
    HPL_CLRSequence seq = null;
    HPL_CLRImageInformation imgInfo = null;
    
    seq = new HPL_CLRSequence ();

    for (int i = 0; i < frameList.Count; i++)
    {
      imgInfo = (HPL_CLRImageInformation) frameList[i];
      seq.frameList.Add (imgInfo.Clone ());
    }
    
    seq.loopNumMax = loopNumMax;
    seq.reset ();
    
    return seq;
  }
  
  public void step ()
  {
    HPL_CLRImageInformation imgInfo = null;

    // The sequence is finished once the loop count reaches a non-negative limit. Otherwise the
    // else branch clears the previous step's flags, so isEndLoop and isChangeFrame stay true for
    // only the one step that set them.
    if ( (loopNum >= loopNumMax) && (loopNumMax >= 0) )
    {
      isFinishAnimation = true;
    }
    else
    {
      isEndLoop = false;
      isChangeFrame = false;
    }
    if (isFinishAnimation)
    {
      isChangeFrame = false;
      isEndLoop = false;
      
      return;
    }
    
    // Example: two frames of 3 steps each and loopNumMax 1. Step 3 moves to frame 1, and step 6
    // wraps, sets loopNum to 1 and parks on frame 1. Step 7 then sets isFinishAnimation.
    stepCounter = stepCounter + 1;
    // An empty frameList makes this call throw. A frame whose frames value is 0 or 1 moves on at
    // every step.
    imgInfo = getFrame (frameIndex);
    if (stepCounter >= imgInfo.frames)
    {
      stepCounter = 0;
      frameIndex = frameIndex + 1;
      isChangeFrame = true;
      if (frameIndex >= this.getFrameNum () )
      {
        frameIndex = 0;
        isEndLoop = true;
        
        loopNum = loopNum + 1;
        if (loopNum == loopNumMax)
        {
          // On the last loop, playback holds on the final frame instead of wrapping to the first.
          // imgInfo still refers to that final frame here, because it was fetched before
          // frameIndex moved.
          frameIndex = getFrameNum () - 1;
          stepCounter = imgInfo.frames - 1;
        }  
      }
    }
  }
  
  public void reset ()
  {
    frameIndex = 0;
    stepCounter = 0;
    isFinishAnimation = false;
    isEndLoop = false;
    isChangeFrame = false;
    loopNum = 0;
    
    return;
  }
}
//---------------------------------------------------------------------------------------
internal class HPL_CLRSprite
{
  public ArrayList sequenceList;

  public HPL_CLRSequence getSequence (int index)
  {
    HPL_CLRSequence seq;
    seq = (HPL_CLRSequence) sequenceList[index];

    return seq;
  }
  public HPL_CLRSprite ()
  {
    sequenceList = new ArrayList ();
  }
  
  public HPL_CLRSprite Clone ()
  {
    HPL_CLRSprite spr = null;
    HPL_CLRSequence seq = null;
    
    
    spr = new HPL_CLRSprite ();

    for (int i = 0; i < sequenceList.Count; i++)
    {
      seq = (HPL_CLRSequence) sequenceList[i];
      // Each sequence is cloned rather than shared, so stepping the new sprite leaves this
      // sprite's playback untouched.
      spr.sequenceList.Add (seq.Clone () );
    }

    return spr;
  }
}
