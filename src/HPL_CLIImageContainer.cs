/*
 * Builds a catalogue of sprites from text files. load reads a list file whose non-comment lines
 * each name a sprite file, and createSprite reads that file and turns each of its non-comment
 * lines into one sequence through createSequence, passing fixed arguments. Sprites are appended to
 * spriteMasterList in file order, so a sprite's index is its position among the list's non-comment
 * lines. getSprite and getSequence look sprites and sequences up by those indices.
 */
using System;
using System.Collections;
using System.IO;

internal partial class HPL_CLIImageContainer
{
  public ArrayList spriteMasterList;

  public HPL_CLRSprite getSprite (int spriteIndex)
  {
    HPL_CLRSprite spr;
    spr = (HPL_CLRSprite) spriteMasterList[spriteIndex];
    
    return spr;
  }

  public HPL_CLRSequence getSequence (int spriteIndex  , int sequenceIndex)
  {
    HPL_CLRSequence seq;
    seq = getSprite (spriteIndex).getSequence (sequenceIndex);
    
    return seq;
  }

  public HPL_CLIImageContainer ()
  {
    spriteMasterList = new ArrayList ();
  }
  
  public void load (HPL_CLRImageManager imageManager, string path)
  {
    HPL_CLILib encoder = null;
    string fileName;
    ArrayList lines;
    HPL_CLRSprite spr = null;

    fileName = null;
    
    encoder = new HPL_CLILib ();
    try
    {
      lines = encoder.loadFromFile (path);
      for (int i = 0; i < lines.Count; i++)
      {  
        fileName = (string) lines[i];
        if (encoder.isCommentLine (fileName))
        {
          continue;
        }
        // A leading asterisk is dropped, so "*a.txt" loads a.txt just as a plain "a.txt" line
        // would.
        if (fileName.StartsWith ("*"))
        {
          fileName = fileName.Substring (1);
        }
        
        // If a sprite file is missing, createSprite shows a message and returns null, and that
        // null is still added, so later sprites keep their positions.
        spr = createSprite (imageManager, fileName);
        spriteMasterList.Add (spr);
      }     
    }
    catch (IOException e)
    {
      // loadFromFile rethrows only a missing file here, so this message covers a missing list file
      // and leaves spriteMasterList empty.
      System.Windows.Forms.MessageBox.Show (e.ToString());
    }   
  }
  
  public HPL_CLRSprite createSprite (HPL_CLRImageManager imageManager, string spriteFilePath)
  {
    HPL_CLILib encoder = null;
    HPL_CLRSprite spr;
    string fileName;
    ArrayList lines;
    HPL_CLRSequence seq = null;

    fileName = null;

    encoder = new HPL_CLILib ();
    spr = null;
    try
    {
      lines = encoder.loadFromFile (spriteFilePath);
      // spr is created only after the file has been read, which is why a missing sprite file makes
      // this method return null.
      spr = new HPL_CLRSprite ();
      for (int i = 0; i < lines.Count; i++)
      {  
        fileName = (string) lines[i];
        if (encoder.isCommentLine (fileName))
        {
          continue;
        }
        seq = createSequence (imageManager , fileName, 255, 0, 255);

        spr.sequenceList.Add (seq);
      }     
    }
    catch (IOException e)
    {
      System.Windows.Forms.MessageBox.Show (e.ToString());
    } 
    return spr;
  }

}
