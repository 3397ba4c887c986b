/*
 * Builds the shared data in its constructor. Settings load first, because their paths pick the
 * image list and label list files. Sprites are then loaded into imageContainer, and the label list
 * is read as raw lines, comments included. getImage resolves a sprite, sequence and frame index to
 * an image.
 */
using System.Collections;

internal class StaticData
{
  public static StaticData staticData;

  public HPL_CLISetting setting;
  public HPL_CLRImageManager imageManager;
  public HPL_CLIImageContainer imageContainer;
  public ArrayList imageLabelList;
  
  public StaticData ()
  {
    HPL_CLILib encoder = null;

    // Load Setting File
    setting = new HPL_CLISetting ();
    setting.load ();

    imageManager = new HPL_CLRImageManager ();
    imageContainer = new HPL_CLIImageContainer ();
    imageContainer.load (imageManager, setting.imageListFilePath);


    // Load the image label list
    encoder = new HPL_CLILib ();
    imageLabelList = encoder.loadFromFile (setting.imageLabelListFilePath);
  }
  
  public System.Drawing.Image getImage (int spriteType, int sequenceIndex, int frame)
  {  
    System.Drawing.Image img;
    HPL_CLRImageInformation imgInfo;
    HPL_CLRSequence seq = null;
    
    imgInfo = null;
    img = null;
    // This goes through the static staticData rather than this instance, so staticData must be
    // assigned before any call.
    seq = staticData.imageContainer.getSequence (spriteType, sequenceIndex);
    imgInfo = seq.getFrame (frame);
    img = staticData.imageManager.getImage (imgInfo.imageIndex);

    return img;
  }
}
