using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Runs each test in a new empty working directory, as the program runs in the folder that holds
/// its settings file and data.
/// </summary>
public abstract class Fixture : IDisposable
{
  private readonly string previousDirectory;

  protected Fixture ()
  {
    previousDirectory = Environment.CurrentDirectory;
    Environment.CurrentDirectory = Directory.CreateDirectory (Path.Combine (Path.GetTempPath (), Path.GetRandomFileName ())).FullName;
  }

  public void Dispose ()
  {
    string dir = Environment.CurrentDirectory;
    Environment.CurrentDirectory = previousDirectory;
    Directory.Delete (dir, true);
  }

  protected static void write (string path, params string[] lines)
  {
    File.WriteAllLines (path, lines);
  }

  /// <summary>
  /// A 2x2 PNG: magenta at (0, 0), blue elsewhere.
  /// </summary>
  protected static void writeImage (string path)
  {
    using (Bitmap img = new Bitmap (2, 2))
    {
      img.SetPixel (0, 0, Color.FromArgb (255, 0, 255));
      img.SetPixel (1, 0, Color.Blue);
      img.SetPixel (0, 1, Color.Blue);
      img.SetPixel (1, 1, Color.Blue);
      img.Save (path, ImageFormat.Png);
    }
  }

  /// <summary>
  /// Runs the action and closes every message box it shows; returns how many were shown.
  /// </summary>
  protected static int closingBoxes (Action action)
  {
    int shown = 0;
    Timer timer = new Timer ();
    timer.Interval = 50;
    timer.Tick += (s, e) =>
    {
      foreach (Form f in Application.OpenForms.Cast<Form> ().Where (f => f.GetType ().Name.Contains ("MessageBox")).ToArray ())
      {
        f.Close ();
        shown++;
      }
    };
    timer.Start ();
    try
    {
      action ();
    }
    finally
    {
      timer.Dispose ();
    }
    return shown;
  }
}
