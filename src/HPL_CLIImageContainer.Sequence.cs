using System.Collections;
using System.Drawing;
using System.IO;

internal partial class HPL_CLIImageContainer
{
  /// <summary>
  /// Each usable line of the sequence file is one frame, "imageFile,frames,x,y,w,h". The image is
  /// loaded with the colour (r, g, b) made transparent and added to imageManager. An IOException
  /// is shown and the frames read so far are kept.
  /// </summary>
  public HPL_CLRSequence createSequence (HPL_CLRImageManager imageManager, string sequenceFilePath, int r, int g, int b)
  {
    HPL_CLILib encoder = null;
    HPL_CLRSequence seq = null;
    HPL_CLRImageInformation imgInfo = null;
    Bitmap img = null;
    ArrayList lines = null;
    string[] items = null;

    encoder = new HPL_CLILib ();
    seq = new HPL_CLRSequence ();
    try
    {
      lines = encoder.loadFromFile (sequenceFilePath);
      for (int i = 0; i < lines.Count; i++)
      {
        if (encoder.isCommentLine ((string) lines[i]))
        {
          continue;
        }
        items = ((string) lines[i]).Split (',');
        img = (Bitmap) Image.FromFile (items[0]);
        img.MakeTransparent (Color.FromArgb (r, g, b));
        imageManager.imageList.Add (img);

        imgInfo = new HPL_CLRImageInformation ();
        imgInfo.frames = int.Parse (items[1]);
        imgInfo.imageIndex = imageManager.imageList.Count - 1;
        imgInfo.srcRect = new Rectangle (int.Parse (items[2]), int.Parse (items[3]), int.Parse (items[4]), int.Parse (items[5]));
        seq.frameList.Add (imgInfo);
      }
    }
    catch (IOException e)
    {
      System.Windows.Forms.MessageBox.Show (e.ToString());
    }
    return seq;
  }
}
